/*
 * Bundles a robot name, its parameter node list, an untyped controller reference and a callback
 * that takes a string.
 */
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 机器人参数模型类
    /// </summary>
    public class RobotParamModel
    {
        public object Controller { get; set; }
        public string RobotName { get; set; }
        public List<RobotParamNode> RobotParamNodes { get; set; }

        public  Action<string> InitSpecialVersionParamFile { get; set; }
    }
}
