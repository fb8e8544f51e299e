namespace MelraLia;

/// 控制器启动状态
public enum MControllerBootStatus
{
    /// 启动开始
    CONTROLLER_BOOT_STATUS_START = -1,
    /// 安装
    CONTROLLER_BOOT_STATUS_INSTALL = 0x0,
    /// 连接
    CONTROLLER_BOOT_STATUS_CONNECTED = 0x1,
    /// fpga
    CONTROLLER_BOOT_STATUS_FPGAOK = 0x2,
    /// dsp
    CONTROLLER_BOOT_STATUS_DSPOK = 0x3,
    /// ethcat
    CONTROLLER_BOOT_STATUS_ETHCATOK = 0x4,
    /// irlink
    CONTROLLER_BOOT_STATUS_IRLINKOK = 0x5,
    /// vision
    CONTROLLER_BOOT_STATUS_VISIONOK = 0x6,
    /// dsp连接
    CONTROLLER_BOOT_STATUS_DSPCONECTOK = 0x7,
    /// 安装dsp
    CONTROLLER_BOOT_STATUS_DSPINSTALL = 0x8,
    /// ARM基础模块初始化完成
    CONTROLLER_BOOT_STATUS_ARMOK = 0x9,
    /// BootManager初始化完成
    CONTROLLER_BOOT_STATUS_COMPLETE = 0xB,
    /// 初始化异常状态标志
    CONTROLLER_BOOT_STATUS_INIT_ERR = 0xC,
    /// 连接失败
    CONTROLLER_BOOT_STATUS_CONNECT_FAIL = 0x64,
    /// 连接成功
    CONTROLLER_BOOT_STATUS_CONNECT_OK = 0x65
}

/// 控制器连接状态
public enum MControllerConnectionStatus
{
    /// 关闭
    CONTROLLER_CONNECTION_STATUS_CLOSED = 0x0,
    /// 连接中
    CONTROLLER_CONNECTION_STATUS_CONNECTING = 0x1,
    /// 已连接
    CONTROLLER_CONNECTION_STATUS_CONNECTED = 0x2
}

/// 控制器运动状态
public enum MControllerRunStatus
{
    /// 停止
    CONTROLLER_RUN_STATUS_STOP = 0x0,
    /// 启动
    CONTROLLER_RUN_STATUS_START = 0x1,
    /// 前移一步
    CONTROLLER_RUN_STATUS_FORWARD = 0x2,
    /// 后退一步
    CONTROLLER_RUN_STATUS_BACK = 0x3,
    /// 暂停
    CONTROLLER_RUN_STATUS_PAUSE = 0x4
}

/// 坐标系类型
public enum MCoordType
{
    /// <summary>
    /// Flange is -1 and unknown is 0, so tests such as "value &gt; 0" leave both out.
    /// </summary>
    COORD_FLANGLE = -1,
    COORD_UNKNOW = 0,
    COORD_JOINT = 1,
    COORD_BASE = 2,
    COORD_TOOL = 3,
    COORD_WOBJ = 4,
    COORD_WORLD = 5
}

/// 电控柜类型
public enum MElectricControlCabinetType
{
    /// 未知类型
    ELECTRIC_CONTROL_CABINET_TYPE_UNKNOW = 0x0,
    /// 标准的电控柜
    ELECTRIC_CONTROL_CABINET_TYPE_NORMAL = 0x1,
    /// 多驱动器电控柜
    ELECTRIC_CONTROL_CABINET_TYPE_MULTI_PASS = 0x2,
    /// 600系列防爆柜
    ELECTRIC_CONTROL_CABINET_TYPE_J6_20KGV = 0x3,
    /// 一体柜（不包含驱动器再生电阻）
    ELECTRIC_CONTROL_CABINET_TYPE_UNIT = 0x4,
    /// 混合柜(HYBRID)
    ELECTRIC_CONTROL_CABINET_TYPE_HYBRID = 0x5,
    /// 九洲主板
    ELECTRIC_CONTROL_CABINET_TYPE_JIUZHOU = 0x6,
    /// X3A 柜(DB CS)
    ECCT_X3A_DB_CS = 0x7,
}

/// 外部轴设备类型
public enum MExternalAxisDeviceType
{
    ///SV620
    DEVICE_SV620N = 0x0,
    ///SV660K
    DEVICE_SV660N = 0x1,
    ///SV680（因电流不同显示），10开头代表SV680N，10.后的数字代表电流值
    DEVICE_SV680N = 0x2,
    ///SV680，10开头代表SV680LN，10.后的数字代表电流值
    DEVICE_SV680LN = 0x3,
    ///SV660K急停模式
    DEVICE_SV660N_STOP = 0x4
}

/// 外部轴执行动作类型
public enum MExternalAxisMoveType
{
    ROTATE_TO_ROTATE = 0x0,
    ROTATE_TO_LINEAR = 0x1,
    LINEAR_TO_ROTATE = 0x2,
    LINEAR_TO_LINEAR = 0x3,
}

