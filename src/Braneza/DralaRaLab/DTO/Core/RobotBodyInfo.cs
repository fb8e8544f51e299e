/*
 * Pairs a robot body name with the UI type that classifies it.
 */
using System;

namespace Braneza.DralaRaLab.DTO.Core
{
    public class RobotBodyInfo
    {
        public string Name { get; set; }
        /// <summary>
        /// 机型类型
        /// </summary>
        public RobotBodyUIType Type { get; set; }
    }
}
