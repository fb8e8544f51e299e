using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// Node types of the monitor data items. NT_None is the empty flag the monitors combine their
    /// own type with (NodeItemType() returns NT_None | NT_x); the values are the NodeItemType ones.
    /// </summary>
    public static class E_DralaRaDataItemType
    {
        public const uint NT_None = 0;
        public const uint NT_MonitorRoot = (uint)NodeItemType.MONITOR;
        public const uint NT_MonitorDevices = (uint)NodeItemType.MONITOR_DEVICES;
        public const uint NT_MonitorBusConn = (uint)NodeItemType.MONITOR_BUS_CONNECT_STATUS;
        public const uint NT_MonitorWorkingCondition = (uint)NodeItemType.MONITOR_WORKING_CONDITION;
    }

    /// <summary>
    /// Tree node kinds of the resource nodes (field bus, gateway import, matching, craft); the
    /// nodes report them as their NodeItemType, so the values are the NodeItemType ones.
    /// </summary>
    public enum TreeNodeImageIndex : uint
    {
        FieldBus = NodeItemType.FIELDBUS,
        NwImportConf = NodeItemType.FIELDBUSNw,
        MatchConfig = NodeItemType.GENERAL_MATCH,
        TeachCraft = NodeItemType.PALLET_CRAFT,
    }
}

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// Node types of the servo and task monitors (the NodeItemType values).
    /// </summary>
    public enum DataItemType : uint
    {
        TYPE_MONITOR_SERVO = NodeItemType.MONITOR_SERVO,
        TYPE_MONITOR_TASK = NodeItemType.TOOL_TASKS,
    }
}

namespace Braneza.DralaRaLab.BLL.Helper
{
    /// <summary>
    /// Node types of the project-collection and coordinate-parameter items (the NodeItemType
    /// values; the projects themselves are PROJECT nodes below the collection).
    /// </summary>
    public enum ITEM_NODE_TYPE : uint
    {
        TYPE_NODE_PROJECT = NodeItemType.PROJECT_COLLECT,
        TYPE_NODE_COORDINATE_PARAMETER = NodeItemType.COORDINATE,
    }

    /// <summary>
    /// The controller's FTP account (the same one RobotController logs on with).
    /// </summary>
    public static class FtpOperation
    {
        public const string USERNAME = RobotController.FtpUser;
        public const string PASSWORD = RobotController.FtpPwd;
    }
}
