using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    // Ids the parameter, debugger and field-bus managers pass to Command.GetItemPathCode /
    // GetData / SetData / SendCommand. An id naming a node of the data-item tree, or a datum a
    // node answers, has that node's value (the tree under a controller node is SYS_CONFIG >
    // ROBOT_CONFIG > MACHINE_PARAMETER / PERIPHERAL / MOTION / MACHINEZERO / COORDINATE, beside
    // FIELDBUS, VISION_CALIBRATE and ROBOT_PARAM). Ids that no node answers are controller data:
    // each type numbers them 1, 2, ... in the order written here.

    /// <summary>Nodes on the way to the self-learning and structure parameters.</summary>
    public static class PathCode
    {
        public const uint CONTROLLER = (uint)NodeItemType.SYS_CONFIG;
        public const uint SYSPARAM = (uint)NodeItemType.ROBOT_CONFIG;
        public const uint ROBOTPARAM = (uint)NodeItemType.MACHINE_PARAMETER;
        public const uint SELFLEARNING = (uint)NodeItemType.MOTION;
    }

    /// <summary>Data of the structure and self-learning parameter nodes.</summary>
    public static class CmdID
    {
        public const uint ROBOT_STRUCT_PARAM = (uint)MachineParametersParaType.STRUCT_PARAMETERS;
        public const uint BACKUP_SELFLEARNING_DATAFILE = (uint)MotionParametersParaType.SLV_DOWNLODALOAD;
        public const uint UPLOAD_SELFLEARNING_DATAFILE = (uint)MotionParametersParaType.SLV_UPLOAD;
        public const uint RESTORE_DEFAULT_SETTINGS = (uint)MotionParametersParaType.SLV_RESTORE_DEFAULT;
        public const uint CLEAR_DATA_CURRENT_POSITION = (uint)MotionParametersParaType.SLV_RESET_CURPOS;
    }

    /// <summary>Teach speed and acceleration limits (the motion parameter node).</summary>
    public enum ParamCommandID : uint
    {
        TEACHPARAM_MAXPOSSPEED = MotionParametersParaType.TEACH_SPEED_MAX_POS_SPEED,
        TEACHPARAM_MAXANGLESPEED = MotionParametersParaType.TEACH_SPEED_MAX_ANGLE_SPEED,
        TEACHPARAM_MAXJOINTSPEED = MotionParametersParaType.TEACH_SPEED_MAX_JOINT_SPEED,
        TEACHPARAM_MAXPOSACC = MotionParametersParaType.TEACH_ACC_MAX_POS_ACC,
        TEACHPARAM_MAXANGLEACC = MotionParametersParaType.TEACH_ACC_MAX_ANGLE_ACC,
        TEACHPARAM_MAXJOINTACC = MotionParametersParaType.TEACH_ACC_MAX_JOINT_ACC,
        TEACHPARAM_MAXJOINTSPEED_MANUAL = 1,
        TEACHPARAM_MAXPOSSPEED_MANUAL = 2,
        TEACHPARAM_MAXANGLESPEED_MANUAL = 3,
        RBT_STRUCT = MachineParametersParaType.STRUCT_PARAMETERS,
    }

    /// <summary>Nodes on the way to the teach parameters (the motion parameter node).</summary>
    public enum M_OSP_NODEID : uint
    {
        NID_MODEL_PROC_MAN = NodeItemType.SYS_CONFIG,
    }

    public enum ModelProcCellID : uint
    {
        TEACH_CELL = NodeItemType.ROBOT_CONFIG,
        TEACHPARM_CELL = NodeItemType.MOTION,
    }

    /// <summary>Nodes and data of the default run parameters.</summary>
    public enum OBTYPE_E : uint
    {
        OT_CTLPARAMS = NodeItemType.SYS_CONFIG,
        OT_CTLRUNPARAMS = NodeItemType.ROBOT_CONFIG,
    }

    /// <summary>The run parameters are the motion parameter node's, as the teach parameters are.</summary>
    public enum CTLRUNPARAMSSCLS_E : uint
    {
        CTLRUNPARAMSSCLS_DEFAULT = NodeItemType.MOTION,
    }

    /// <summary>The run parameters in the order RunParameter reads them, each read where its creator writes it
    /// (ScaraRunParamCreator: the motion parameter node's RUN codes).</summary>
    public enum CTLRUNPARAMSSCLS_BTYPE_E : uint
    {
        CTL_CVELRATIO = MotionParametersParaType.RUN_SPEED_MAX_POS_SPEED,
        CTL_CACCTIME = MotionParametersParaType.RUN_SPEED_MAX_ANGLE_SPEED,
        CTL_CVELCAND = MotionParametersParaType.RUN_SPEED_MAX_JOINT_SPEED,
        CTL_JVELRATIO = MotionParametersParaType.RUN_ACC_MAX_POS_ACC,
        CTL_JACCTIME = MotionParametersParaType.RUN_ACC_MAX_ANGLE_ACC,
        CTL_JVELCAND = MotionParametersParaType.RUN_ACC_MAX_JOINT_ACC,
        CTL_MOVEVELRATIO = MotionParametersParaType.RUN_DEC_MAX_POS_DEC,
        CTL_MOVEACCTIME = MotionParametersParaType.RUN_DEC_MAX_ANGLE_DEC,
        CTL_MOVEVELCAND = MotionParametersParaType.RUN_DEC_MAX_JOINT_DEC,
        CTL_OVLPVEL = MotionParametersParaType.TRANSIENT_JOINT_DISTANCE,
        CTL_OVLPACC = MotionParametersParaType.TRANSIENT_POS_DISTANCE,
    }

    /// <summary>Program run commands and start-line data of the controller node.</summary>
    public enum DralaRaCancoCommand : uint
    {
        SET_RUN_LINE_NO = RobotControllerParaType.SetTaskStartRunLine,
        SET_BACK_TO_START = RobotControllerParaType.SetAllTasksBackToStartLine,
        SET_TASK_BACK_START = RobotControllerParaType.SetTaskBackStartLine,
        START_PROGRAM_EXCUTE = CommandType.START,
        STOP_PROGRAM_EXCUTE = CommandType.STOP,
        STEP_PROGRAM_EXCUTE = CommandType.STEP_AHEAD,
    }

    /// <summary>Run mode of the controller node.</summary>
    public enum PlcCommandType : uint
    {
        INO_DCSS_COMMAND_SET_RUN_MODE = CommandType.CHANGE_MODE,
        INO_DCSS_COMMAND_GET_RUN_MODE_RES = RobotControllerParaType.RUNMODE,
    }

    /// <summary>Data of the controller node.</summary>
    public enum PARAMETER : uint
    {
        AXIS_NUM = RobotControllerParaType.AXIS_NUMBER,
        ALL_SERVO_INFO = RobotControllerParaType.SERVO_IP_TABLE,
    }

    public static class CoreRobotCommandType
    {
        public const uint SERVICE_GET_ACTIVE_PROJECT = (uint)RobotControllerParaType.ActiveProjectDir;
    }

    /// <summary>The user password datum of the system configuration node.</summary>
    public enum ePathCodeSuffix : uint
    {
        SCPS_USERINFO = SystemConfigParaType.SET_PWD,
    }

    /// <summary>The system configuration node, which holds the machine lock.</summary>
    public enum GlobalVariablesCoreId : uint
    {
        MachineLockStatus = NodeItemType.SYS_CONFIG,
    }

    /// <summary>The robot parameter node.</summary>
    public enum CommunicationConstType : uint
    {
        CMD_PATH_CODE_ROBOT_CTRL_PUBLIC_PARA_CTRL = NodeItemType.ROBOT_PARAM,
    }

    /// <summary>Data of the field-bus node.</summary>
    public enum FieldBusSwitchIndex : uint
    {
        Modbus = FieldBusParaType.ModbusCfg,
        EthernetIP = FieldBusParaType.EipCfg,
        Ethercat_Properties = FieldBusParaType.EtherCATSlaveCfg,
        EthercatProp = FieldBusParaType.EtherCATV2Properties,
        McActivateWord = FieldBusParaType.MCActiveSts,
        ProfinetActivateWord = FieldBusParaType.ProfinetCfg,
        McConnectParam = FieldBusParaType.MCIpConnectCfg,
    }

    public static class FieldBusDataSerialKey
    {
        public const uint dwBusIoFuncCount = (uint)FieldBusParaType.CurIOMapCount;
        public const uint dwBusIoFuncMap = (uint)FieldBusParaType.IoMappingCfg;
    }

    /// <summary>Roots under a controller node: the system configuration and the field bus.</summary>
    public enum E_PATH_ROOT : uint
    {
        _BPSM_STANDARD = NodeItemType.SYS_CONFIG,
        _BPSM_DRIVERS = NodeItemType.FIELDBUSNw,
        _BPSM_PARAMETER = NodeItemType.FIELDBUS,
    }

    public enum M_BPSM_STANDARD_E : uint
    {
        _ROBOT = NodeItemType.ROBOT_CONFIG,
    }

    public enum _ROBOT_E : uint
    {
        BASEPARAMATER = NodeItemType.MACHINE_PARAMETER,
    }

    public enum PARAMETERITEM_E : uint
    {
        COUPLING_PARAM = MachineParametersParaType.COUPLING_RATIO_PARAMETERS,
        FIELDBUS_ADDRASSIGN_PARAM = FieldBusParaType.MemoryAssignCfg,
    }

    /// <summary>Places in the coupling ratios (dCouplingParameters).</summary>
    public enum COUPLING_PARAM
    {
        COUP_J3NUM = 0,
        COUP_J4DEN = 1,
        COUP_J5NUM = 2,
        COUP_J6DEN = 3,
    }

    /// <summary>Nodes and data of the axis soft limits.</summary>
    public enum DataServicePathCode : uint
    {
        PATH_PARAMSERVICE = NodeItemType.SYS_CONFIG,
    }

    public enum ParamPathType : uint
    {
        PATH_RBM = NodeItemType.ROBOT_CONFIG,
        PATH_AXIS__SOFTLIMIT = NodeItemType.MOTION,
    }

    /// <summary>The forward and backward soft limits AxisLimitParameter reads and writes: the motion parameter node's
    /// positive and negative axis limits.</summary>
    public enum axisPathType : uint
    {
        PATHRIN_SRVAXS_SOFTLIMIT_DEF_d = MotionParametersParaType.AXIS_PARA_POSITIVE_LIMIT,
        PATHRIN_SRVAXS_SOFTLIMIT_RUN_d = MotionParametersParaType.AXIS_PARA_NEGATIVE_LIMIT,
    }

    /// <summary>Nodes and data of the internal compensation.</summary>
    public static class DataModuleType
    {
        public const uint DM_INVERSESOLUTION = 1;
    }

    public static class DataModuleRoom
    {
        public const uint DMR_INVERSESOLUTION_CFG = 1;
    }

    public static class DataModuleSection
    {
        public const uint DMS_INV_USRVAR_COMPENSATIONCFG = 1;
    }

    public enum InterpreterReadDataExtendMode : uint
    {
        IRDEM_USER_DATA = 1,
        IRDEM_META_DATA = 2,
    }

    /// <summary>IR-Link and Modbus slave data of the peripheral parameter node.</summary>
    public static class asynReadEnum
    {
        public const uint ID_INTERNAL_IR_RTU_SLAVE_NUM = (uint)PeripheralParametersParaType.IRLINK_RTU_INFO;
        public const uint ID_INTERNAL_IR_IO_CFG_MODNUM = (uint)PeripheralParametersParaType.IRLINK_SLAVE_NUM_IN_ALL_RTU;
        public const uint ID_INTERNAL_IR_IO_CFG = (uint)PeripheralParametersParaType.IRLINK_MODULE_TYPE_FOR_ALL;
        public const uint ID_INTERNAL_IR_SLAVE_INDEX = (uint)PeripheralParametersParaType.IRLINK_SLAVE_ID;
        public const uint ID_INTERNAL_IR_SLAVE_MODNUM = (uint)PeripheralParametersParaType.IRLINK_MODULE_NUM;
        public const uint ID_INTERNAL_IR_MOD_INDEX = (uint)PeripheralParametersParaType.IRLINK_MODULE_ID;
        public const uint ID_INTERNAL_IR_IO_MOD = (uint)PeripheralParametersParaType.IRLINK_MODULE_TYPE;
        public const uint ID_INTERNAL_IR_MOD_INFO = (uint)PeripheralParametersParaType.IRLINK_MODULE_PARA;
        public const uint ID_PERI_MODBUS_COMBO_INFO = (uint)PeripheralParametersParaType.MODBUS;
        public const uint ID_PERI_MODBUS_TCP_INFO = (uint)PeripheralParametersParaType.MODBUS_TCP;
        public const uint ID_PERI_MODBUS_RTU_INFO = (uint)PeripheralParametersParaType.MODBUS_RTU;
    }

    /// <summary>Vision calibration data (the vision node) and the controller's axis count.</summary>
    public enum RI : uint
    {
        AxisCount = RobotControllerParaType.AXIS_NUMBER,
        VisionParameter = NodeItemType.VISION_CALIBRATE,
        CalibrateResult = VisionCalibrateParaType.VisualCorrd,
        CameraName = VisionCalibrateParaType.VisionName,
        CalibrateError = VisionCalibrateParaType.VisionError,
        CameraPara = VisionCalibrateParaType.VisionIp,
        CameraTriggerPara = VisionCalibrateParaType.VisionTriggerPara,
        IsReConnect = VisionCalibrateParaType.VisionConectFlag,
        CameraTestInfo = VisionCalibrateParaType.VisionTestData,
        GetIOData = VisionCalibrateParaType.VisionIoData,
        GetIOForceData = VisionCalibrateParaType.VisionForceIoData,
        VisionDataSavedFlag = VisionCalibrateParaType.VisionDataSavedFlag,
        MotionParam = VisionCalibrateParaType.MotionParam,
        VisionInMotion = VisionCalibrateParaType.InMotion,
        VisionDspMotionState = VisionCalibrateParaType.DspMotionState,
        VisionCalError = VisionCalibrateParaType.CalVision,
        VisionUserParameter = VisionCalibrateParaType.UserParameter,
        VisionCalErrorParameter = VisionCalibrateParaType.ErrorParaMeter,
        VisCaliCfgPath = VisionCalibrateParaType.VisionCfgFile,
    }

    /// <summary>The direct move command of the controller node.</summary>
    public enum CI : uint
    {
        MoveSafeJoint = CommandType.DirectMove,
    }
}

namespace Braneza.DralaRaLab.BLL.ControllerManager.CoordSysParam
{
    /// <summary>Nodes and data of the tool calibration (the coordinate parameter node).</summary>
    public enum RcSubItemType : uint
    {
        Project = NodeItemType.SYS_CONFIG,
        CoordSys = NodeItemType.ROBOT_CONFIG,
        ToolCoordinate = NodeItemType.COORDINATE,
    }

    public enum ToolCmdDataType : uint
    {
        CalcResult = CommandType.CALCULATE_COORD_PARA,
        Deviation = CoordinateParametersParaType.DEVIATION,
    }
}