/// 外部轴编号
public enum MExternalAxisNum
{
    /// 无该轴
    Null = 0xFF,
    /// 第一轴
    E1 = 0x0,
    /// 第二轴
    E2 = 0x1,
    /// 第三轴
    E3 = 0x2,
    /// 第四轴
    E4 = 0x3,
    /// 第五轴
    E5 = 0x4,
    /// 第六轴
    E6 = 0x5
}

/// 外部轴伺服控制类型
public enum MExternalAxisServoControlType
{
    ///位置模式
    LOCATION_TYPE = 0x8,
    ///速度模式
    SPEED_TYPE = 0x9,
    ///力矩模式
    TORQUE_TYPE = 0xA
}

/// 外部轴类型
public enum MExternalAxisType
{
    ROTATE_AXIS,
    LINEAR_AXIS
}

/// 独立轴电机转向
public enum MIndAxisMotorRotationType : ushort
{
    /// 未知状态
    MOTOR_ROTATION_TYPE_REVERSE = 0x0,
    /// 正常状态
    MOTOR_ROTATION_TYPE_FORWARD = 0x1
}

/// 独立轴是否支持拷贝示教监试标位
public enum MIndependantAxisSupportFlag
{
    /// 不支持
    NOT_SUPPORT = 0x0,
    /// 支持
    SUPPORT = 0x1
}

/// 负载ID
public enum MLoadID
{
    /// 负载0
    Load0 = 0x0,
    /// 负载1
    Load1 = 0x1,
    /// 负载2
    Load2 = 0x2,
    /// 负载3
    Load3 = 0x3,
    /// 负载4
    Load4 = 0x4,
    /// 负载5
    Load5 = 0x5,
    /// 负载6
    Load6 = 0x6,
    /// 负载7
    Load7 = 0x7,
    /// 负载8
    Load8 = 0x8,
    /// 负载9
    Load9 = 0x9,
    /// 负载10
    Load10 = 0xA,
    /// 负载11
    Load11 = 0xB,
    /// 负载12
    Load12 = 0xC,
    /// 负载13
    Load13 = 0xD,
    /// 负载14
    Load14 = 0xE,
    /// 负载15
    Load15 = 0xF
}

/// 机械单元标定方法
public enum MMechUnitCalibMethod
{
    // 三点法标定模板模型
    THREE_POINT = 0x0,
    // 绕Z轴旋转标定
    THREE_POINT_ROTATE = 0x1,
    // Z固定的局部空间，X未知-已知1条边
    KNOWN_ONE_POINT_ZX = 0x2,
    // Z固定的局部空间，X未知-未知条边
    UNKNOWN_THREE_POINT_ZX = 0x3,
    // 六点演算法标定模板模型
    SIX_POINT = 0x4,
    // 九点演算法标定模板模型
    NINE_POINT = 0x5
}

/// 机械单元运行状态
public enum MMechUnitStatus
{
    /// 正常状态
    MECH_UNIT_STATUS_NORMAL = 0x0,
    /// 活动状态
    MECH_UNIT_STATUS_ACTIVE = 0x1,
    /// 协作状态
    MECH_UNIT_STATUS_COORDINATION = 0x2,
    /// 异常状态
    MECH_UNIT_STATUS_DISABLED = 0x3
}

/// 机械单元示教点标记
public enum MMechUnitTeachingPoint
{
    /// 第一点
    POINT_ONE = 0x0,
    /// 第二点
    POINT_TWO = 0x1,
    /// 第三点
    POINT_THREE = 0x2,
    /// 第四点
    POINT_DATUM = 0x3,
    /// <summary>
    /// These two points have no comments; the values continue from POINT_DATUM at 3.
    /// </summary>
    POINT_Z_POS = 0x4,
    POINT_X_POS = 0x5
}

/// 机械单元类型
public enum MMechUnitType
{
    /// 机器人本体
    MECH_UNIT_ROBOT = 0x0,
    /// X轴滑动变位机
    MECH_UNIT_X_AXIS_TRACK = 0x1,
    /// 单轴旋转变位机
    MECH_UNIT_ROT_DEVICE_1_AXIS = 0x2,
    /// 双轴旋转变位机
    MECH_UNIT_ROT_DEVICE_2_AXIS = 0x3,
    /// XYZ三轴滑动变位机
    MECH_UNIT_XYZ_AXIS_TRACK = 0x4,
    /// XZ双轴滑动变位机
    MECH_UNIT_XZ_AXIS_TRACK = 0x5,
    /// YZ双轴滑动变位机
    MECH_UNIT_YZ_AXIS_TRACK = 0x6,
    /// 独立轴1
    MECH_UNIT_NO_MODEL_1_AXIS = 0x65,
    /// 独立轴2
    MECH_UNIT_NO_MODEL_2_AXIS = 0x66,
    /// 独立轴3
    MECH_UNIT_NO_MODEL_3_AXIS = 0x67,
    /// 轴参考点(非机械单元，不可改名)
    AxisRefPoint = 0xC8
}

