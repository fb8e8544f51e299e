/*
 * Declares the enum types the data layer shares, covering robot and task states, log and message
 * box kinds, robot parameter metadata, file transfer results, robot and reducer model codes, and
 * parameter setting page ids; there are no methods or shared state, only named integer values.
 * Many members carry a System.ComponentModel Description attribute whose text can be read back
 * through reflection, while the member's number is what an integer cast reads or writes. Where no
 * value is written, C# counts on by one from the previous member, so inserting or reordering an
 * implicitly numbered member renumbers every implicit member after it. RobotParamDataType, for
 * one, puts scalars at 1 to 11, one-dimensional arrays from 21 and two-dimensional arrays from 31.
 */
using System.ComponentModel;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 机器人机体类型
    /// </summary>
    public enum RobotBodyType
    {
        /// <summary>
        /// SCARA-A
        /// </summary>
        SCARA_A = 1,
        /// <summary>
        /// SCARA-R
        /// </summary>
        SCARA_R = 2,
        /// <summary>
        /// 六轴关节机械手
        /// </summary>
        ArticulatedArm_A = 3
    }

    /// <summary>
    /// Backed by uint with NotEnter at 0, so a zero-initialised field or
    /// default(DocumentDebuggingStateMode) starts outside debugging.
    /// </summary>
    public enum DocumentDebuggingStateMode : uint
    {
        /// <summary>
        /// 不是调试态
        /// </summary>
        NotEnter = 0,
        /// <summary>
        /// 调试模式下打开原代码
        /// </summary>
        OringnalOpen = 1,
        /// <summary>
        /// 调试模式下打开编译后代码
        /// </summary>
        DebuggingOpen = 2,
    }
    /// <summary>
    /// Backed by a byte, so every value here must fit in 0 to 255.
    /// </summary>
    public enum InoLogLevel : byte
    {
        /// <summary>
        /// 正常显示 Default
        /// </summary>
        Normal = 0,

        Print = 1,

        /// <summary>
        /// Error takes 2 and Warning 3 by counting on from Print = 1, while Message and RcPrint are
        /// fixed at 10 and 11, leaving 4 to 9 unnamed; a member inserted above Error would renumber
        /// Error and Warning but not the two explicit ones.
        /// </summary>
        Error,

        /// <summary>
        /// warning
        /// </summary>
        Warning,

        /// <summary>
        /// Message
        /// </summary>
        Message = 10,

        /// <summary>
        /// 控制器程序的打印输出(RcPrint)
        /// </summary>
        RcPrint = 11,

    }
    /// <summary>
    /// Numbered implicitly from 0 in a byte: Yes 0, OKCancel 1, YesNo 2, YesNoCancel 3, so
    /// reordering the list changes the value each name stores.
    /// </summary>
    public enum MessageBoxBtnTypes : byte
    {
        Yes,
        OKCancel,
        YesNo,
        YesNoCancel,
    };
    /// <summary>
    /// Modal is 0, so an unset value of this type means a modal box.
    /// </summary>
    public enum MessageBoxShowTypes : byte
    {
        Modal,
        NoneModal,
    };
    /// <summary>
    /// 任务状态
    /// </summary>
    public enum ETaskStatus : uint
    {
        /// <summary>
        /// Stop, Running and Step count 0, 1 and 2; Paused is set to 4, so 3 names no status.
        /// </summary>
        Stop, ///<任务停止
        Running, ///<任务运行
        Step, ///<任务单步运行
        Paused=4,///<任务暂停
        Finished=10, ///<完成
        /// <summary>
        /// Inactived, UnKnow and Free carry explicit values far above the rest; a member added
        /// after Free without a value would get 256, which the uint backing allows.
        /// </summary>
        Inactived=100,
        UnKnow=254, 
        Free = 255 ///<完全退出
    };
    /// <summary>
    /// 任务类型
    /// </summary>
    public enum ETaskType : uint
    {
        /// <summary>
        /// MainTask is 0, so a default ETaskType is the main task; the four ordinary kinds run 0 to
        /// 3 and Unknown stands apart at 9999.
        /// </summary>
        MainTask,/// <主位任务
        BackGroundTask,///<后台任务
        DynamicTask,///<动态任务
        XqtTask,///<XQT后台任务
        Unknown = 9999,
    };
    /// <summary>机器人参数数据类型</summary>
    public enum RobotParamDataType
    {
        /// <summary>未知</summary>
        UnKnown = 0,
        /// <summary>8位有符号整数</summary>
        [Description("8位有符号整数")]
        Sbyte,
        /// <summary>8位无符号整数</summary>
        [Description("8位无符号整数")]
        Byte,
        /// <summary>16位有符号整数</summary>
        [Description("16位有符号整数")]
        Short,
        /// <summary>16位无符号整数</summary>
        [Description("16位无符号整数")]
        Ushort,
        /// <summary>32位有符号整数</summary>
        [Description("32位有符号整数")]
        Int,
        /// <summary>32位无符号整数</summary>
        [Description("32位无符号整数")]
        Uint,
        /// <summary>64位有符号整数</summary>
        [Description("64位有符号整数")]
        Long,
        /// <summary>64位无符号整数</summary>
        [Description("64位无符号整数")]
        Ulong,
        /// <summary>单精度浮点</summary>
        [Description("单精度浮点")]
        Float,
        /// <summary>双精度浮点</summary>
        [Description("双精度浮点")]
        Double,
        /// <summary>字符串</summary>
        [Description("字符串")]
        String = 11,
        /// <summary>16位有符号整数数组</summary>
        [Description("16位有符号整数数组")]
        ShortArray = 21,
        /// <summary>16位无符号整数数组</summary>
        [Description("16位无符号整数数组")]
        UshortArray,
        /// <summary>32位有符号整数数组</summary>
        [Description("32位有符号整数数组")]
        IntArray,
        /// <summary>32位无符号整数数组</summary>
        [Description("32位无符号整数数组")]
        UIntArray,
        /// <summary>双精度浮点数组</summary>
        [Description("双精度浮点数组")]
        DoubleArray,
        /// <summary>单精度浮点数组</summary>
        [Description("单精度浮点数组")]
        FloatArray,
        /// <summary>字符串数组</summary>
        [Description("字符串数组")]
        StringArray,
        /// <summary>双精度浮点二维数组</summary>
        [Description("双精度浮点二维数组")]
        Double2DArray = 31,
        /// <summary>单精度浮点二维数组</summary>
        [Description("单精度浮点二维数组")]
        Float2DArray
    }

    /// <summary>机器人参数对象类型</summary>
    public enum RobotParamObjectType
    {
        /// <summary>
        /// Numbering starts at 1, so 0, the default of any unset field, names no object type.
        /// </summary>
        Simple = 1,
        Array = 2,
        Custom = 3
    }

    /// <summary>
    /// 参数是否备份
    /// </summary>
    public enum RobotParamUpdateType
    {
        /// <summary>
        /// No is 0 and Yes is 1; the Description on each member holds its text, fetched through
        /// reflection on the field's DescriptionAttribute.
        /// </summary>
        [Description("否")]
        No = 0,
        [Description("是")]
        Yes = 1
    }

    /// <summary>机器人参数访问权限类型</summary>
    public enum RobotParamAccessType
    {
        /// <summary>
        /// UNKNOWN is 0 and has no Description, unlike RO (1), WO (2) and RW (3), so a lookup of
        /// the attribute on UNKNOWN finds nothing.
        /// </summary>
        UNKNOWN = 0,
        /// <summary>只读</summary>
        [Description("只读")]
        RO = 1,
        /// <summary>只写</summary>
        [Description("只写")]
        WO,
        /// <summary>可读可写</summary>
        [Description("可读可写")]
        RW,
    }

    /// <summary>
    /// Holds the same 0 and 1 as RobotParamUpdateType but is a separate type, so moving a value
    /// between the two needs a cast.
    /// </summary>
    public enum RobotParamBoolType
    {
        [Description("否")]
        No,
        [Description("是")]
        Yes
    }

    /// <summary>机器人参数节点类型</summary>
    public enum RobotParamNodeType
    {
        /// <summary>根节点，没有参数值的节点，包含子节点，自身是虚拟节点</summary>
        [Description("根节点")]
        RootNode,
        /// <summary>非根节点，没有参数值的节点，包含子节点，自身是虚拟节点</summary>
        [Description("子节点")]
        ChildNode,
        /// <summary>叶子节点</summary>
        [Description("叶子节点")]
        LeafNode,
    }

    /// <summary>
    /// Backed by uint; JsonServoUpload and String take 5 and 6 by counting on from JsonServo = 4.
    /// </summary>
    public enum RobotParamValueType : uint
    {
        VirtualContainer = 0,
        Simple = 1,
        Array = 2,
        TwoArray = 3,
        JsonServo = 4,
        JsonServoUpload,
        String,
    }

    /// <summary>
    /// Zero is the one success code and each failure is negative; the FTP step failures run -1 to
    /// -13, telnet login sits at -20 and invalid parameters at -100, so -14 to -19 and -21 to -99
    /// name no response.
    /// </summary>
    public enum FTPResponseType
    {
        [Description("成功")]
        OK = 0,
        [Description("登录失败")]
        LOGIN_FAILED = -1,
        [Description("显示文件和文件夹失败")]
        LIST_FAILED = -2,
        [Description("创建文件夹失败")]
        MAKEDIR_FAILED = -3,
        [Description("进入文件夹失败")]
        CD_FAILED = -4,
        [Description("获取机型参数文件失败")]
        GET_FAILED_PARAM = -5,
        [Description("获取机型UI参数文件失败")]
        GET_FAILED_PARAMUI = -6,
        [Description("获取机型参数版本文件失败")]
        GET_FAILED_PARAMVERSION = -7,
        [Description("获取文件失败")]
        GET_FAILED = -8,
        [Description("同步文件到控制器失败")]
        PUT_FAILED = -9,
        [Description("远程文件夹不存在")]
        NO_REMOTE_FOLDER = -10,
        [Description("删除文件失败")]
        DELETE_FAILED = -11,
        [Description("删除文件夹失败")]
        REMOVE_FAILED = -12,
        [Description("重命名文件失败")]
        RENAME_FAILED = -13,
        [Description("telnet登录失败")]
        TELNET_LOGIN_FAILED = -20,
        [Description("参数非法")]
        PARAM_INVALID = -100,
    }

    /// <summary>
    /// 机器人类型
    /// </summary>
    public enum RobotTypeDefineType
    {
        /// <summary>
        /// Every member has an explicit value and the list is not in numeric order (4 comes after
        /// 44), so a new member needs its own written value; one added bare after RBTYPE_SIXR_D
        /// would get 64. C# accepts two members with the same value, so a repeated number would
        /// pass the compiler unnoticed.
        /// </summary>
        [Description("未知")]
        RBTYPE_INVALID = 0,
        [Description("3关节串联scara无Z轴")]
        RBTYPE_SCARA_C = 46,
        [Description("3关节串联scara无A轴")]
        RBTYPE_SCARA_E = 47,
        [Description("3轴对称并联+1轴旋转的delta")]
        RBTYPE_DELTA_A = 41,
        [Description("3轴对称并联的delta")]
        RBTYPE_DELTA_B = 45,
        [Description("3轴+外司电批轴")]
        RBTYPE_SCARA_SCREW_THREE = 48,
        [Description("3轴+本司电批轴")]
        RBTYPE_SCARA_SCREW_FOUR = 44,
        [Description("4关节串联scara")]
        RBTYPE_SCARA_A = 4,
        [Description("码垛一型")]
        RBTYPE_PALLET_A = 42,
        [Description("码垛二型")]
        RBTYPE_PALLET_B = 43,
        [Description("4关节倒装串联scara")]
        RBTYPE_SCARA_R = 4110,
        [Description("平面SCARA，不联动")]
        RBTYPE_SCARA_D = 4140,  
        [Description("tripod，3D打印机械手A")]
        RBTYPE_TRIPOD_A = 4710,
        [Description("tripod，3D打印机械手B")] 
        RBTYPE_TRIPOD_B = 4720,
        [Description("冲压机械手")]
        RBTYPE_PUNCH_A = 4800,
        [Description("四轴联动，无模型PPRR")]
        RBTYPE_FOUR_NA = 4900,
        [Description("3p2r-A")]
        RBTYPE_FIVE_A = 5,
        [Description("3p2r-B")]
        RBTYPE_FIVE_B = 51,
        [Description("通用串联6R")]
        RBTYPE_SIXR_A = 6,
        [Description("通用串联6R减去两轴")]
        RBTYPE_SIXR_B = 61,
        [Description("变异SCARA+2直线轴 客户甲")]
        RBTYPE_SIXR_C = 62,
        [Description("6轴并联机器人 Stewart")]
        RBTYPE_SIXR_D = 63,
    }

    /// <summary>
    /// 减速机类型
    /// </summary>
    public enum Reducer1Type
    {
        /// <summary>
        /// Brand letters count from 1 with no member at 0, so H is 1 and D is 10, and an unset
        /// field matches no brand.
        /// </summary>
        [Description("HD")]
        H = 1,
        [Description("新宝")]
        X,
        [Description("绿的")]
        L,
        [Description("振康")]
        Z,
        [Description("纳博")]
        N,
        [Description("双环")]
        S,
        [Description("住友")]
        Y,
        [Description("智同")]
        T,
        [Description("国森科")]
        G,
        [Description("大族")]
        D,
    }
    /// <summary>
    /// Same letters as Reducer1Type in another order and with None at 0, so most letters carry a
    /// different number: N is 1 here and 5 there, H is 2 here and 1 there. Converting between the
    /// reducer enums must go by name, since a cast by value lands on another brand.
    /// </summary>
    public enum Reducer2Type
    {
        [Description("无减速机品牌差异")]
        None = 0,
        [Description("纳博")]
        N,
        [Description("HD")]
        H,
        [Description("新宝")]
        X,
        [Description("绿的")]
        L,
        [Description("振康")]
        Z,
        [Description("双环")]
        S,
        [Description("住友")]
        Y,
        [Description("智同")]
        T,
        [Description("国森科")]
        G,
        [Description("大族")]
        D,
    }
    /// <summary>
    /// Another order again: L 1, H 2, X 3, Z 4, N 5; only None at 0 and S through D at 6 to 10 hold
    /// the same numbers as in Reducer2Type, and S through D match Reducer1Type too.
    /// </summary>
    public enum Reducer3Type
    {
        [Description("无减速机品牌差异")]
        None = 0,
        [Description("绿的")]
        L,
        [Description("HD")]
        H,
        [Description("新宝")]
        X,
        [Description("振康")]
        Z,
        [Description("纳博")]
        N,
        [Description("双环")]
        S,
        [Description("住友")]
        Y,
        [Description("智同")]
        T,
        [Description("国森科")]
        G,
        [Description("大族")]
        D,

    }

    /// <summary>
    /// 线缆类型
    /// </summary>
    public enum WireIDType
    {
        /// <summary>
        /// Counting from 1, so W3 is 2 and W5 is 4; the value is the member's place in the list,
        /// not the cable length in its description.
        /// </summary>
        [Description("不带拖地线")]
        W0 = 1,
        [Description("3m标准线缆")]
        W3,
        [Description("3m高柔线缆")]
        WG3,
        [Description("5m标准线缆")]
        W5
    }
    /// <summary>
    /// 标准及专机类型
    /// </summary>
    public enum NoStandardType
    {
        /// <summary>
        /// None is the only member, so 0, the standard machine, is the one named value of this
        /// type.
        /// </summary>
        [Description("标准机")]
        None = 0
    }
    /// <summary>
    /// 丝杆类型
    /// </summary>
    public enum ScrewRodType
    {
        /// <summary>
        /// None is 0 and the letters count on from an explicit 1, giving T 2, P 3 and K 4.
        /// </summary>
        [Description("无丝杆")]
        None = 0,
        [Description("莱恩")]
        L = 1,
        [Description("THK")]
        T,
        [Description("PMI")]
        P,
        [Description("IKO花键")]
        K,
    }
    /// <summary>
    ///机器人名称规则
    /// </summary>
    public enum RobotNameRuleType
    {
        /// <summary>
        /// Starts at 1, so NewRule is 2 and 0 names no rule.
        /// </summary>
        OldRule = 1,
        NewRule
    }
    /// <summary>
    /// 成品机器人系列ID类型
    /// </summary>
    public enum SeriesIDType
    {
        /// <summary>
        /// None at 0 is the standard version, so an unset field falls back to it; C and G follow as
        /// 1 and 2.
        /// </summary>
        [Description("标准版本")]
        None = 0,
        [Description("高性价比")]
        C,
        [Description("高性能")]
        G
    }

    /// <summary>
    /// 产品类型
    /// </summary>
    public enum ProductCategoryType
    {
        /// <summary>
        /// Counting from 1: S 1, TS 2, R 3, P 4, D 5, C 6; 0 names no category.
        /// </summary>
        [Description("SCARA机器人")]
        S = 1,
        [Description("倒装SCARA机器人")]
        TS,
        [Description("六关节机器人")]
        R,
        [Description("码垛机器人")]
        P,
        [Description("DELTA机器人")]
        D,
        [Description("行业专机")]
        C
    }

    /// <summary>
    /// 安装环境类型
    /// </summary>
    public enum InstallEnvironmentType
    {
        /// <summary>
        /// C is 1, S 2 and P 3; 0 names no environment.
        /// </summary>
        [Description("洁净")]
        C = 1,
        [Description("标准")]
        S,
        [Description("高防护(IP67)")]
        P
    }
    /// <summary>
    /// 机体界面决策类型
    /// </summary>
    public enum RobotBodyUIType:uint
    {
        /// <summary>
        /// Backed by uint; Test is set to 10, apart from the unbroken run 0 to 3.
        /// </summary>
        VirtualContainer = 0,
        List = 1,
        SCARA = 2,
        ArticulatedArm = 3,
        Test = 10
    }

    /// <summary>
    /// 参数设置节点类型
    /// </summary>
    public enum ParameterNodeType
    {
        /// <summary>
        /// Every member has an explicit value, grouped in blocks: 0 to 4, 10 to 12, 20 to 25, 30
        /// and 31, 40 to 45, 50 to 52, an unbroken run from 60 to 131, and the block from 200. A
        /// new page must pick an unused number by hand, because C# accepts duplicate enum values
        /// without error.
        /// </summary>
        VirtualContainer = 0,
        RobotSettings = 1,
        IoSettings = 2,
        PrjConfig = 3,
        RPointFileConfig = 4,
        TeachParamSettings = 10,
        MotionParamSettings = 11,
        AxisParamSettings = 12,
        AbsoluteZeroPointSettings = 20,
        WorkOriginSettings = 21,
        ZeroPointRepair = 22,
        AutoSetHoming = 23,
        ZeroPointCalibrate = 24,
        ZeroPointCalibrateV4R24C3 = 25,
        ToolCoordSettings = 30,
        UserCoordSettings = 31,
        ToolLoadSettings = 40,
        ObjectLoadSettings = 41,
        ToolSettings = 42,
        WorkpieceSettings = 43,
        LoadSettings = 44,
        ArmLoadSettings = 45,
        AxisLimitSettings = 50,
        InterferenceRegionSettings = 51,
        InterferenceAreaSettingsV25 = 52,
        SystemBackupAndUpdate = 60,
        MachnicalLock = 61,
        ControlAuthority = 62,
        NetworkDebug = 63,
        ControllerDebug = 64,
        SerialPortSwitch = 65,
        DynBrake = 66,
        SafetyDoor = 67,
        SafeDoorStopType = 68,
        FlyShotIo = 69,
        ClearPlcConfig = 70,
        NetWorkConfig = 71,
        SystemDiagnose = 72,
        IRLinkSetting = 73,
        ModbusSlaveSetting = 74,
        SetControllerTime = 75,
        ArmInstallType = 76,
        EnvironmentalParametersSetting = 77,
        WarmUpMachine = 78,
        CrashDetection = 79,
        TrajectoryRecovery = 80,
        EmgTrigType = 81,
        EmgStopType = 82,
        ArmOffsetMode = 83,
        SNMatch = 84,
        VibrationSuppression = 85,
        ServoVerify = 86,
        DeveloperDebugging = 87,
        TorqueModelRectify = 88,
        SelfLearningVibrationControl = 89,
        SoftMoveParaSet = 90,
        TorqueProtection = 91,
        FieldBusSwitch = 92,
        FieldBusAddrAssign = 93,
        RobotMaintenance = 94,
        SetDebugButtonMode = 95,
        SetProgramMaxNum = 96,
        RunLineReset = 97,
        StopEnableState = 98,
        ServoParamConfig = 99,
        General = 100,
        Installation = 101,
        Status = 102,
        Monitor = 103,
        Remote = 104,
        Mission = 105,
        Robot1 = 106,
        PCUserOperationLog = 107,
        HistoricalAlarmRecords = 108,
        GlobalVariableRecords = 109,
        ModuleVariableRecords = 110,
        ProjVariableRecords = 111,
        DSPTrack = 112,
        DSPTrackShort = 113,
        LoadingProject = 114,
        MechUnitConfig = 115,
        FieldBusNetWorkConfig = 116,
        WildcardTraceability = 117,
        CustomActionSetting = 118,
        SP_InterferenceAreaSettingsV25 = 119,
        SP_SafeIOSetting = 120,
        SP_AxisLimitSetting = 121,
        SP_AxisVelocitySetting = 122,
        SP_CartesianVelSetting = 123,
        SP_SafeLowSpeedSetting = 124,
        SP_SafeToolWobjSetting = 125,
        SP_StopCatSetting = 126,
        SP_ParaOption = 127,
        ServoHeart = 128,
        LooseBrake = 129,
        EMMCConfig = 130,
        /// <summary>
        /// 软件版本(控制器状态页的系统历史下)
        /// </summary>
        SoftwareVersion = 131,
        /// <summary>
        /// The pages that the parameter window's save/refresh buttons and access modes name (notepad,
        /// EtherCAT, HMI, module, axis and controller property pages) where no value above fits; they take
        /// 200 onwards in the order the window names them.
        /// </summary>
        PROP_NOTEPAD = 200,
        /// <summary>
        /// Values go on one by one from PROP_NOTEPAD = 200 to ETHERCAT_CoeParam_Info = 258 with no
        /// gaps, so the next free number in this block is 259.
        /// </summary>
        MODULE_NOTEPAD_FILE = 201,
        PROG_IN_OUT_MAP = 202,
        CTRL_EVENT_CFG = 203,
        ETHERCAT_NOTEPAD_FILE = 204,
        ETHERCAT_NetworkParam_Info = 205,
        PROG_AI_FUNCTION = 206,
        PROP_APPLICATION = 207,
        PROP_START = 208,
        CTRL_START = 209,
        CTRL_SAFETY_CFG = 210,
        BACKUP_RUNPARA = 211,
        SYS_COORD = 212,
        TOOL_DATUM = 213,
        TOOL_SERVO = 214,
        TOOL_CAMERA = 215,
        SYS_VARIABLE = 216,
        MODULE_GENERAL = 217,
        MODULE_ACCESSOR = 218,
        HMI_MATERIAL = 219,
        HMI_VALVE = 220,
        ETHERCAT_MasterStation_Info = 221,
        PROP_BASICPARA = 222,
        PROP_DYNAMICS = 223,
        PROP_COMM = 224,
        PROP_BRAKE = 225,
        PROP_USER = 226,
        CTRL_SYSPARA = 227,
        CTRL_PER = 228,
        CTRL_CYCLE = 229,
        CTRL_TRACE = 230,
        CTRL_LOG = 231,
        CTRL_MOTION = 232,
        CTRL_IOARB = 233,
        CTRL_OPT_STOP = 234,
        CTRL_ADVANCED = 235,
        CTRL_REMOTE = 236,
        AXIS_NETPARA = 237,
        AXIS_MOTION = 238,
        AXIS_FBPARA = 239,
        AXIS_DYNAMICS = 240,
        AXIS_COMPENSATION = 241,
        AXIS_APP = 242,
        AXIS_BRAKE = 243,
        AXIS_SAFETY = 244,
        AXIS_HOME = 245,
        AXIS_ENCODER = 246,
        ETHERCAT_EXTENED_MOTION_CFG = 247,
        ETHERCAT_PanelParam = 248,
        ETHERCAT_MotionFitter_Info = 249,
        CTRL_MARK = 250,
        ETHERCAT_FILE_Info = 251,
        ETHERCAT_DigitalIO_Info = 252,
        ETHERCAT_ExtendedCoord_Info = 253,
        ETHERCAT_ExtendedCoord_Info2 = 254,
        ETHERCAT_ExtendedCoord_TCP = 255,
        ETHERCAT_ExtendedCoord_UCS = 256,
        ETHERCAT_Prepro_AI = 257,
        ETHERCAT_CoeParam_Info = 258,
    }

}
