/*
 * Numeric codes for robot controller parameters. Most members have no explicit value and take the
 * previous value plus one, so each explicit assignment restarts the count: IP_ADDR is 0x10,
 * RUN_STATUS 0x13 and MULTI_TASK_CONFIG 0x42. Adding, removing or moving an implicit member shifts
 * the code of every member after it, up to the next explicit value. Where explicit values jump
 * ahead they leave codes unassigned, for example 0x43, 0x47, 0x65 and 0x74 to 0x75.
 */
using System;

namespace Braneza.DralaRaLab.BLL.Core
{
    public enum RobotControllerParaType : UInt32
    {
        //设置机器人UI弹框信息属性
        SET_BASE_POPUP_DLG_SERVICE = 0x0,
        //系统初始化状态
        SysInitilizedFlag = 0x9,//系统初始化状态 //用于指示系统的初始化状态  是否开启系统初始化功能 配合每个Task都初始化完成才会进浏览器

        //机器人IP地址，对应字符串
        IP_ADDR = 0x10,

        //机器人当前端口，出参，对应字符串
        PORT,

        //机器人当前路径代码，出参，对应通过TranslatePathCodeService接口翻译在“矩阵参数”分组中的代码
        CUR_ROBOT_PATHCODE,

        //运行状态，出参，对应整形
        RUN_STATUS,

        //当前PNum
        StartLineNum,

        //最后一次编程的文件路径，对应字符串
        LAST_FILE_PATH,

        //急停状态，出参，对应bool量    
        EMERGENCE,

        //报警复位按钮状态，出参，对应bool量
        RESET,

        //上使能按钮状态，出参，对应bool量
        ENABLE,

        //运行模式
        RUNMODE,

        //速度百分比，出参，范围：0-100，对应整型
        SPEED_GRADE,

        //坐标系类型，出参，对应enumCoordType
        COORD_TYPE,

        //工具号，出参，对应整型
        TOOL_ID,

        //工件号，出参，对应整型
        WObj_ID,

        //通讯状态
        COMM_STATE,

        //机器人轴角度，出参，对应6个浮点数数组
        AXIS_POS,

        //机器人笛卡尔坐标，出参，对应6个浮点数数组
        CARTESIAN_POS,

        //机器人状态和参数信息，出参，对应RobotPositionInfo结构（说明看结构体注释）
        CURPOS_AND_PARAS,

        //运行错误返回信息，出参，对应字符串
        ERROR_STRING,

        //运行警告返回信息，出参，对应字符串
        WARNING_STRING,

        //调试信息：返回给软件的调试信息，出参，对应字符串
        DEBUG_INFO,

        //机器人轴数量，出参，对应整形
        AXIS_NUMBER,

        //机器人序列号,出参,对应字符串
        ROBOT_SERIAL_NUMBER,

        //机器人轴负限位，出参，对应6个浮点数数组
        AXIS_NEG_LIMIT,

        //机器人轴正限位，出参，对应6个浮点数数组
        AXIS_POS_LIMIT,

        //最后一个加载的编程文件,出参,对应Win32 UNICODE字符串（传输时要Base64编码）,用于保存上次加载的工程文件名称;如果编程文件有后缀名，则需要携带后缀名；如果没有，则不需要携带后缀名
        LAST_PROGRAM_FILE,

        //网络连接状态,RC->自己: 1-断开, 2-已连接,4-WIFI有效(已连接时),8-3G数据网络有效(已连接时)
        CONNECT_STATUS,

        //调速等级，操作机器人调速触摸屏时设置，出参，对应整型
        SPEED_JOG_GRADE,

        /// <summary>
        /// JOG_PARAM comes right after SPEED_JOG_GRADE and equals 0x2C. The run continues up to
        /// USER_COORD_PARAM at 0x30.
        /// </summary>
        JOG_PARAM,

        ROBOT_PARAM,

        ROBOT_ROT_PARAM,

        TOOL_COORD_PARAM,

        USER_COORD_PARAM,

        ROBOT_NAME,

        /// <summary>
        /// NEED_SYNC is 0x32, which puts DO_STATES at 0x33 and AO_STATES at 0x34.
        /// </summary>
        NEED_SYNC,

        //数字量输出状态
        DO_STATES,

        //模拟量输出状态
        AO_STATES,

        /// <summary>
        /// IRLINK_CFG_AUTH through ECABINET_TYPE take 0x35 to 0x38.
        /// </summary>
        IRLINK_CFG_AUTH,
        CUR_MOTOR_POS,
        CUR_SYSLOG_IN_MODE,
        ECABINET_TYPE,