/// 回调函数
public delegate void MMsgServerRecv(string content);

/// 位置数据格式
public enum MPosFormat
{
    /// 发那克格式
    FORMAT_JOINT = 0x1,
    /// 基于本体坐标系的位置
    FORMAT_BASE,
    /// 法兰盘处的位置
    FORMAT_FLANGLE,
    /// 基于用户坐标系的位置
    FORMAT_WOBJ,
    /// 基于World坐标系的位置
    FORMAT_WORLD
}

/// 被记录对象(位置或者数据)
///     WORLD-1表示以大地坐标系作为参考坐标系
///		BASE0表示以本体基座坐标系作为参考坐标系
///     OTHER1~OTHER6为其余机械体
public enum MRelativeObject
{
    /// WORLD坐标系
    WORLD = -1,
    /// 基础坐标系
    BASE = 0,
    /// 轴1
    J1 = 1,
    /// 轴2
    J2 = 2,
    /// 轴3
    J3 = 3,
    /// 轴4
    J4 = 4,
    /// 轴5
    J5 = 5,
    /// 轴6
    J6 = 6
}

//设置允许模式切换模式
public enum MRmtIoSubMode : byte
{
    /// <summary>
    /// Declared as byte, so the values must stay within 0 to 255.
    /// </summary>
    AUTO_AND_MANUAL = 0x0,
    ONLYAUTO = 0x1,
    UNKNOWN = 0x2,
    /// <summary>Remote I/O configured as the external control (read while no authority is held).</summary>
    RMTIO_CFG_EXT_CTRL = 0x3
}

public enum MRunLineResetMode : byte
{
    /// <summary>
    /// YES is 0 and NO is 1, the reverse of the usual bool mapping; do not cast a bool straight to
    /// this type.
    /// </summary>
    YES = 0x0,
    NO = 0x1,
    UNKNOWN = 0x2,
    /// <summary>Remote I/O configured as the external control (read while no authority is held).</summary>
    RMTIO_CFG_EXT_CTRL = 0x3
}

/// 工具标定时，机器人夹持工具类型
public enum MRobotHoldToolType
{
    /// <summary>
    /// Values are 0 and 1 and must match MRobotHoldWobjType.ROBOT_HOLD if the two are ever swapped.
    /// </summary>
    EXTERN_TOOL = 0x0,
    ROBOT_HOLD = 0x1
}

/// 工作坐标系标定时，机器人夹持工作坐标类型
public enum MRobotHoldWobjType
{
    FIXED_WOBJ = 0x0,
    ROBOT_HOLD = 0x1
}

/// 机器人安装方式
public enum MRobotInstallType
{
    /// 机器人固定安装
    ROBOT_FIXED = 0x0,
    /// 机器人安装于变位机上
    ROBOT_INSTALL_TO_TRACK = 0x1
}

//机器人安全设置项目
public enum MSafeActivateCombbox
{
    /// <summary>
    /// UNACT is 0 and ACTIVATED is 1, in declaration order; this order sets the stored values.
    /// </summary>
    UNACT,
    ACTIVATED
}

//安全输入输出IO
//安全状态寄存器(见EEP_SAFEIO_DITRIGGER)
public enum MSafeIOCfgItem
{
    //输入IO
    SIOC_NONE = 0x0,
    /// <summary>
    /// The STARTENUM entries share the value of the first real item, so they act as range bounds;
    /// Enum.ToString on that value may return either name.
    /// </summary>
    SIOC_DI_STARTENUM = 0x1,
    SIOC_DI_EMERSTOP = 0x1, //0：急停
    SIOC_DI_SAFEDOOR = 0x2, //1：安全光淋
    SIOC_DI_APOS = 0x3, //2：位置监控SIN/COS解速度
    SIOC_DI_AVEL = 0x4, //3：速度监控差分解速度
    SIOC_DI_CPOS = 0x5, //4：位置安全
    SIOC_DI_CVEL = 0x6, //5：速度安全
    SIOC_DI_SAFELOWSPEED = 0x7, //6：安全低速
    SIOC_DI_TCPORECP = 0x8, //7：轨迹安全
    SIOC_DI_BIT0 = 0x9, //8：安全模值低速
    SIOC_DI_BIT1 = 0xA, //9：通道1
    SIOC_DI_BIT2 = 0xB, //10：通道2
    SIOC_DI_BIT3 = 0xC, //11：通道3
    /// <summary>
    /// The values jump from 0xC to 0x1E, so a loop from STARTENUM must not assume the range is
    /// contiguous.
    /// </summary>
    SIOC_DI_RELAY_STATUES = 0x1E, //30:继电器状态DI安全IO
    SIOC_DI_TP_CTRL_TRIGGER = 0x1F,
    //输出IO安全状态信息
    SIOC_DO_TP_CTRL_EMERG_STOP = 0xC8, //示教器控制器急停信号
    /// <summary>
    /// DO items start at 0xC9 and DO_LASTENUM equals DO_SAFESTATUS, so the inclusive range is 0xC9
    /// to 0xD1, which is 9 items.
    /// </summary>
    SIOC_DO_STARTENUM = 0xC9,
    SIOC_DO_EMERSTOP = 0xC9, //防爆库DO安全IO
    SIOC_DO_STATUS_RUN = 0xCA, //同通用DO
    SIOC_DO_STATUS_STOP = 0xCB, //同通用DO
    SIOC_DO_APOS = 0xCC,
    SIOC_DO_AVEL = 0xCD,
    SIOC_DO_CPOS = 0xCE,
    SIOC_DO_CVEL = 0xCF,
    SIOC_DO_SAFELOWSPEED = 0xD0,
    SIOC_DO_SAFESTATUS = 0xD1,
    SIOC_DO_LASTENUM = 0xD1
}

