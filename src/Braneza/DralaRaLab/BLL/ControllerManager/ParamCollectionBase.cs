/*
 * Base for parameter sets that read and write controller parameters through overridable steps.
 * GetParameter runs InitParameter, ReadParameter and ClearModifyState in that order. SetParameter
 * runs WriteParameter and then calls SetSaved only if the write returned true. The base steps do
 * nothing and report success, so all real behavior comes from subclasses.
 */
using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 参数集
    /// </summary>
    public class ParamCollectionBase
    {
        /// <summary>
        /// The controller this set works against; RobotParamCollection assigns it in its
        /// constructor.
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 读参
        /// </summary>
        public void GetParameter()
        {
            // 初始化参数列
            InitParameter();

            // 读参数
            ReadParameter();
            // 清理修改状态
            ClearModifyState();
        }

        /// <summary>
        /// 初始化参数项
        /// </summary>
        public virtual void InitParameter(IEnumerable<Parameter> parameterList)
        {
        }

        /// <summary>
        /// 初始化参数项
        /// </summary>
        protected virtual void InitParameter()
        {

        }
        /// <summary>
        /// 读参
        /// </summary>
        protected virtual bool ReadParameter()
        {
            return true;
        }

        /// <summary>
        /// 写参
        /// </summary>
        public bool SetParameter()
        {
            // A failed write leaves the saved state untouched and returns false.
            if (!WriteParameter())
            {
                return false;
            }

            SetSaved();

            return true;
        }

        public bool SetParameterNotSaved()
        {
            // Writes without calling SetSaved, so parameters keep their unsaved state; this method
            // always returns true.
            WriteParameter();
            return true;
        }

        /// <summary>
        /// 是否存在修改
        /// </summary>
        /// <returns></returns>
        protected virtual bool Modified()
        {
            return true;
        }
        /// <summary>
        /// 写参
        /// </summary>
        protected virtual bool WriteParameter()
        {
            return true;
        }

        /// <summary>
        /// 配置界面变化（用户登录、退出或用户切换）后的参数状态更新
        /// </summary>
        public virtual void UpdateAuthority()
        {

        }

        /// <summary>
        /// 设置所参数状态全为保存
        /// </summary>
        protected virtual void SetSaved()
        {

        }

        /// <summary>
        /// 清理参数修改状态
        /// </summary>
        public virtual void ClearModifyState()
        {

        }
    }
}
