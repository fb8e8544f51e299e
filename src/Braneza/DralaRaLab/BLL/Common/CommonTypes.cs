using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Common
{
    /// <summary>
    /// Turns a list of items into text and back.
    /// </summary>
    public interface ISerializer<T>
    {
        string Serialize(List<T> input);
        List<T> Deserialize(string input, char splitter);
    }

    /// <summary>
    /// Node types the workstation queries look for.
    /// </summary>
    public static class WorkstationNodeId
    {
        /// <summary>控制器节点: holds the robot's current position and parameters</summary>
        public const uint 经验值系统变量 = (uint)NodeItemType.ROBOT_CONTROLLER;
    }

    /// <summary>
    /// Data ids read from the workstation nodes.
    /// </summary>
    public static class DataId
    {
        /// <summary>当前位置与参数</summary>
        public const uint CURRENTPOS = (uint)RobotControllerParaType.CURPOS_AND_PARAS;
    }
}

namespace Braneza.DralaRaLab.BLL.Interface
{
    /// <summary>
    /// Information items of a project node.
    /// </summary>
    public enum InfoEnum : uint
    {
        ProjectDir = ProjectParaType.DIRECTORY,
    }
}