// 安全参数存储区（起始地址EEP_SAFE_BEGIN = SAFE_SAVE_OFFSET）
public enum MSafeParaEnum
{
    EEP_CRC = 0x0, //CRC检验	2      CRC校验字CRC0
    EEP_PASSWORD = 0x1, //修改密码*	2      CRC校验字CRC1
    EEP_STOPCONF = 0x2, //运动停止方式    3  D0：EEP_SAFEIO_DO地址
    EEP_LOW_SPEED = 0x3, //低速监控	40 D2~D17：单轴安全速度
    EEP_DI = 0x4, //安全输入IO	100
    EEP_DO = 0x5, //安全输出IO	200

    EEP_APOSWAY = 0x6, //调节轴正解/逆解
    EEP_AVELWAY = 0x7, //调节轴差分/SIN&COS
    /// <summary>
    /// APOS_0 to APOS_7 use 0x8 to 0xF, one slot per axis, and AVEL_0 starts right after at 0x10.
    /// </summary>
    EEP_APOS_0 = 0x8, //位置监控	300  轴i位置监控具体：
    EEP_APOS_1 = 0x9,
    EEP_APOS_2 = 0xA,
    EEP_APOS_3 = 0xB,
    EEP_APOS_4 = 0xC,
    EEP_APOS_5 = 0xD,
    EEP_APOS_6 = 0xE,
    EEP_APOS_7 = 0xF,
    /// <summary>
    /// AVEL covers 0x10 to 0x17, the eight slots before EEP_CVELWAY at 0x18.
    /// </summary>
    EEP_AVEL_0 = 0x10, //速度监控	320  轴i速度监控具体：共64

    EEP_CVELWAY = 0x18, //机器人直角坐标速度调速率使能控制
    EEP_CPOSWAY = 0x19, //机器人直角坐标位置调速率使能控制
    EEP_CVEL_0 = 0x1A, //直角坐标速度安全	380  C-VEL守护上限及工具速度CVELowTCP-VEL直角坐标速度安全设置（X / Ymax / Zmax / TCP）

    /// <summary>
    /// Each group from here has 16 slots, for ZONE or TOOL 0 to 15; for example 0x22 plus 16 gives
    /// 0x32, the next group.
    /// </summary>
    EEP_IZONE_STATUS_0 = 0x22, //安全区域激活开关设置ZONE0-ZONE15	386  D0：安全工装区激活开关设置；D1~D15保留
    EEP_ITOOL_STATUS_0 = 0x32, //工具坐标动态补偿开放状态TOOL0-TOOL15	390  同上所示
    EEP_IZONE_PARA_0 = 0x42, //用户坐标安全	394  安全区域（长方体）标定信息设置ZONE0-ZONE15（仅远程IOMODBUS通讯）
    EEP_IZONE_WOBJ_0 = 0x52, //工件坐标保护	426  X Y Z三个参数设置ZONE0-ZONE15（仅远程IOMODBUS通讯）
    EEP_ITOOL_PARA_0 = 0x62, //工具坐标安全	458  按照xyz xbeta ygama zalfa的数据结构存储
    /// <summary>
    /// MTCPTOOL runs from 0x72 to 0x81, 16 slots, and the _F name marks the last one.
    /// </summary>
    EEP_ITOOL_MTCPTOOL_0 = 0x72, //存储活动tool坐标点数
    EEP_ITOOL_MTCPTOOL_F = 0x81, //存储活动tool坐标点数
    EEP_SAFEIO_DITRIGGER = 0x82, //存储IO信号触发方式	490 同以上
    /// <summary>
    /// TOOLPARA_0 to TOOLPARA_15 cover 0x83 to 0x92, and WOBJPARA follows directly at 0x93.
    /// </summary>
    EEP_TOOLPARA_0 = 0x83, //存储tool点的具体100
    EEP_TOOLPARA_15 = 0x92, //存储tool点的具体100
    EEP_WOBJPARA_0 = 0x93, //工件坐标标定信息设置	591 来源工件标定参数
    EEP_WOBJPARA_15 = 0xA2, //工件坐标标定信息设置	591 来源工件标定参数
    EEP_SAFETOOLMODE = 0xA3, //安全工具坐标选择方式	607 0：沿用机器人系统本体工具坐标系1：常规模式2：手动切换模式
    EEP_RELAY_RESPONSE_TIME = 0xA4, //安全继电器响应时间
}