        //当前RC与AppServer连接的库卡示教器的数量(包括已经断开，但没有超时的连接)
        CONNECTED_CLIENTS,
        /// <summary>
        /// CONNECTED_SERVERS is 0x3A, one past CONNECTED_CLIENTS.
        /// </summary>
        CONNECTED_SERVERS,

        /// <summary>
        /// SOLUTION_HOME_DIR through MULTI_TASK_CONFIG run from 0x3B to 0x42.
        /// </summary>
        SOLUTION_HOME_DIR,
        GLOBAL_POINTS,
        ROBOT_VERSION_INFO,
        BREAKPOINTS_INFO,
        DEBUG_MODE,
        DEBUG_STATUS,
        MULTI_TASK_PRO_NAMES,
        MULTI_TASK_CONFIG,

        /// <summary>
        /// Explicit 0x44 leaves 0x43 unassigned. FTP_SVR_FILE_LIST and RcMainProgramName follow as
        /// 0x45 and 0x46.
        /// </summary>
        SERVO_IP_TABLE = 0x44,
        FTP_SVR_FILE_LIST,
        RcMainProgramName,

        /// <summary>
        /// Explicit 0x48 skips 0x47. The members from here through LOAD_ID count up to 0x64; for
        /// example, ProjectPaserFlag is 0x5B and SAFE_DOOR_STATE is 0x61.
        /// </summary>
        CnvorParam = 0x48,
        ActiveProjectDir,
        BreakpointFlags,
        RunLineInfo,
        TaskActiveFlags,
        TasksRunInfo,
        /// <summary>
        /// SetAllTasksBackToStartLine, SetTaskBackStartLine and SetTaskStartRunLine are 0x4E, 0x4F
        /// and 0x50.
        /// </summary>
        SetAllTasksBackToStartLine,
        SetTaskBackStartLine,
        SetTaskStartRunLine,
        GetTaskFileList,
        FtpPort,
        ToolCsParamWithIndex,
        UserCsParamWithIndex,

        VisionCommStd,
        WriteAndSaveParamFlag,
        VisionResultErrs,
        WorkpieceLoad,
        PowerDownSaveType,
        FpgaVersion,
        ProjectPaserFlag,

        INIT_STATE,
        FollowCraftCfgFile,
        VarValue,
        IN_MOTION,
        PATH_RECOVER,
        SAFE_DOOR_STATE,

        //以太网连接状态
        CONNECT_DEV_TYPE,

        //急停是否取消
        CANCEL_STEP_MOVE,

        //是否加载搬运件
        LOAD_ID,

        /// <summary>
        /// Explicit 0x66 skips 0x65 after LOAD_ID. ERR_STOP_ID, ROBOT_STRUCT_TYPE and
        /// PROJECT_NEED_RETRANS become 0x67 to 0x69.
        /// </summary>
        MAIN_VERSION = 0x66,
        ERR_STOP_ID,

        //机器人类型
        ROBOT_STRUCT_TYPE,

        PROJECT_NEED_RETRANS,

        /// <summary>
        /// 0x70 restarts the count after the unused range 0x6A to 0x6F. MOTION_PARAM,
        /// BRACK_RELIEVE_STS and WARNING_ID take 0x71 to 0x73.
        /// </summary>
        ROBOT_TESTMODE = 0x70,
        MOTION_PARAM,

        //制动器手动松抱闸
        BRACK_RELIEVE_STS,

        WARNING_ID,

        /// <summary>
        /// BRAKE_STATE_GET and BRAKE_STATE_SET are 0x76 and 0x77. CNVOR_PARA and CNVOR_BELT_POS
        /// follow as 0x78 and 0x79.
        /// </summary>
        BRAKE_STATE_GET = 0x76,
        BRAKE_STATE_SET,
        CNVOR_PARA,
        CNVOR_BELT_POS,

        /// <summary>
        /// 0x80 starts the last block, which runs up to VISION_OTM_MUTEX at 0x88.
        /// </summary>
        CNVOR_MONITOR_PARA = 0x80,
        CLEAR_WORKPIECE_BEYOND_BOUNDARY_NUM,
        CNVOR_CAMERA_PARA,
        CNVOR_OFFSET_TEACH_POINT,
        CNVOR_CALI_RESULT,
        CNVOR_EYE_TO_HAND_POINT,
        ROBOT_PARAM_TYPE,
        HARDWAREVERSION,
        VISION_OTM_MUTEX,
    }



}
