using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.Config
{
    /// <summary>
    /// Kind of a program variable as the interpreter reports it (the M_VarType numbers; IO for the
    /// I/O variables).
    /// </summary>
    public enum VarType
    {
        UNDEFINE = -1,
        Error = -1,
        BasicVariable = 0,
        ArrayVariable = 1,
        IndexArrayVariable = 2,
        StructVariable = 3,
        IO = 4,
    }

    /// <summary>
    /// A flag as the controller stores it (1 = true).
    /// </summary>
    public enum BoolCondition
    {
        TRUE = 1,
    }

    /// <summary>
    /// EtherCAT module states in the controller's module communication state.
    /// </summary>
    public static class EtherC
    {
        public enum CommStateEnum : ushort
        {
            CommOK = Braneza.DralaRaLab.DTO.Core.MRC_EtherCat_STS.RC_EC_STS_OK,
        }
    }

    /// <summary>
    /// The zero-point program mode flag read from the controller.
    /// </summary>
    public enum M_ZERO_PROGRAM_MODE : ushort
    {
        ZERO_PROGRAM_MODE_ENABLE = 1,
    }

    /// <summary>
    /// Data ids for searching a controller node.
    /// </summary>
    public static class GlobalConstant
    {
        public static class SearchOption
        {
            public const uint IpAddress = (uint)RobotControllerParaType.IP_ADDR;
        }
    }

    /// <summary>
    /// The system configuration node's data and command ids for the system diagnosis.
    /// </summary>
    public enum PathCodeMappingWithMethod : uint
    {
        GET_DIAGNOSE_PROGRESS = SystemConfigParaType.SYSTEM_DIAGNOSE_PROGRESS,
        GET_DIAGNOSEEXPORT_PROGRESS = SystemConfigParaType.SYSTEM_DIAGNOSE_EXPORT_PROGRESS,
        INIT_M_DIAGNOSECONFIG = CommandType.DIAGNOSE_ENABLE_DISABLE,
        INIT_M_DIAGNOSEEXPORTCONFIG = CommandType.DIAGNOSE_EXPORT,
    }

    /// <summary>
    /// Child node types asked for by path code (Command.GetItemPathCode); the system module is the
    /// system configuration node.
    /// </summary>
    public static partial class M_ITEM
    {
        public const uint ID_SYS = (uint)NodeItemType.SYS_CONFIG;
    }

    /// <summary>
    /// Data ids of the system module (the system configuration node's parameter types): control
    /// authority and the station booked speed (read, and written without saving).
    /// </summary>
    public static partial class M_MEMBER_ID
    {
        public const uint ID_CTL_AUTHORITY = (uint)SystemConfigParaType.CONTROL_AUTHORITY;
        public const uint ID_SYS_CONFIG_REMOTE_CTRL_WORK_STATION_SPEED = (uint)SystemConfigParaType.SPEED_GRADE;
        public const uint ID_CTL_AUTHORITY_SET_WORK_STATION_SPEED = (uint)SystemConfigParaType.SPEED_GRADE_NO_SAVE;
    }
}