public enum MSafeParaNumEnum
{
    /// <summary>
    /// EEP_DI_NUM and EEP_AXIS_ITEMSNUM share 8, so converting 8 back to a name is ambiguous.
    /// </summary>
    EEP_DO_NUM = 0x5,
    EEP_DI_NUM = 0x8, //根据EEP_DI = 300
    EEP_AXIS_ITEMSNUM = 0x8, //轴数,一共16轴 轴监控数据占用
    /// <summary>
    /// 16 slots, matching the length of each ZONE or TOOL group in MSafeParaEnum.
    /// </summary>
    EEP_IZONE_STATUS_NUM = 0x10 //TOOL_NUM，区域数量，工具数量，保存参数数量
}

//机器人安全设置项目
public enum MSafeStopCatCombbox
{
    /// <summary>
    /// STOPCAT_0 is 0 and STOPCAT_1 is 1, in declaration order.
    /// </summary>
    STOPCAT_0,
    STOPCAT_1
}

//机器人安全设置项目
public enum MSafeToolModeCombbox
{
    /// <summary>
    /// The position in the list gives the stored number 0, 1 or 2 named in these comments.
    /// </summary>
    FollowSystem, //0：沿用机器人系统本体工具坐标，坐标0
    Regular, //1：常规模式
    ManualSwitch //2：手动切换模式
}

//机器人安全设置项目
public enum MSafeTriggerCombbox
{
    /// <summary>
    /// The value is set by position (0, 1, 2); the two-digit codes in the comments are a different
    /// encoding.
    /// </summary>
    NO_TRIGGER, //11沿用系统
    FOREVER, //00未激活该工具坐标
    IO_TRIGGER //01激活该工具坐标
}

//停止方式启用状态位
public enum MStopEnableState : byte
{
    /// <summary>
    /// Declared as byte; the value 2 stands for an unknown state, not a third setting.
    /// </summary>
    DISENABLE = 0x0,
    ENABLE = 0x1,
    STOP_ENABLE_STATE_UNKNOWN = 0x2
}

/// 工具标定方法
public enum MToolCalibMethod
{
    // 绕固定点扰动的方法，标定夹持工具的四个响应偏移
    ROB_HOLD_TOOL_3TCP = 0x0,
    /// <summary>
    /// Entries without comments keep the values shown; the values encode the method and must not be
    /// renumbered.
    /// </summary>
    ROB_HOLD_TOOL_3TCPZX = 0x1,
    // 绕固定点扰动的方法，标定夹持工具的四个响应偏移
    EXTERN_TOOL_1TCP = 0x2,
    EXTERN_TOOL_1TCPZX = 0x3,
    EXTERN_TOOL_3TCP = 0x4,
    EXTERN_TOOL_3TCPZX = 0x5,
    // 绕长桩三点旋转扰动固定点方法
    ROB_HOLD_TOOL_3TCPX = 0x6,
    EXTERN_TOOL_1TCPX = 0x7,
    EXTERN_TOOL_3TCPX = 0x8
}

/// 工具坐标系ID
public enum MToolId
{
    /// 工具坐标系0
    TOOL0 = 0x0,
    /// 工具坐标系1
    TOOL1 = 0x1,
    /// 工具坐标系2
    TOOL2 = 0x2,
    /// 工具坐标系3
    TOOL3 = 0x3,
    /// 工具坐标系4
    TOOL4 = 0x4,
    /// 工具坐标系5
    TOOL5 = 0x5,
    /// 工具坐标系6
    TOOL6 = 0x6,
    /// 工具坐标系7
    TOOL7 = 0x7,
    /// 工具坐标系8
    TOOL8 = 0x8,
    /// 工具坐标系9
    TOOL9 = 0x9,
    /// 工具坐标系10
    TOOL10 = 0xA,
    /// 工具坐标系11
    TOOL11 = 0xB,
    /// 工具坐标系12
    TOOL12 = 0xC,
    /// 工具坐标系13
    TOOL13 = 0xD,
    /// 工具坐标系14
    TOOL14 = 0xE,
    /// 工具坐标系15
    TOOL15 = 0xF
}

