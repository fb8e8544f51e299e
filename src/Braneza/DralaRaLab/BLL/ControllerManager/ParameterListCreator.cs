using System.Collections.Generic;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 参数列表创建器
    /// </summary>
    public abstract class ParameterListCreator
    {
        /// <summary>
        /// 提取参数
        /// </summary>
        /// <returns></returns>
        public abstract List<Parameter> GetParameterCollect();

        /// <summary>
        /// 参数值填充到列表对象
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="data"></param>
        public virtual void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {

        }

        /// <summary>
        /// 上次保存参数时控制器的返回值（0为成功）
        /// </summary>
        public int SaveResult { get; protected set; }

        /// <summary>
        /// 保存参数
        /// </summary>
        /// <param name="pathCode"></param>
        /// <param name="parameters"></param>
        public virtual void SaveParameters(string pathCode, List<Parameter> parameters)
        {

        }

        /// <summary>
        /// 保存参数
        /// </summary>
        /// <param name="pathCode"></param>
        /// <param name="parameters"></param>
        public virtual void SaveParameters(string pathCode, ref List<Parameter> parameters)
        {

        }


        /// <summary>
        /// 检查指定范围参数是否修改
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static bool Modified(int start, int end, List<Parameter> parameters)
        {
            // Both start and end are inclusive indexes. An index past the end of the list stops
            // the scan with false instead of throwing, so a range that runs beyond Count only
            // checks the part that exists.
            for (var i = start; i <= end; i++)
            {
                if (i >= parameters.Count)
                    return false;
                if (parameters[i].Modified)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
