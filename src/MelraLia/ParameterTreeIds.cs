using Braneza.DralaRaLab.BLL.Core;

namespace MelraLia
{
    // Ids of the coordinate, work-origin and servo parameters as the parameter managers address
    // them through the data-item tree (Command.GetItemPathCode / GetData / SetData / SendCommand):
    // each takes the value of the node, or of the datum or command, that answers it.

    /// <summary>The system configuration and robot configuration nodes.</summary>
    public enum EnumGroupType : uint
    {
        GRP_ID_Operation = NodeItemType.SYS_CONFIG,
        GRP_ID_KinematicsSolution = NodeItemType.ROBOT_CONFIG,
    }

    /// <summary>The coordinate parameter node.</summary>
    public enum EnumItemType : uint
    {
        ITEM_KinematicsSolution_Parameter = NodeItemType.COORDINATE,
    }

    /// <summary>Tool and user frames (coordinate parameter node); servo table (controller node).</summary>
    public enum EnumParameterId : uint
    {
        PRM_ID_ToolCoord = CoordinateParametersParaType.LOCAL_TOOL_PARAM,
        PRM_ID_UserCoord = CoordinateParametersParaType.LOCAL_USER_PARAM,
        PRM_ID_ServoInformation = RobotControllerParaType.SERVO_IP_TABLE,
    }

    /// <summary>Read, write and calibrate commands of the coordinate parameter node.</summary>
    public enum EnumCommandIndex : uint
    {
        CMD_IDX_StandReadParam = CommandType.REFRESH,
        CMD_IDX_StandWriteParam = CommandType.WRITE,
        CMD_IDX_StandCalibrate = CommandType.CALCULATE_COORD_PARA,
    }

    /// <summary>The way to the work origins: system, robot configuration, machine-zero node.</summary>
    public enum M_RBTCHILD_E : uint
    {
        E_RBT_WORK = NodeItemType.SYS_CONFIG,
    }

    public enum M_GDMCHILD_E : uint
    {
        E_RBT_MGT_ROOT = NodeItemType.ROBOT_CONFIG,
        E_GMT_MOT_EXT_TRG = NodeItemType.MACHINEZERO,
    }

    public enum M_GDMDATA_E : uint
    {
        M_GDMD_MOT_EXT_GOT = MachineZeroParametersParaType.WORK_ORG_POINT,
    }
}