/// <summary>
/// FIXED_FALSE is 0 and FIXED_TRUE is 1.
/// </summary>
public enum MUserFrameFixed
{
    FIXED_FALSE = 0x0,
    FIXED_TRUE = 0x1
}

public enum MVisionCalibMode : byte
{
    /// <summary>
    /// Declared as byte; the values 0 to 2 are assigned explicitly.
    /// </summary>
    MAMUAL_CALIB = 0x0,
    SEMI_AUTO_CALIB = 0x1,
    FULL_AUTO_CALIB = 0x2
}

/// 工件坐标系ID
public enum MWobjId
{
    /// 工件坐标系0
    WOBJ0 = 0x0,
    /// 工件坐标系1
    WOBJ1 = 0x1,
    /// 工件坐标系2
    WOBJ2 = 0x2,
    /// 工件坐标系3
    WOBJ3 = 0x3,
    /// 工件坐标系4
    WOBJ4 = 0x4,
    /// 工件坐标系5
    WOBJ5 = 0x5,
    /// 工件坐标系6
    WOBJ6 = 0x6,
    /// 工件坐标系7
    WOBJ7 = 0x7,
    /// 工件坐标系8
    WOBJ8 = 0x8,
    /// 工件坐标系9
    WOBJ9 = 0x9,
    /// 工件坐标系10
    WOBJ10 = 0xA,
    /// 工件坐标系11
    WOBJ11 = 0xB,
    /// 工件坐标系12
    WOBJ12 = 0xC,
    /// 工件坐标系13
    WOBJ13 = 0xD,
    /// 工件坐标系14
    WOBJ14 = 0xE,
    /// 工件坐标系15
    WOBJ15 = 0xF
}

/// 工件坐标系对齐标定方法
public enum MWobjOFrameCalibMethod
{
    /// <summary>
    /// NO_MODIFY is 0 and THREE_POINT is 1, in declaration order.
    /// </summary>
    NO_MODIFY,
    THREE_POINT
}

/// U框架标定方法
public enum MWobjUFrameCalibMethod
{
    /// <summary>
    /// NO_MODIFY is 0, THREE_POINT is 1 and ROTARY is 2, in declaration order.
    /// </summary>
    NO_MODIFY,
    THREE_POINT,
    ROTARY
}

/// 零点丢失反解方法
public enum MZeroPointRepairCalibMethod
{
    /// 三轴+两轴+三轴
    P8_POINT_METHOD,
    /// 六轴+...+六轴+三轴
    P15_POINT_METHOD
}

/// 外部使能开关操作模式
public enum M_CE_MODE_TYPE
{
    /// 手动
    CE_MODE_MANUAL = 0x1,
    /// 自动
    CE_MODE_AUTO = 0x3
}

public enum M_CONNECT_DEV_TYPE
{
    /// <summary>
    /// INIT is 0, and the members after it take 1 and 2 by position.
    /// </summary>
    INIT = 0x0,
    PC_PLATFORM,
    TEACH_PENDANT
}

/// 坐标类型
public enum M_COORD_TYPE
{
    /// <summary>
    /// The unknown value is -1, unlike MCoordType where unknown is 0, so the two types cannot be
    /// converted by casting.
    /// </summary>
    COOR_UNKNOW = -1,
    COORD_JOINT = 1,
    COORD_BASE,
    COORD_TOOL,
    COORD_WOBJ,
    COORD_WORLD
}

/// 控制权
public enum M_CTL_AUTHORITY
{
    /// 示教盒控制
    AUTHORITY_TEACHPAD = 0x0,
    /// PC软件控制
    AUTHORITY_INOROBSHOP = 0x1,
    /// 网络远程控制
    AUTHORITY_RMT_ETHERNET = 0x2,
    /// IO远程控制
    AUTHORITY_RMT_IO = 0x3,
    /// modbus远程控制
    AUTHORITY_RMT_MODBUS = 0x4,
    /// IO远程自动控制
    AUTHORITY_RMT_IO_AUTO = 0x5,
    /// <summary>
    /// 6 marks that no control authority is set.
    /// </summary>
    AUTHORITY_CTL_NULL = 0x6
}

public enum M_ControllerOperationType : ushort
{
    /// 设置保养信息
    CONTROLLER_OPERATION_TYPE_MAINT_SETTING = 0x0,
    /// 设置阈值
    CONTROLLER_OPERATION_TYPE_MAINT_THRESHOLD = 0x1,
    /// 备份阈值
    CONTROLLER_OPERATION_TYPE_MAINT_BACKUP = 0x2
}

public enum M_ControllerType
{
    /// 物理控制器
    CONTROLLER_TYPE_PHYSICAL = 0x0,
    /// 虚拟控制器
    CONTROLLER_TYPE_VIRTUAL = 0x1
}

