/*
 * Shared vocabulary between the business layer and the lower communication layer: the
 * DelegateLogger shape, numeric ids for callbacks, commands, node types, parameter groups, error
 * codes and IO node types, two small value structs and two callback interfaces. Nothing here holds
 * state or runs logic. Every value is a number the other side must read the same way, so
 * renumbering or reordering a member changes its meaning. Members without an initializer take the
 * previous value plus one, and several enums split one uint into fields that have their own mask
 * members.
 */
using System;
/// <summary>
/// 底层通讯，如果有问题修改该类型，此类型与底层定义保持一致
/// </summary>
namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// The shape must match the callback that DralaRaLabBllCore registers with the data service
    /// log.
    /// </summary>
    public delegate void DelegateLogger(PrintMsgType type, object info);

    /// <summary>
    /// 全局定义
    /// </summary>
    internal enum ParametersLevelMask : uint
    {
        /// <summary>
        /// Each mask keeps one byte of a uint, lowest first: for 0x12010300, LEVEL2 leaves 0x300,
        /// LEVEL3 leaves 0x10000 and LEVEL4 leaves 0x12000000, a byte layout many NodeItemType
        /// values follow.
        /// </summary>
        LEVEL1 = 0xFF,
        LEVEL2 = 0xFF00,
        LEVEL3 = 0xFF0000,
        LEVEL4 = 0xFF000000
    }

    internal enum PathStyle : uint
    {
        /// <summary>
        /// There is no zero member, so default(PathStyle) is neither WINDOWS nor UNIX.
        /// </summary>
        WINDOWS = 1,
        UNIX = 2
    }

    /// <summary>
    /// API定义
    /// </summary>
    public enum CallbackID : uint
    {
        /// <summary>
        /// Ids run from 1 to 24 with 19 and 21 unassigned; casting either gives an unnamed value
        /// rather than an exception, which a switch reaches only through its default branch.
        /// </summary>
        CONNECT_STATUS = 1,
        ERROR_STOP_ID = 2,
        WARNING_NO = 3,
        DEBUG_INFO = 4,
        LINE_NUMBER = 5,
        ENABLE = 6,
        EMERGENCY_STOP = 7,
        MODE_SWITCH = 8,
        PING_ACK = 9,
        BACKUP_FINISH = 10,
        LOAD_CFG_FINISH = 11,
        SYS_UPGRADE = 12,
        SYS_UPGRADE_FINISH = 13,
        RESTORE = 14,
        SD_CARD_FORMAT = 15,
        SD_CARDFORMAT_FINISH = 16,
        LABEL_FILE_UPD = 17,
        RUN_STATE = 18,
        AsynCmdXqtResult = 20,  //异步命令结果返回
        RcStatus = 22,
        USER_DEFINE_ALARM = 23,
        WILDCARD_FINISH = 24,
        /// <summary>
        /// Only bit 31 is set and no other member uses it, so it can be tested or cleared with
        /// &amp; without touching the id in the low bits.
        /// </summary>
        MASK = (0x80000000)
    }

    public enum CommandXqtMode
    {
        /// <summary>
        /// ASYNC sets only bit 28, which no CommandType value reaches (the highest is END, 0x5001),
        /// so OR-ing it with a command keeps both parts readable.
        /// </summary>
        SYNC = 0x00000000, ASYNC = 0x10000000
    }

    public enum CommandType : uint
    {
        /// <summary>
        /// Values come in blocks (below 0x100, the 0x1000s, 0x2000s, 0x3000s, 0x4000s and 0x5000)
        /// with gaps; C# accepts two members with the same number, so a new one must be checked
        /// against the whole list.
        /// </summary>
        UNDEF = 0,
        REFRESH = 1,
        WRITE = 2,

        MACHINE_ENABLE = 3,
        READ_CURRENT_POSITION = 5,
        TEACH_AXIS = 6,
        START = 7,
        STEP_AHEAD = 8,
        STOP = 9,

        SET_USER_COORD_NO = 13,
        SET_TOOL_COORD_NO = 14,

        CONNECT = 0x0F,
        DISCONNECT = 0x10,
        REMOVE_NODE = 0x11,
        DELETE_NODE = 0x12,

        //Alarm
        CLEAR_WARNING = 0x13,
        EMERGENCE_STOP = 0x14,

        //鼠标点击使能
        CHANGE_MODE = 0x16,

        //激活工程
        ACTIVE_CONTROLLER = 0x18,

        /// <summary>
        /// 25 is 0x19, the value right after ACTIVE_CONTROLLER, written in decimal unlike its
        /// neighbours.
        /// </summary>
        MultiTaskStartOrContinue = 25,
        MultiTaskStop = 26,
        MultiTaskPause = 27,

        COPY_PROJECT = 0x1001,
        PAST_PROJECT = 0x1002,

        BUILD_PROJECT = 0x1004,

        CREATE_PROGRAM_FILE = 0x1005,
        DELETE_PROGRAM_FILE = 0x1006,
        COPY_PROGRAM_FILE = 0x1007,
        PASTP_ROGRAM_FILE = 0x1008,
        LOAD_PROGRAM_FILE = 0x1009,
        RENAME_PROGRAM_FILE = 0x100A,

        SET_MAIN_PROGRAM_FILE = 0x100B,
        CLOSE_TEACHPENDENT = 0x100C,

        MOVJ_2_POSITION = 0x100D,
        MOVL_2_POSITION = 0x100E,
        JUMP_2_POSITION = 0x100F,
        STOP_MOTION = 0x1010,

        //增加独立线程监控
        SynToController = 0x1012,
        DirectMove                  = 0x1013,
        UpdateUserDefineWarning    =0x1014,


        CALCULATE_COORD_PARA = 0x2000,
        USER_LOGIN = 0x2001,
        PING = 0x2002,

        READ_GLB_POINTS = 0x2003,
        WRITE_GLB_POINTS = 0x2004,

        READ_ERROR_RECORD_FILE = 0x2005,

        SYNC_WILDCARD_INFO = 0x2FFF,

        BACKUP_CONFIGURE = 0x3000,
        LOAD_CONFIGURE = 0x3001,
        SYSTEM_UPGRADE = 0x3002,
        RESTORE_FACTORY_SETTING = 0x3003,
        FORMAT_SD_CARD = 0x3004,

        DEBUG_MODE = 0x3006,

        // 加载工程。
        LoadProjectFromRc = 0x3007,

        // 更新刷新起步行。
        UpdateRefreshStartLine = 0x3008,

        // 取消/订阅变量监控通知。
        SubcsriberOperation = 0x3009,

        // 订阅变量监控通知。
        VarSubscribe = 0x300A,

        // 取消订阅变量监控通知。
        VarUnsubscribe = 0x300B,

        // 清除历史报警。
        ClearHistoryWarning = 0x300C,

        //功能诊断操作
        DIAGNOSE_ENABLE_DISABLE = 0x300D,

        DIAGNOSE_EXPORT = 0x300E,

        /// <summary>
        /// BUTT is not the end of the range: later members go up to 0x5000, and END comes last.
        /// </summary>
        BUTT = 0x300F,

        CALIBRATION = 0x3010,

        EXIT_BACKGROUND_THREAD = 0x3011,
        REFRESH_INIT_DATA = 0x3012,
        
        // Rc工程文件操作命令
        DELETE_PROJECT_IN_RC = 0x3101,
        RENAME_PROJECT_IN_RC = 0x3102,
        PASTE_PROJECT_IN_RC = 0x3103,

        START_TORQUE_MODEL_RECTIFY_AUTO_LEARN = 0x4000,     //启动负载模型力矩修正自学习，结果以获取参数异步返回。

        PROJECT_CONFIG = 0x4100,      // 工程配置

        /// <summary>
        /// MODE is the highest explicit value, so END, which has no initializer, equals 0x5001.
        /// </summary>
        MODE = 0x5000,

        // 命令范围结束(异步命令须小于此值)
        END,
    }

    public enum ControllerConnectStatus : uint
    {
        /// <summary>
        /// Starts at 1, so a zero or default value names no status.
        /// </summary>
        CONNECTED = 1, BREAK = 2
    }

    public enum CreateSubItemMode : uint
    {
        /// <summary>
        /// LOAD and OPEN take 1 and 2 implicitly; CREATE is the default value.
        /// </summary>
        CREATE = 0, LOAD, OPEN
    }

    /// <summary>
    /// Many values share the leading bytes of a broader member: MOTION 0x12010300 extends
    /// ROBOT_CONFIG 0x12010000, which extends SYS_CONFIG 0x12000000. SOLUTION is 0 and is what
    /// WorkStation reports, INVALID is the uint maximum, and MACRO and FIELDBUS both hold
    /// 0x14070000, so comparing a type cannot tell those two apart and converting that number to a
    /// name yields only one of them.
    /// </summary>
    public enum NodeItemType : uint
    {
        //工作台
        SOLUTION = 0x00000000,

        //控制柜
        ROBOT_CONTROLLER = 0x10000000,

        // 没有Controller的Solution Node
        EMPTY_SOLUTION = 0x10010000,

        //工程分组
        PROJECT_COLLECT = 0x11000000,

        // 项目
        PROJECT = 0x11010000,
        // 项目程序
        PROGRAM_FILE = 0x11010100,

        //系统配置
        SYS_CONFIG = 0x12000000,
        //机器人配置
        ROBOT_CONFIG = 0x12010000,
        //机械参数
        MACHINE_PARAMETER = 0x12010100,
        //外设
        PERIPHERAL = 0x12010200,
        //运动
        MOTION = 0x12010300,
        //机械零点
        MACHINEZERO = 0x12010400,
        //机械空间
        WORKSPACE = 0x12010500,
        //坐标系
        COORDINATE = 0x12010600,
        //负载
        LOAD = 0x12010700,

        //监控
        MONITOR = 0x13000000,
        //工具任务
        TOOL_TASKS = 0x13010000,
        //伺服监控
        MONITOR_SERVO = 0x13020000,
        //IO监控
        MONITOR_IO = 0x13030000,
        //AD监控
        MONITOR_AD = 0x13040000,
        //外设模块监控
        MONITOR_DEVICES = 0x13050000,
        //通讯状态监控
        MONITOR_CONNECT_STATUS = 0x13060000,
        //总线通讯状态监控
        MONITOR_BUS_CONNECT_STATUS = 0x13070000,
        //从站设备通讯状态监控
        MONITOR_DEVICE_CONNECT_STATUS = 0x130F0000,

        //全局变量
        MonitorGlobalVar = 0x13100000,
        //工况监控
        MONITOR_WORKING_CONDITION = 0x13200000,
        //负载监控
        MONITOR_LOAD = 0x13300000,
        // 手自柔顺
        MONITOR_CRAFTFOLLOW = 0x13400000,

        //系统资源
        SYS_RESOURCE = 0x14000000,
        //视觉标定
        VISION_CALIBRATE = 0x14010000,
        //托盘工艺
        PALLET_CRAFT = 0x14020000,
        // 跟踪托盘
        TRACK_PALLET = 0x14030000,
        //工艺功能块
        CRAFT_MODULE = 0x14060000,
        //拧螺钉功能块
        CRAFT_SCREW = 0x14060100,
        //点胶功能块
        CRAFT_GELATINIZE = 0x14060200,
        //引导式托盘功能块
        CRAFT_PALLET = 0x14060300,
        //视觉校正功能块
        CRAFT_VISION_CALIB = 0x14060400,
        // 手自柔顺功能节点
        CraftFollow = 0x14060500,
        // 手自柔顺配置
        CRAFT_FOLLOW_CFG = 0x14060600,

        //宏指令
        MACRO = 0x14070000,
        //现场总线
        FIELDBUS = 0x14070000,

        //主任务
        MAIN_TASK = 0x15000000,
        //主任务子项
        MAIN_TASK_SUB = 0x15010000,
        //PLC任务
        PLC_TASK = 0x15020000,
        //PLC任务子项
        PLC_TASK_SUB = 0x15030000,
        //工程资源Project Resource
        PROJECT_RESOURCE = 0x15040000,
        //工具参数
        TOOL_PARAM = 0x15050000,
        // 坐标系参数
        USER_PARAM = 0x15060000,
        //抓手负载参数
        GRIP_LOAD_PARAM = 0x15070000,
        //模块
        MODULES = 0x15080000,

        //变量
        LABEL = 0x16000000,
        //I/O变量
        LABEL_IO = 0x16010000,
        //AD变量
        LABEL_AD = 0x16020000,
        //用户报警
        LABEL_WARNING_USER_DEFINE = 0x16030000,

        /// <summary>
        /// Continues the LABEL branch after the user alarm entry at 0x16030000.
        /// </summary>
        LABEL_GLOBAL_POINT = 0x16040000,

        LABEL_BRD = 0x16050000,

        //DIO Label
        GLOBAL_ROBOT_POINTS = 0x17000000,
        /// <summary>
        /// The joint and file entries sit under the 0x17000000 branch of GLOBAL_ROBOT_POINTS, one
        /// step each in the second byte.
        /// </summary>
        GLOBAL_JOINT_POINTS = 0x17010000,
        GLOBAL_ROBOT_POINTS_FILE = 0x17020000,
        GLOBAL_JOINT_POINTS_FILE = 0x17030000,

        //典型工具创建器
        TOOL = 0x18000000,
        //6轴仿真
        TOOL_AXIS_CONTROL_PANEL = 0x18010000,
        //工程管理器
        TOOL_PROJECTS_MANAGER = 0x18020000,

        // 任务管理器
        TOOL_TASK_MANAGER = 0x18030000,
        //通讯管理器
        TOOL_COMMUNICATION_MANAGER = 0x18040000,
        // 示波器
        TOOL_SCOPE_VIEW = 0x18050000,
        // 伺服烧写工具
        TOOL_SERVO_BURN = 0x18060000,
        // HMI编辑器
        HMI_EDITOR = 0x18070000,
        //3D模拟器
        SIMULATOR = 0x20000000,
        //主页测试用节点
        TestNode = 0x20000001,
        //完全未知的项类型(请不要轻易使用,数据节点有实例时不要使用空节点)
        BUTT = 0x20000002,
        //机器人数据节点
        ROBOT_PARAM = 0x30010000,
        // 现场总线网关类型
        FIELDBUSNw = 0x30000000,
        //通用参数匹配节点类型
        GENERAL_MATCH = 0x40010000,
        //未知 节点
        INVALID = 0xFFFFFFFF,
    }

    /// <summary>
    /// Ids step by 0x10. SET_BASE_POPUP_DLG_SERVICE is 0 here and in several other parameter enums,
    /// so a parameter id only has meaning together with the enum and node it belongs to.
    /// </summary>
    public enum MachineParametersParaType : uint
    {
        SET_BASE_POPUP_DLG_SERVICE = 0x00,

        STRUCT_PARAMETERS = 0x10,
        REDUCTION_RATIO_PARAMETERS = 0x20,
        COUPLING_RATIO_PARAMETERS = 0x30,
        COMPENSATION_PARAMETERS = 0x40,
        COMPENSATION_PARAMETERS_6AxFullPara = 0x50,
        AMBIENT_TEMPERATURE_PARAMETER = 0x60,
    }

    /// <summary>
    /// After 0x10 the ids are consecutive through 0x16.
    /// </summary>
    public enum MachineZeroParametersParaType : uint
    {
        SET_BASE_POPUP_DLG_SERVICE = 0x00,

        ABS_ZERO_POINT = 0x10,
        WORK_ORG_POINT = 0x11,

        HOMING_OPT = 0x12,
        HOMING_RESULT = 0x13,

        ENCODER_MULTI_CIRCLE = 0x14,

        HOME_OFFSET = 0x15,
        HOME_RECORD_FLAG = 0x16
    }

    /// <summary>
    /// SWITCH is 2 implicitly; 0 is not a named flag.
    /// </summary>
    public enum EcatDASetFlag
    {
        DATA = 1,
        SWITCH
    }

    /// <summary>
    /// Stored as ushort; the members run from 1 to 6 implicitly, and 0 names no cabinet.
    /// </summary>
    public enum ElectricControlCabinet : ushort
    {
        NORMAL = 1,
        MULTI_PASS,
        J6_20KGV,
        UNIT,
        HIGH_PROTECT_UNIT,
        JIUZHOU_UNIT
    }

    /// <summary>
    /// NO_ERROR is 0, like the 0-means-success returns documented on WorkStation; every other code
    /// has 0x0001 in the high half and runs without gaps from 0x0001 to 0x001E in the low half, so
    /// the next free code is 0x0001001F.
    /// </summary>
    public enum ErrorCode : uint
    {
        NO_ERROR = 0x00,

        SET_PARA_ID_INVALID = 0x00010001,
        GET_PARA_ID_INVALID = 0x00010002,
        PROJECT_NAME_EXIST = 0x00010003,
        LOAD_PROJECT_DIR_NOT_FOUND = 0x00010004,
        FILE_NAME_EXIST = 0x00010005,
        CONNECT_IP_PORT = 0x00010006,
        DEVICE_OFFLINE = 0x00010007,
        MACHINE_NOT_ENABLE = 0x00010008,
        FAIL_TO_SET_CURSOR = 0x00010009,
        FAIL_TO_START_MOVE = 0x0001000A,
        FAIL_TO_GET_RUNSTAT = 0x0001000B,
        FAIL_TO_STOPMOVE = 0x0001000C,
        FAIL_TO_PAUSE = 0x0001000D,
        FAIL_TO_SETMODE = 0x0001000E,
        FAIL_TO_CREATE_ERROR_QUERYER = 0x0001000F,
        FAIL_TO_LOAD_ERROR_XML = 0x00010010,
        INVALID_COMMAND = 0x00010011,
        SYNC_COMMAND = 0x00010012,
        AUTHORITY = 0x00010013,
        
        //通信状态  
        DOWNLOAD_FILEMODE = 0x00010014,
        COMPILE_IN_PROCESS = 0x00010015,

        //本地主程序重名了
        REMOTE_DIRECTORY_EXIST = 0x00010016,
        MAIN_PROGRAM_UNMATCHED = 0x00010017,

        //试教界面下的变动界面不允许在复现模式下打开
        JOG_IN_REAPPEAR_MODE = 0x00010018,
        SPEED_SET = 0x00010019,
        STOP_MOTION = 0x0001001A,

        NOT_PERMIT_IN_REAPPEAR_MODE = 0x0001001B,
        NOT_PERMIT_IN_NO_STOP = 0x0001001C,
        NOT_PERMIT_IN_NO_MAIN = 0x0001001D,
        NO_PERMISSION_FOR_CURSTATUS = 0x0001001E,
    }

    /// <summary>
    /// 报错环境
    /// 避免一些文本内翻译不一致
    /// </summary>
    public enum ErrorInfoLanguage
    {
        /// <summary>
        /// Holds the same two numbers as ModuleActivatetInfoLanguage, so casting between the two
        /// enums keeps the language.
        /// </summary>
        Chinese = 0x0804,
        English = 0x0409
    };

    /// <summary>
    /// 模块激活
    /// </summary>
    public enum ModuleActivateStatus
    {
        /// <summary>
        /// The negative members are explicit; UNACTIVATED, ACTIVATED and ACTIVATING follow as 0, 1
        /// and 2, so an uninitialized status reads as UNACTIVATED.
        /// </summary>
        UNCONNECTED_CAUSE_UNKOWN = -2,
        DONTCARRY = -1,    //假如想读该模块，被读模块处于传值，则传送该状态
        UNACTIVATED,   //该模块未激活
        ACTIVATED,     //已激活
        ACTIVATING     //读取模块状态
    }

    /// <summary>
    /// 模块激活读取状态附属
    /// </summary>
    public enum ModuleActivateReadRelative
    {
        /// <summary>
        /// IDLE is 0 and READING is 1; READTRYTURNS is a count, set to 7, kept in the same enum, so
        /// it never equals either state.
        /// </summary>
        IDLE,   //空闲
        READING,     //读取
        READTRYTURNS = 7 //读取命令连续发送最多次数
    }
    /// <summary>
    /// 模块激活读取状态报警码
    /// </summary>
    public enum FuncActivateErr
    {
        /// <summary>
        /// ACTIVATE_SUCC is 0 and the failures are 1 to 6, so a default value reads as success.
        /// </summary>
        ACTIVATE_SUCC,
        ACTIVATE_FAIL,
        ACTIVATE_ERROR_FILE,
        ACTIVATE_ERROR_DEVICE,
        ACTIVATE_ERROR_FUNC,
        ACTIVATE_ERROR_REPEAT,
        ACTIVATE_ERROR_UNKNOWN
    }

    /// <summary>
    /// 模块激活统计
    /// </summary>
    public enum ModuleActivateStatistic
    {
        /// <summary>
        /// The only member is 0, the default value.
        /// </summary>
        ETHERCAT_SLAVE = 0,
    }
    /// <summary>
    /// 模块激活环境
    /// 避免一些文本内翻译不一致
    /// </summary>
    public enum ModuleActivatetInfoLanguage
    {
        Chinese = 0x0804,  //2052
        English = 0x0409   //1033
    };

    public enum FiledBusInstallFlag
    {
        /// <summary>
        /// Likewise a single member equal to 0.
        /// </summary>
        EhtherCATSlave = 0,
    }

    public enum FieldBusNwParaType : uint
    {
        //CanOpen Debug
        CanOpenSDODebug = 0x01,
        /// <summary>
        /// Groups jump rather than continue: 0x09 is followed by 0x10, 0x18 by 0x21 and 0x28 by
        /// 0x36, so the next free id of a group cannot be read from its position.
        /// </summary>
        CanOpenNodeMonitor = 0x02,
        DownloadCanopenJsonFile = 0x03,
        CanOpenJsonFileChanged = 0x04,
        CanOpenNMTCmdDebug = 0x05,
        CanOpenMasterStop = 0x06,
        CanOpenMasterState = 0x07,
        CanOpenEmcyError = 0x08,
        CanOpenSDOCfgError = 0x09,
        //CanOpen Config
        UploadCanopenJsonFile = 0x10,
        DownloadDeviceNetJsonFile = 0x13,
        DeviceNetJsonFileChanged = 0x14,
        DeviceNetMasterStop = 0x15,
        DeviceNetMasterState = 0x16,
        DeviceNetNodeMonitor = 0x17,
        DeviceNetScan = 0x18,
        // EtherCAT Config
        EtherCATAnalysis = 0x21,
        EtherCATDownLoad = 0x22,
        EtherCATUpload = 0x23,
        EtherCATUpdate = 0x24,
        // EtherIP Config
        DownloadEthernetIPJsonFile = 0x27,
        EthernetIPScan = 0x28,
        // Global Config
        UploadFbusJsonFile = 0x36,
        UploadNw = 0x37,
        DownloadNw = 0x38,
        ImportNw = 0x39,
        // 写文件的两项(返回FTP结果): Modbus TCP从站EDS文件, MC主站日志文件
        ModbusTCPSlaveEDSFileWrite = 0x3A,
        /// <summary>
        /// Continues the global block after ImportNw at 0x39.
        /// </summary>
        MCMasterStationLogFileWrite = 0x3B
    }

    public enum FieldBusParaType : uint
    {
        /// <summary>
        /// Hex numbering: after CurIOMapCount at 0x09 comes ProfinetCfg at 0x10, sixteen, leaving
        /// 0x0A to 0x0F unused; EtherCATV2Properties is 0x11.
        /// </summary>
        ModbusCfg = 0x01,
        //本地文件和MU获取的json转化出的实例
        //设置的时候，控制柜判断是否连接，连接设置给MU，不连接对，从本地文件加载
        EipCfg                      =0x02,
        EtherCATSlaveCfg     =0x03,
        CurFieldBusType       = 0x04,
        MemoryAssignCfg      = 0x05,
        IoMappingCfg          = 0x06,
        MCActiveSts            =0x07,
        MCIpConnectCfg       = 0x08,
        CurIOMapCount       =0x09,
        ProfinetCfg          = 0x10,
        EtherCATV2Properties =0x11,
    }

    /// <summary>
    /// After CUR_POINT the results and local parameters run consecutively from 0x20 to 0x24.
    /// </summary>
    public enum CoordinateParametersParaType : uint
    {
        SET_BASE_POPUP_DLG_SERVICE = 0x00,

        CUR_POINT = 0x10,
        TOOL_COORD_RESULT = 0x20,
        USER_COORD_RESULT = 0x21,
        DEVIATION = 0x22,
        LOCAL_TOOL_PARAM = 0x23,
        LOCAL_USER_PARAM = 0x24
    }

    /// <summary>
    /// A ZX variant is its base method OR METHOD_ZX_MASK: 0x011 | 0x100 gives 0x111,
    /// METHOD_3P_TCP_ZX, and 0x012 | 0x100 gives 0x112; METHOD_ROTATION, 0x115, is METHOD_3P with
    /// that bit. Testing a value with &amp; METHOD_ZX_MASK separates ZX from non-ZX methods.
    /// </summary>
    public enum CurCalibMethod : uint
    {
        METHOD_INVALID = 0x0000000,
        METHOD_DIRECT = 0x0000010,
        METHOD_3P_TCP = 0x0000011,
        METHOD_5P_TCP = 0x0000012,
        METHOD_3P_TCP_ZX = 0x0000111,
        METHOD_5P_TCP_ZX = 0x0000112,
        METHOD_3P = 0x0000015,
        METHOD_ROTATION = 0x0000115,

        METHOD_ZX_MASK = 0x00000100,
        /// <summary>
        /// Keeps the low 16 bits, the complement of CurCoordType.MASK, so a coordinate type and a
        /// method fit in one uint: USER | METHOD_3P_TCP is 0x00020011, and &amp; METHOD_MASK
        /// recovers 0x11.
        /// </summary>
        METHOD_MASK = 0x0000FFFF,
    }

    public enum CurCoordType : uint
    {
        /// <summary>
        /// Both types live in the high 16 bits selected by MASK.
        /// </summary>
        TOOL = 0x00010000, USER = 0x00020000,
        MASK = 0xFFFF0000
    }

    /// <summary>
    /// Ids 1 to 4, with no zero member.
    /// </summary>
    public enum GeneralCommandType : uint
    {
        //Firmware Update
        ReadUpdateStatus = 0x01,

        //General Match
        ReadGeneralMatchInfo = 0x02,
        ParamMatchStart = 0x03,
        GeneralMatchSetStatus = 0x04,
    }

    /// <summary>
    /// Each IO family has a base value followed by eight members at +1 to +8 in the order In,
    /// InBit, InByte, InWord, Out, OutBit, OutByte, OutWord: Std from 0x64 (100), Sys from 0xC8
    /// (200), Master from 0x3E8 (1000), Slave from 0x44C (1100) and Memory from 0x4B0 (1200). For
    /// example SysOutByte is 200 + 7 = 207, 0xCF.
    /// </summary>
    public enum IoTypesNodeType : uint
    {
        Null = 0x00000000,
        IoLabel = 0x00000001,
        IoMonitor = 0x00000002,

        /// <summary>
        /// IRLinkADDA is directly followed by Ad and Da at 0x0B and 0x0C; EtherCATADDA likewise
        /// precedes EtherCATAd and EtherCATDa.
        /// </summary>
        IRLinkADDA = 0x0000000A,
        Ad = 0x0000000B,
        Da = 0x0000000C,

        EtherCATADDA = 0x0000000F,
        EtherCATAd = 0x00000010,
        EtherCATDa = 0x00000011,

        /// <summary>
        /// Three variable kinds, consecutive from 0x14 to 0x16.
        /// </summary>
        BVar = 0x00000014,
        RVar = 0x00000015,
        DVar = 0x00000016,

        ModbusTcp = 0x0000001E,
        EthernetIp = 0x0000001F,
        EtherCAT = 0x00000020,

        //std
        StdIo = 0x00000064,
        StdIn = 0x00000065,
        StdInBit = 0x00000066,
        StdInByte = 0x00000067,
        StdInWord = 0x00000068,
        StdOut = 0x00000069,
        StdOutBit = 0x0000006A,
        StdOutByte = 0x0000006B,
        StdOutWord = 0x0000006C,
        //sys
        SysIo = 0x000000C8,
        SysIn = 0x000000C9,
        SysInBit = 0x000000CA,
        SysInByte = 0x000000CB,
        SysInWord = 0x000000CC,
        SysOut = 0x000000CD,
        SysOutBit = 0x000000CE,
        SysOutByte = 0x000000CF,
        SysOutWord = 0x000000D0,
        //ethercat 
        MasterIo = 0x000003E8,
        MasterIn = 0x000003E9,
        MasterInBit = 0x000003EA,
        MasterInByte = 0x000003EB,
        MasterInWord = 0x000003EC,
        MasterOut = 0x000003ED,
        /// <summary>
        /// 0X with a capital X is the same hexadecimal literal as 0x.
        /// </summary>
        MasterOutBit = 0X000003EE,
        MasterOutByte = 0x000003EF,
        MasterOutWord = 0x000003F0,
        //Slave
        SlaveIo = 0x0000044C,
        SlaveIn = 0x0000044D,
        SlaveInBit = 0x0000044E,
        SlaveInByte = 0x0000044F,
        SlaveInWord = 0x00000450,
        SlaveOut = 0x00000451,
        SlaveOutBit = 0x00000452,
        SlaveOutByte = 0x00000453,
        SlaveOutWord = 0x00000454,
        //Memory
        MemoryIo = 0x000004B0,
        MemoryIn = 0x000004B1,
        MemoryInBit = 0x000004B2,
        MemoryInByte = 0x000004B3,
        MemoryInWord = 0x000004B4,
        MemoryOut = 0x000004B5,
        MemoryOutBit = 0x000004B6,
        MemoryOutByte = 0x000004B7,
        MemoryOutWord = 0x000004B8,
    }

    /// <summary>
    /// 机器人参数设置的类型
    /// </summary>
    public enum MotionParametersParaType : uint
    {
        /// <summary>
        /// The high hex digit selects a group and the low one an item: 0x10 JOG steps, 0x20 and
        /// 0x30 teach limits, 0x40 to 0x60 run limits, 0x80 axis limits, and so on up to 0xF1.
        /// RUN_SPEED_PERCENT, 0x43, is the fourth item of the run speed group.
        /// </summary>
        SET_BASE_POPUP_DLG_SERVICE = 0x00,

        //JOG
        JOG_JOINT_STEP = 0x10,
        JOG_POS_STEP = 0x11,
        JOG_ANGLE_STEP = 0x12,

        //TEACH
        TEACH_SPEED_MAX_JOINT_SPEED = 0x20,
        TEACH_SPEED_MAX_POS_SPEED = 0x21,
        TEACH_SPEED_MAX_ANGLE_SPEED = 0x22,

        TEACH_ACC_MAX_JOINT_ACC = 0x30,
        TEACH_ACC_MAX_POS_ACC = 0x31,
        TEACH_ACC_MAX_ANGLE_ACC = 0x32,

        //RUN
        //RUN SPEED
        RUN_SPEED_MAX_JOINT_SPEED = 0x40,
        RUN_SPEED_MAX_POS_SPEED = 0x41,
        RUN_SPEED_MAX_ANGLE_SPEED = 0x42,
        RUN_SPEED_PERCENT = 0x43,

        //RUN ACC
        RUN_ACC_MAX_JOINT_ACC = 0x50,
        RUN_ACC_MAX_POS_ACC = 0x51,
        RUN_ACC_MAX_ANGLE_ACC = 0x52,
        RUN_ACC_PERCENT = 0x53,

        //RUN DEC
        RUN_DEC_MAX_JOINT_DEC = 0x60,
        RUN_DEC_MAX_POS_DEC = 0x61,
        RUN_DEC_MAX_ANGLE_DEC = 0x62,

        //Transient joint distance
        TRANSIENT_JOINT_DISTANCE = 0x70,
        TRANSIENT_POS_DISTANCE = 0x71,
        TRANSIENT_ANGLE_DISTANCE = 0x72,
        //Circular interpos mode
        TRANSIENT_CIRCULAR_INTERPOS_MODE = 0x73,

        //Axis parameters
        AXIS_PARA_POSITIVE_LIMIT = 0x80,
        AXIS_PARA_NEGATIVE_LIMIT = 0x81,
        AXIS_PARA_FOLLOW_ERRORS = 0x82,
        AXIS_PARA_BAND_ERRORS = 0x83,
        AXIS_PARA_TORAUE_LIMITS = 0x84,
        AXIS_PARA_AVG_LOAD_LIMITS = 0x85,
        AXIS_PARA_BAND_ERRORS_TIME = 0x86,

        //Overheat OverLoad
        OVERHEAT_LIMIT = 0x87,
        OVERLOAD_LIMIT = 0x88,
        OVERHEAT_SUPPORT_FLAG = 0x89,

        //干涉区相关
        INTERFERENCE_REGION_SET = 0x90,
        INTERFERENCE_REGION_UFLAG = 0x91,  //干涉区使用标志 

        //Servo paras
        SERVO_PARAS = 0xA0,

        ActualAvrLoadRate = 0xB0,
        ActualCurrentRate = 0xB1,
        HistroyMaxCurrentRate = 0xB2,
        ActualOverHeatRate = 0xB3,
        ActualOverLoadRate = 0xB4,
        HistoryMaxOverLoadRate = 0xB5,

        //Crasdetection
        CRASHDETECTION_TEACH_PARA = 0xC0,
        CRASHDETECTION_TEACH_RECOMMAND = 0xC1,
        CRASHDETECTION_TEACH_RESETRECOMMAND = 0xC2,

        CRASHDETECTION_REAPPEAR_PARA = 0xC3,
        CRASHDETECTION_REAPPEAR_RECOMMAND = 0xC4,
        CRASHDETECTION_REAPPEAR_RESETRECOMMAND = 0xC5,

        CRASHDETECTION_STATIC_PARA = 0xC6,

        //每根轴的抑制模式
        VIB_CTRL_MODE = 0xD0,
        GRYO_ERR_SEN_MODE = 0xD1,

        //力矩模型自修正
        TORQUE_MODEL_RECTIFY_AUTO_LEARN = 0xD2,
        //力矩模型修正参数
        TORQUE_MODEL_RECTIFY_PARA = 0xD3,
        //从机设置
        SLV_DOWNLODALOAD = 0xE0,
        SLV_UPLOAD = 0xE1,

        SLV_UPLOAD_STATE = 0xE2,
        SLV_RESTORE_DEFAULT = 0xE3,
        SLV_RESET_CURPOS = 0xE4,
        RECE_MOUSE_VAR_MONITOR_STR = 0xF1, //鼠标miss变量监控结构体

    }

    public enum MonitorIOParaType : uint
    {
        //IO AO AI
        AO_STATUS = 0x10,
        AI_STATUS = 0x11,

        DO_COMMENTS = 0x15,
        DI_COMMENTS = 0x16,

        //handle通讯
        SYS_INPUT = 0x20,
        SYS_OUTPUT = 0x21,

        //这个命令请求的是BusIO中类型为0x4000
        CUR_BUSIO_NODE = 0x30,

        //执行CUR_BUSIO_NODE命令前需要确保DIGITAL_IN_DATA已经获得
        DIGITAL_IN_START_LENGTH = 0x31,
        //执行以下命令前需要确保DIGITAL_OUT_DATA已经获得
        DIGITAL_OUT_START_LENGTH = 0x32,

        //执行以下命令前，需要确保CUR_BUSIO_NODE已经获得（也是间接确保PROGRAM_ID，EType均是有效值）
        FIELDBUS_IN_START_LENGTH = 0x33,
        FIELDBUS_OUT_START_LENGTH = 0x34,

        MEMORY_IN_START_LENGTH = 0x35,
        MEMORY_OUT_START_LENGTH = 0x36,
        SYSTEM_IN_START_LENGTH = 0x37,
        SYSTEM_OUT_START_LENGTH = 0x38,

        //DIO
        DIGITAL_IN_DATA = 0x40,
        DIGITAL_IN_FORCE_HIGH = 0x41,
        DIGITAL_IN_FORCE_LOW = 0x42,

        DIGITAL_OUT_DATA = 0x43,

        FIELDBUS_IN_DATA = 0x44,
        FIELDBUS_OUT_DATA = 0x45,
        MEMORY_IN_DATA = 0x46,
        MEMORY_OUT_DATA = 0x47,
        SYSTEM_IN_DATA = 0x48,
        SYSTEM_OUT_DATA = 0x49,

        /// <summary>
        /// The master fieldbus ids form their own block, 0x50 to 0x53, separate from
        /// FIELDBUS_IN_START_LENGTH and FIELDBUS_IN_DATA.
        /// </summary>
        FIELDBUS_MASTER_IN_START_LENGTH = 0x50,
        FIELDBUS_MASTER_OUT_START_LENGTH = 0x51,
        FIELDBUS_MASTER_IN_DATA = 0x52,
        FIELDBUS_MASTER_OUT_DATA = 0x53,

        /// <summary>
        /// Numerically this follows SYSTEM_OUT_DATA at 0x49, although it is listed after the 0x50
        /// block.
        /// </summary>
        OUT_BIT_CTRL_AUTHORITY = 0x4A,   //输出位控制权限

        /// <summary>
        /// EtherCAT analog status and counts run from 0x60 to 0x63.
        /// </summary>
        ECAT_AO_STATUS = 0x60,
        ECAT_AI_STATUS = 0x61,

        ECAT_AO_NUM = 0x62,
        ECAT_AI_NUM = 0x63,
    }

    /// <summary>
    /// Monitor 伺服数据的类型
    /// </summary>
    public enum MonitorServoParaType : uint
    {
        SERVO_AXIS_STATE = 0x10,
        SERVO_STATE = 0x11,
    }

    public enum MonitorDevicesParaType : uint
    {
        /// <summary>
        /// 0x011 and 0x012 are just 0x11 and 0x12, so the three ids are consecutive from 0x10.
        /// </summary>
        RC_ETH_CONFIG = 0x10,//GetData获取当前网络设置+SetData下发当前网络设置
        RC_ECAT_PDO_LOST_INFO = 0x011,//只SetData下发检查Pdo丢失指令 
        RC_COMM_STATUS = 0x012,//获取网络状态
    }
    
    /// <summary>
    /// Ids 1 to 3; 0 is unassigned.
    /// </summary>
    public enum MonitorWorkingConditionType : uint
    {
        //平均负载率
        AVG_LOAD_RATIO = 0x01,
        //当前电流值
        CUR_CURENT_VALUE = 0x02,
        //历史最大电流值
        MAX_CURENT_VALUE = 0x03,
    }

    public enum MonitorBusConnType : uint
    {
        /// <summary>
        /// CurMonitorBusType is 0, so a default value selects it.
        /// </summary>
        CurMonitorBusType = 0x00,
        ModbusConnectStatus = 0x01,
        EthernetIpConnectStatus = 0x02,
        EthercatConnectStatus = 0x03,
        FieldBusInstall = 0x04,
        MCConnectStatus        = 0x05,
        ProfinetConnectStatus = 0x06,
    }

    public enum MotionPosType : uint
    {
        /// <summary>
        /// MOVL takes 2 implicitly.
        /// </summary>
        MOVJ = 0x01, MOVL
    }

    public enum LoadParaType : uint
    {
        /// <summary>
        /// Load kinds step by 0x10 up to the current workpiece index at 0x40.
        /// </summary>
        TOOL_LOAD_PARAS = 0x10,
        WORKPIECE_LOAD_PARAS = 0x20,
        ARM_LOAD_PARAS = 0x30,
        WORKPIECE_LOAD_CUR_USE_INDEX = 0x40
    }

    public enum IoInputOutputType
    {
        /// <summary>
        /// In is the default value; Error is 2.
        /// </summary>
        In = 0, Out = 1, Error = 2
    }

    public enum MemoryLength
    {
        /// <summary>
        /// Bit, Byte, Word and DWord hold 1, 8, 16 and 32, the bit counts of those units, so
        /// dividing by 8 gives bytes where that result is whole.
        /// </summary>
        Bit = 1,
        Char = 4,
        Byte = 8,
        Word = 16,
        DWord = 32
    }

    /// <summary>
    /// 发送的JOG步进数据
    /// </summary>
    public struct JogParameters
    {
        /// <summary>
        /// A struct, so it is copied on assignment and a default instance has all three steps at 0;
        /// the fields line up by name with JOG_JOINT_STEP, JOG_POS_STEP and JOG_ANGLE_STEP.
        /// </summary>
        public double Joint;
        public double Pos;
        public double Angle;
    }

    /// <summary>
    /// 连接参数
    /// </summary>
    public struct ConnectParameters
    {
        /// <summary>
        /// Port is a ushort, so it holds 0 to 65535; a default instance has a null Ip and port 0.
        /// </summary>
        public string Ip;
        public ushort Port;
    }

    /// <summary>
    /// 订阅者
    /// </summary>
    public interface ISubscriber
    {
        /// <summary>
        /// 接收订阅数据
        /// </summary>
        /// <param name="id">动态订阅号或字面量</param>
        /// <param name="data">数据，此接口不可对数据释放使用</param>
        void RecvSubscribeData(uint id, object data);
    }


    public interface IMsgServerResp
    {
        /// <summary>
        /// The pair is read through Item1, a string, and Item2, an object.
        /// </summary>
        void DoResp(Tuple<string, object> cmdContent);
        
    }
}
