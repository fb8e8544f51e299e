using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ICore
{
    /// <summary>
    /// Node types of the resource modules. The values are the matching NodeItemType values, so a
    /// node found by GetChildNodeItemByType(NodeItemType.X) is the module of that kind.
    /// </summary>
    public enum ModuleType : uint
    {
        RESOURCE = NodeItemType.SYS_RESOURCE,
        TRACKPALLET = NodeItemType.TRACK_PALLET,
        ROBOTPARM = NodeItemType.ROBOT_PARAM,
    }

    /// <summary>
    /// Node types of the robot-configuration business nodes (the matching NodeItemType values).
    /// </summary>
    public enum InotorNodeBussnessId : uint
    {
        ENCODER = NodeItemType.MACHINE_PARAMETER,
        HOMING_MACHINE_ZERO = NodeItemType.MACHINEZERO,
    }

    /// <summary>
    /// Node types below a controller node.
    /// </summary>
    public enum ControllerNodeType : uint
    {
        ROBOT = NodeItemType.ROBOT_CONFIG,
    }

    /// <summary>
    /// Permission levels a node requests for writing (bit flags, combined with |).
    /// </summary>
    [System.Flags]
    public enum MachineLimitPermission : uint
    {
        LIMIT_PERMISSION_1 = 0x01,
        LIMIT_PERMISSION_2 = 0x02,
    }

    /// <summary>
    /// Operator permission a node requests for writing.
    /// </summary>
    public enum PermissionStatus : uint
    {
        NOT_CARE = 0,
        OPERAT = 1,
    }

    /// <summary>
    /// Result of a node operation; 0 is success, as everywhere in the data item tree.
    /// </summary>
    public enum OperationErrorCode : int
    {
        SUCCESSEXECUTION = 0,
    }

    /// <summary>
    /// Return codes of the node data access (0 = OK, as CheckPermission returns).
    /// </summary>
    public enum NodeReturnType : int
    {
        OK = 0,
        ARG_INVALID = -1,
        CLASS_INVALID = -2,
        PARA_INVALID = -3,
    }

    /// <summary>
    /// Connection status values a RobotController keeps in its connect status.
    /// </summary>
    public enum ConnectStatus : uint
    {
        UnConnected = Constant.DEV_CONN_STAT.DEV_DISCONNECTED,
        Connected = Constant.DEV_CONN_STAT.DEV_CONNECTED,
    }

    public static class Constant
    {
        public enum DEV_CONN_STAT : uint
        {
            DEV_DISCONNECTED = 0,
            DEV_CONNECTED = 1,
        }

        /// <summary>
        /// Why the connection ended, as told to the data service (MSetDisconErro).
        /// </summary>
        public enum DEV_DISCONNECTION_TYPE : int
        {
            DEV_PASSIVE_DISCONNECT = 0,
            DEV_ACTIVE_DISCONNECT = 1,
        }
    }

    /// <summary>
    /// Software forcing: the direction of the forced I/O.
    /// </summary>
    public enum ForceType : uint
    {
        INPUT_IO = SoftWareForceIoMode.INPUT,
        OUTPUT_IO = SoftWareForceIoMode.OUTPUT,
    }

    /// <summary>
    /// Bit positions of the system inputs that mode switching forces.
    /// </summary>
    public enum ForceIoBitPos : int
    {
        INO_TEACH = 0,
        INO_RESET = 1,
    }

    /// <summary>
    /// Robot serial numbers that need special handling.
    /// </summary>
    public enum EM_RNU_SEREAL_NUMBER : int
    {
        EM_RNU_600L = 1,
    }

    /// <summary>
    /// Login modes of the controller system.
    /// </summary>
    public enum MSys_Login_Mode : uint
    {
        M_Login_NorMal = 0,
    }
}
