/*
 * Groups the parameters of one configuration page and applies modify-state clearing or saved
 * marking to each of them.
 */
using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 配置参数项页面
    /// </summary>
    public class ParamItem
    {
        public List<Parameter> SubItems { get; set; }

        /// <summary>
        /// 清理参数修改状态
        /// </summary>
        public void ClearModifyState()
        {
            // A null SubItems list is treated as empty by both methods.
            if (SubItems == null)
                return;
            foreach (Parameter p in SubItems)
            {
                p.ClearModifyState();
            }
        }

        /// <summary>
        /// 设置所参数状态全为保存
        /// </summary>
        public void SetSaved()
        {
            if (SubItems == null)
                return;
            foreach (Parameter p in SubItems)
            {
                p.Saved = true;
            }
        }
    }
}
