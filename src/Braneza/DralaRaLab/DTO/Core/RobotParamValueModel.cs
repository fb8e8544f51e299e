/*
 * Pairs one parameter node with an untyped controller reference, a flag marking data read from the
 * controller, and a callback that receives a node to update its tree tag.
 */
using System;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 机器人参数类
    /// </summary>
    public class RobotParamValueModel
    {
        public object Controller { get; set; }
        public RobotParamNode RobotParamNode { get; set; }

        /// <summary>
        ///  修改树节点标签
        /// </summary>
        public Action<RobotParamNode> UpdateParamTreeTag { get; set; }

        /// <summary>
        /// 是否来自控制器的参数
        /// </summary>
        public bool IsDataFromController { get; set; }
    }
}