public enum M_CustomActionExecState : sbyte
{
    /// 等待执行
    CUSTOM_ACTION_EXEC_STATE_WAITING = 0x0,
    /// 执行成功
    CUSTOM_ACTION_EXEC_STATE_SUCCEED = 0x1,
    /// 执行失败
    CUSTOM_ACTION_EXEC_STATE_FAILED = 0x2,
    /// 执行超时
    CUSTOM_ACTION_EXEC_STATE_TIMEOUT = 0x3,
    /// 执行异常
    CUSTOM_ACTION_EXEC_STATE_EXCEPTION = 0x4,
    /// <summary>
    /// 5 marks no execution state; the type is sbyte.
    /// </summary>
    CUSTOM_ACTION_EXEC_STATE_NULL = 0x5
}

public enum M_DirectMoveType
{
    /// <summary>
    /// Values are 0 to 2 by position, in the same order as MMoveType.
    /// </summary>
    Movj,
    Movl,
    Jump
}

public enum M_EBOOT_STATE
{
    /// <summary>
    /// The members after -1 count up from 0 to 9, then jump to 11; 10 is not used.
    /// </summary>
    PROCESS_START = -1,
    /// 0x0
    PROCESS_INSTALL,
    PROCESS_CONNECTED,
    PROCESS_FPGAOK,
    PROCESS_DSPOK,
    PROCESS_ETHCATOK,
    PROCESS_IRLINKOK,
    PROCESS_VISIONOK,
    PROCESS_DSPCONECTOK,
    PROCESS_DSPINSTALL,
    PROCESS_ARMOK,
    BOOT_COMPLETE = 11,
    BOOT_INIT_ERR,
    /// <summary>
    /// The explicit 13 matches the value that BOOT_INIT_ERR would lead to anyway, since it follows
    /// 12.
    /// </summary>
    SERVO_PARAM_UPDATE = 13,
    /// <summary>
    /// Connection results sit at 100 and 101, apart from the boot steps.
    /// </summary>
    CONNECT_FAIL = 100,
    CONNECT_OK = 101
}

public enum M_ECAT_VER
{
    /// 未知
    VER_UNKNOW = 0x0,
    /// 发布版本
    VER_RELEASE = 0x1,
    /// 调试版本
    VER_DEBUG = 0x2,
    /// 个人构建版本
    VER_TEST = 0x3
}

public enum M_EIR_IO_TYPE : ushort
{
    /// 未知类型
    IR_UNKNOWN_IO = 0x0,
    /// 数字输出
    IR_IO_DO = 0x1,
    /// 数字输入
    IR_IO_DI = 0x2,
    /// 模拟输出
    IR_IO_DAC = 0x3,
    /// 模拟输入
    IR_IO_ADC = 0x4,
    /// 编码器
    IR_IO_ENC = 0x5,
    /// 32位DO
    IR_IO_32DO = 0x8,
    /// 32位DI
    IR_IO_32DI = 0x9,
    /// 4通道模拟输入
    IR_IO_4AD = 0xA
}

public enum M_ESignalType
{
    /// <summary>
    /// UpEdge is 0 and DownEdge is 1.
    /// </summary>
    UpEdge = 0x0,
    DownEdge
}

public enum M_ETHCAT_PROP_SHOWSTRATEGY
{
    /// <summary>
    /// NOPE is -1, so PART is 0 and WHOLE is 1.
    /// </summary>
    NOPE = -1,
    PART,
    WHOLE
}

public enum M_EUSER_MODE
{
    /// 未知模式
    USER_UNKNOW = -1,
    /// 客户模式
    USER_CUSTOMER = 0x1,
    /// 编辑模式
    USER_EDIT = 0x2,
    /// 管理模式
    USER_MANAGE = 0x3,
    /// 出厂模式
    USER_FACTORY = 0x4
}

/// 强制离合器状态
public enum M_E_FORCESTATE
{
    /// 强制离合器状态未知
    FORCE_UNKNOW = -1,
    /// 强制离合器强制抱闸
    FORCE_L = 0x1,
    /// 强制离合器强制松闸
    FORCE_H = 0x2,
    /// 解除对强制离合器的控制
    NO_FORCE = 0x3
}

public enum M_FTP_IO_TYPE
{
    /// <summary>
    /// Starts at 1, so FTP_PUT is 2 and FTP_DEL is 3; 0 is not a valid operation.
    /// </summary>
    FTP_GET = 0x1,
    FTP_PUT,
    FTP_DEL
}

public enum M_IO_CTRL_STATE
{
    /// <summary>
    /// The first three take 0 to 2 by position, and IO_DEFAULT_VOID is -1.
    /// </summary>
    IO_RC_ACTIVE,
    IO_RC_STATIC_CFG,
    IO_PLC_ACTIVE,
    IO_DEFAULT_VOID = -1
}

// M_IO_MOD_TYPE: the copy built is the one in M_EvbefenRobDataDef.cs.

