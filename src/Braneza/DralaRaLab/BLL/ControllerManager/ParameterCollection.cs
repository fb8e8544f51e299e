/*
 * Parameter set backed by a single list, which the indexer, Parameters and the state methods all
 * read directly. The list must be assigned before Modified, SetSaved or ClearModifyState runs,
 * because each iterates it without a null check. It can be assigned through InitParameter(list) or
 * a subclass's InitParameter.
 */
using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 参数集合
    /// </summary>
    public class ParameterCollection : ParamCollectionBase
    {
        /// <summary>
        /// 参数列表
        /// </summary>
        public List<Parameter> ParameterList;

        /// <summary>
        ///  参数编号的参数列表
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Parameter this[int index]
        {
            get => ParameterList[index];
            set => ParameterList[index] = value;
        }

        /// <summary>
        /// 获取参数列表
        /// </summary>
        /// <returns>参数列表</returns>
        public IEnumerable<Parameter> Parameters()
        {
            return ParameterList;
        }

        /// <summary>
        /// 初始化参数项
        /// </summary>
        public override void InitParameter(IEnumerable<Parameter> parameterList)
        {
            // The argument is cast rather than copied, so the collection shares the caller's list;
            // a sequence that is not a List<Parameter> throws InvalidCastException.
            this.ParameterList = (List<Parameter>)parameterList;
        }

        protected override bool Modified()
        {
            // Stops at the first modified parameter; an empty list reports no modification.
            foreach (var p in ParameterList)
            {
                if (p.Modified)
                {
                    return true;
                }
            }
            return false;
        }

        protected override void SetSaved()
        {
            foreach (var p in this.ParameterList)
            {
                p.Saved = true;
            }
        }

        public override void ClearModifyState()
        {
            foreach (var p in ParameterList)
            {
                p.ClearModifyState();
            }
        }
    }
}