public enum M_IR_CTRL_SET
{
    /// <summary>
    /// IR_RC_ACTIVE is 0 and IR_PLC_ACTIVE is 1.
    /// </summary>
    IR_RC_ACTIVE = 0x0,
    IR_PLC_ACTIVE
}

public enum M_IR_VER
{
    /// 未知
    IR_VER_UNKNOW = 0x0,
    /// 发布版本
    IR_VER_RELEASE = 0x1,
    /// 调试版本
    IR_VER_DEBUG = 0x2,
    /// 个人构建版本
    IR_VER_TEST = 0x3
}

/// 辨识功能类型
public enum M_IdentifyFunctionType
{
    /// 工具辨识
    TOOL_IDENTIFY,
    /// 负载辨识
    LOAD_IDENTIFY,
    /// 无辨识功能
    IDENTIFY_NONE,
    /// 二次编码器辨识
    IDENTIFY_SECOND_ENCODER
}

/// 语言包检测结果枚举
public enum M_LanguagePackageValidResult
{
    /// <summary>
    /// 0 means success; every other value is a failure or a version mismatch.
    /// </summary>
    LANGUAGE_PACKAGE_VALID_SUCCESS = 0x0,
    /// 文件读取失败
    LANGUAGE_PACKAGE_VALID_FILE_ERROR = 0x1,
    /// 校验失败
    LANGUAGE_PACKAGE_VALID_CONT_ERROR = 0x2,
    /// 版本比当前使用的版本高
    LANGUAGE_PACKAGE_VALID_VERSION_HIGH = 0x3,
    /// 版本比当前使用的版本低
    LANGUAGE_PACKAGE_VALID_VERSION_LOW = 0x4,
    /// 版本比当前使用的版本相同
    LANGUAGE_PACKAGE_VALID_VERSION_UNKNOWN = 0x5,
    /// 验签失败
    LANGUAGE_PACKAGE_VALID_SIGN_FAILURE = 0x6,
    /// 文件写入失败
    LANGUAGE_PACKAGE_WRITE_SIGN_FAILURE = 0x7
}

/// 操作模式
public enum M_MODE_TYPE
{
    /// 未知模式
    MODE_UNKNOW = -1,
    /// 操作模式
    MODE_TEACH = 0x1,
    /// <summary>
    /// The teach modes are 1 to 6, and MODE_TYPE_BUTT becomes 7 as an end marker for range checks.
    /// </summary>
    MODE_REAPPEAR = 0x2,
    MODE_TEACH_CHECK = 0x3,
    MODE_FOUR = 0x4,
    MODE_TEACH_RUN = 0x5,
    MODE_HOMING = 0x6,
    MODE_TYPE_BUTT
}

public enum M_MaintenanceModule : sbyte
{
    /// 编码器电池使用时间 71
    ENCODER_BATTERY_USETIME,
    /// 丝杆注油使用时间 72
    SCREW_GREASE_USETIME,
    /// 丝杆耗损使用次数 73
    SCREW_DEPLETION,
    /// 同步带使用时间 49
    SYNC_BELT_USETIME,
    /// 减速机注油使用时间 72
    REDUCER_GREASE_USETIME,
    /// 平衡气缸冲程 87
    BALANCE_CYLINDER_SPRINT
}

public enum M_MotionType
{
    /// 直接运动
    MOTION_TYPE_POSITION = 0x1,
    /// <summary>
    /// Follows POSITION, so its value is 2.
    /// </summary>
    MOTION_TYPE_JOINT,
    /// 归零运动
    MOTION_TYPE_ZERO,
    /// 校准运动
    MOTION_TYPE_ALIGN,
    /// 视觉运动
    MOTION_TYPE_VISION
}

public enum M_MoveStatus : sbyte
{
    /// <summary>
    /// POSERR is -2 and SYSERR is -1; after MOVING at 1 the others count up, so TIMEOUT is 5, past
    /// MAX_DIRMOV_STS at 4.
    /// </summary>
    DIRMOVSTS_POSERR = -2,
    DIRMOVSTS_SYSERR,
    DIRMOVSTS_MOVING = 0x1,
    DIRMOVSTS_FINISH,
    DIRMOVSTS_BREAK,
    DIRMOVSTS_MAX_DIRMOV_STS,
    DIRMOVSTS_TIMEOUT
}

public enum M_MoveStepGrade
{
    /// 不设置
    MOVE_STEP_GRADE_NONE = 0x0,
    /// 1级步进
    MOVE_STEP_GRADE_G1 = 0x1,
    /// 2级步进
    MOVE_STEP_GRADE_G2 = 0x2,
    /// 3级步进
    MOVE_STEP_GRADE_G3 = 0x3,
    /// 自动步进
    MOVE_STEP_GRADE_U = 0x4
}

public enum M_PRESS_STATE
{
    /// <summary>
    /// Pressed is 1 and released is 0.
    /// </summary>
    BTN_DOWN = 0x1,
    BTN_UP = 0x0
}
