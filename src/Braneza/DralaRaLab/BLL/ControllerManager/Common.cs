using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public enum CalibrationWay
    {
        Manual = 0,
        SemiAuto = 1,
        Auto = 2
    }

    /// <summary>
    /// 定义相机视野方向，和内部其他功能的区别编号
    /// </summary>
    public enum CameraStyle
    {
        None = 0,
        CamerastyleFixdown = 1,
        CamerastyleFixup = 2,
        CamerastyleMovj2 = 3,
        CamerastyleMovj4 = 4,
        CamerastyleMovj5 = 5,
        CamerastyleMovj6 = 6,
        CamerastyleButt = 7,
        // The multi-camera styles (two or three cameras, with or without glue safety) that the
        // base-point page tells apart; no install way above matches them.
        Cameras2 = 8,
        Cameras2GlueSafty = 9,
        Cameras3 = 10,
        Cameras3GlueSafty = 11
    }

    /// <summary>
    /// 控制器连接状态
    /// </summary>
    public enum ConnectionStausEnum
    {
        CLOSED = 0,  // SDK连接关闭
        CONNECTTING = 1, // SDK连接中
        CONNECTED = 2, // SDK连接已经建立
    }

    /// <summary>
    /// 标签类型
    /// </summary>
    public enum ELabelType 
    {
        Null,              // 无定义
        DinBit,            // $DIN_BIT
        DoutBit,           // $DOUT_BIT
        DinByte,           // $DIN_BYTE
        DoutByte,          // $DOUT_BYTE
        DinWord,           // $DIN_WORD
        DoutWord,          // $DOUT_WORD
        Ad,                // $AD        
        Da,                // $DA        
        BVar,              // 用户变量布尔值
        RVar,              // 用户变量实数值
        DVar,              // 用户变量整数值
    }

    /// <summary>
    /// The numeric values are part of the stored and exchanged format, so existing numbers must not
    /// change.
    /// </summary>
    public enum EToolCsCalibMethod //工具坐标系标定方法枚举
    {
        Direct = 0,         // 直接
        ThreePointTcp = 1,  // 三点法TCP
        FivePointTcp = 2,   // 五点法TCP
        ThreePointTcpZx = 3,   // 3点TCP姿态
        FivePointTcpZx = 4, // 5点TCP姿态
    }

    public enum EUserCsCalibMethod //用户坐标系标定方法枚举
    {
        Direct = 0,             // 直接示教
        ThreePoint = 1,// 三点法
        RotationMethod = 2,     // 旋转法
    }

    /// <summary>
    /// 现场总线IN_BIT类型
    /// </summary>
    public enum FieldBusFunc_InBit
    {
        /// <summary>
        /// Bit offsets within the fieldbus input area; gaps are filled with Reserve entries so that
        /// later offsets stay fixed.
        /// </summary>
        PrgStart = 0,       // 开始运行（上升沿有效）
        PrgStop = 1,        // 停止运行（上升沿有效）
        PrgReset = 2,       // 程序复位（上升沿有效）
        McEnable = 3,       // 伺服使能
        McEmergeStop = 4,   // 紧急停止
        McAlarmClear = 5,   // 清错
        VelIncr = 6,        // 速度调大
        VelDecr = 7,        // 速度调小
        Homing = 8,         // 归零
        ToTeachOrReplayMode = 9, // 切换到示教/再现模式
        StartStaticTask = 10, // 启动常驻任务
        CurOpPosType = 11,  // 切换当前点位的操作类型，（无效点/目标点）
        DynBrakeSwitch = 12, // 动态抱闸（置位时所有轴刹车）
        ExSignalTriggerColli = 13, // 外部信号触发碰撞检测（置位时立即触发系统报警）
        Zero = 14,          // 位置位
        Reserve5 = 15,      

        /// <summary>
        /// Each jog block starts on a multiple of 8: positive jog at 16, negative jog at 24.
        /// </summary>
        J1XPosMov = 16,         // J1正向
        J2YPosMov = 17,         // J2正向
        J3ZPosMov = 18,         // J3正向
        J4APosMov = 19,         // J4正向
        J5PosMov = 20,         // J5正向
        J6PosMov = 21,          // J6正向
        Reserve6 = 22,
        Reserve7 = 23,

        J1XNegMov = 24,         // J1负向
        J2YNegMov = 25,         // J2负向
        J3ZNegMov = 26,         // J3负向
        J4ANegMov = 27,         // J4负向
        J5NegMov = 28,          // J5负向
        J6NegMov = 29,          // J6负向
        Reserve8 = 30,      
        Reserve9 = 31,      

        WrCurPosToP = 32,       // 写当前位置到当前示教点（位于15-18字节的低16位）
        ReserveA1 = 33,      
        MoveToCurP = 34,         // 移动到当前示教点（位于15-18字节的低16位）
        DigIOOutSet0 = 35,      // DO0置位
        DigIOOutSet1 = 36,      // DO1置位
        DigIOOutSet2 = 37,      // DO2置位
        DigIOOutSet3 = 38,      // DO3置位
        DigIOOutSet4 = 39,      // DO4置位
        DigIOOutSet5 = 40,      // DO5置位
        DigIOOutSet6 = 41,      // DO6置位
        DigIOOutSet7 = 42,      // DO7置位
        DigIOOutSet8 = 43,      // DO8置位
        DigIOOutSet9 = 44,      // DO9置位
        DigIOOutSet10 = 45,     // DO10置位
        DigIOOutSet11 = 46,     // DO11置位
        DigIOOutSet12 = 47,     // DO12置位
        DigIOOutSet13 = 48,     // DO13置位
        DigIOOutSet14 = 49,     // DO14置位
        DigIOOutSet15 = 50,     // DO15置位
    }

    /// <summary>
    /// 现场总线IN_WORD类型
    /// </summary>
    public enum FieldBusFunc_InWord
    {
        /// <summary>
        /// Word addresses; the remote command parameters take 0x2000 to 0x203C, which is 61 words.
        /// </summary>
        RmtCtrlCmd = 0x2000,                // 允许RC指令的输入
        RmtCtrlInputPara1 = RmtCtrlCmd + 1, // RC指令输入参数1
        RmtCtrlInputPara2 = RmtCtrlCmd + 2, // RC指令输入参数2
        RmtCtrlInputPara3 = RmtCtrlCmd + 3, // RC指令输入参数3
        RmtCtrlInputPara4 = RmtCtrlCmd + 4, // RC指令输入参数4
        RmtCtrlInputPara5 = RmtCtrlCmd + 5, // RC指令输入参数5
        RmtCtrlInputPara6 = RmtCtrlCmd + 6, // RC指令输入参数6
        RmtCtrlInputPara7 = RmtCtrlCmd + 7, // RC指令输入参数7
        RmtCtrlInputPara8 = RmtCtrlCmd + 8, // RC指令输入参数8
        RmtCtrlInputPara9 = RmtCtrlCmd + 9, // RC指令输入参数9
        RmtCtrlInputPara10 = RmtCtrlCmd + 10, // RC指令输入参数10
        RmtCtrlInputPara11 = RmtCtrlCmd + 11, // RC指令输入参数11
        RmtCtrlInputPara12 = RmtCtrlCmd + 12, // RC指令输入参数12
        RmtCtrlInputPara13 = RmtCtrlCmd + 13, // RC指令输入参数13
        RmtCtrlInputPara14 = RmtCtrlCmd + 14, // RC指令输入参数14
        RmtCtrlInputPara15 = RmtCtrlCmd + 15, // RC指令输入参数15
        RmtCtrlInputPara16 = RmtCtrlCmd + 16, // RC指令输入参数16
        RmtCtrlInputPara17 = RmtCtrlCmd + 17, // RC指令输入参数17
        RmtCtrlInputPara18 = RmtCtrlCmd + 18, // RC指令输入参数18
        RmtCtrlInputPara19 = RmtCtrlCmd + 19, // RC指令输入参数19
        RmtCtrlInputPara20 = RmtCtrlCmd + 20, // RC指令输入参数20
        RmtCtrlInputPara21 = RmtCtrlCmd + 21, // RC指令输入参数21
        RmtCtrlInputPara22 = RmtCtrlCmd + 22, // RC指令输入参数22
        RmtCtrlInputPara23 = RmtCtrlCmd + 23, // RC指令输入参数23
        RmtCtrlInputPara24 = RmtCtrlCmd + 24, // RC指令输入参数24
        RmtCtrlInputPara25 = RmtCtrlCmd + 25, // RC指令输入参数25
        RmtCtrlInputPara26 = RmtCtrlCmd + 26, // RC指令输入参数26
        RmtCtrlInputPara27 = RmtCtrlCmd + 27, // RC指令输入参数27
        RmtCtrlInputPara28 = RmtCtrlCmd + 28, // RC指令输入参数28
        RmtCtrlInputPara29 = RmtCtrlCmd + 29, // RC指令输入参数29
        RmtCtrlInputPara30 = RmtCtrlCmd + 30, // RC指令输入参数30
        RmtCtrlInputPara31 = RmtCtrlCmd + 31, // RC指令输入参数31
        RmtCtrlInputPara32 = RmtCtrlCmd + 32, // RC指令输入参数32
        RmtCtrlInputPara33 = RmtCtrlCmd + 33, // RC指令输入参数33
        RmtCtrlInputPara34 = RmtCtrlCmd + 34, // RC指令输入参数34
        RmtCtrlInputPara35 = RmtCtrlCmd + 35, // RC指令输入参数35
        RmtCtrlInputPara36 = RmtCtrlCmd + 36, // RC指令输入参数36
        RmtCtrlInputPara37 = RmtCtrlCmd + 37, // RC指令输入参数37
        RmtCtrlInputPara38 = RmtCtrlCmd + 38, // RC指令输入参数38
        RmtCtrlInputPara39 = RmtCtrlCmd + 39, // RC指令输入参数39
        RmtCtrlInputPara40 = RmtCtrlCmd + 40, // RC指令输入参数40
        RmtCtrlInputPara41 = RmtCtrlCmd + 41, // RC指令输入参数41
        RmtCtrlInputPara42 = RmtCtrlCmd + 42, // RC指令输入参数42
        RmtCtrlInputPara43 = RmtCtrlCmd + 43, // RC指令输入参数43
        RmtCtrlInputPara44 = RmtCtrlCmd + 44, // RC指令输入参数44
        RmtCtrlInputPara45 = RmtCtrlCmd + 45, // RC指令输入参数45
        RmtCtrlInputPara46 = RmtCtrlCmd + 46, // RC指令输入参数46
        RmtCtrlInputPara47 = RmtCtrlCmd + 47, // RC指令输入参数47
        RmtCtrlInputPara48 = RmtCtrlCmd + 48, // RC指令输入参数48
        RmtCtrlInputPara49 = RmtCtrlCmd + 49, // RC指令输入参数49
        RmtCtrlInputPara50 = RmtCtrlCmd + 50, // RC指令输入参数50
        RmtCtrlInputPara51 = RmtCtrlCmd + 51, // RC指令输入参数51
        RmtCtrlInputPara52 = RmtCtrlCmd + 52, // RC指令输入参数52
        RmtCtrlInputPara53 = RmtCtrlCmd + 53, // RC指令输入参数53
        RmtCtrlInputPara54 = RmtCtrlCmd + 54, // RC指令输入参数54
        RmtCtrlInputPara55 = RmtCtrlCmd + 55, // RC指令输入参数55
        RmtCtrlInputPara56 = RmtCtrlCmd + 56, // RC指令输入参数56
        RmtCtrlInputPara57 = RmtCtrlCmd + 57, // RC指令输入参数57
        RmtCtrlInputPara58 = RmtCtrlCmd + 58, // RC指令输入参数58
        RmtCtrlInputPara59 = RmtCtrlCmd + 59, // RC指令输入参数59
        RmtCtrlInputPara60 = RmtCtrlCmd + 60, // RC指令输入参数60

        /// <summary>
        /// 0x2040 + 11 = 0x204B, so the ERC command and its two parameters take 0x204B to 0x204D.
        /// </summary>
        ErcCommand = 0x2040 + 11, // ERC 指令
        ErcInParam1 = ErcCommand + 1, 
        ErcInParam2 = ErcCommand + 2,

        AutoProgramSwitch = 0x205E,    // 切换自动程序开关
        /// <summary>
        /// The numeric suffix matches the decimal address: 0x205F = 8287.
        /// </summary>
        Unused_8287 = 0x205F,          // 预留
        ChangePointFile = 0x2060,      // PointFile切换：1：切换1#PointFile,  2：切换2#PointFile

        Unused_8289 = 0x2061,          // 预留

        AutoProgramAuth = 0x2062,      // 自动程序权限请求

        InputPrjCut = 0x2063,       // 实际工程号

        LoadNoSet = 0x2064,          //力矩传感器号 

        SeelectCoord = 0x2065,       //设置当前使用坐标系

        ToolNOSet = 0x2066,          //设定当前工具号

        WobjNOSet = 0x2067,          //设定当前工件号

        SetVel = 0x2068,             //设定当前速度（单次示教和自动模式）

        DirMovModeSet = 0x2069,      //切点示教控制（单次示教模式）

        /// <summary>
        /// Each 32-bit value is split across two words, low half first.
        /// </summary>
        JumLH_Low = 0x206A,          // 设置跳步任务号低16位（0~65535）      
        JumLH_High = 0x206B,         // 设置跳步任务号高16位（0~65535）      
        JumMH_Low = 0x206C,          // 设置跳步点位号低16位（0~65535）      
        JumMH_High = 0x206D,         // 设置跳步点位号高16位（0~65535）      
        JumRH_Low = 0x206E,          // 设置跳步工程号低16位（0~65535）      
        JumRH_High = 0x206F,         // 设置跳步工程号高16位（0~65535）      

        CurPIndex = 0x2070,         // 当前点位索引  9.20更新地址：8304
        ReserveB1 = 0x2071,
        ReserveB2 = 0x2072,
    }

    /// <summary>
    /// 现场总线OUT_BIT类型
    /// </summary>
    public enum FieldBusFunc_OutBit
    {
        /// <summary>
        /// Output bits start at 0x8000, separate from the input bit numbering.
        /// </summary>
        PrgRunStat = 0x8000,        // 程序运行状态
        PrgStopStat = 0x8001,       // 程序停止状态
        PrgResetStat = 0x8002,      // 程序复位状态
        EnableStat = 0x8003,        // 伺服使能状态
        EmergeStat = 0x8004,        // 紧急停机状态
        SysErrStat = 0x8005,        // 系统报警状态
        SysWarnStat = 0x8006,       // 系统告警状态
        ServoErrStat = 0x8007,      // 伺服驱动器报警
        ServoWarnStat = 0x8008,     // 伺服驱动器告警
        SafeDoorWarnStat = 0x8009,  // 安全围栏门告警
        SysInitialStat = 0x800A,    // 系统初始化状态
        InMotionStat = 0x800B,      // 轴未在位状态
        InPlaceStat = 0x800C,       // 轴在位状态
        HeartBeatStat = 0x800D,     // 控制器心跳状态
        DynBrakeSwitch = 0x800E,    // 动态抱闸开关状态
        PWriteSuccessStat = 0x800F, // 写点成功反馈

        DigIOStsIn0 = 0x8010,       //数字输入0卡反馈输入口0状态
        DigIOStsIn1 = 0x8011,       //数字输入0卡反馈输入口1状态
        DigIOStsIn2 = 0x8012,       //数字输入0卡反馈输入口2状态
        DigIOStsIn3 = 0x8013,       //数字输入0卡反馈输入口3状态
        DigIOStsIn4 = 0x8014,       //数字输入0卡反馈输入口4状态
        DigIOStsIn5 = 0x8015,       //数字输入0卡反馈输入口5状态
        DigIOStsIn6 = 0x8016,       //数字输入0卡反馈输入口6状态
        DigIOStsIn7 = 0x8017,       //数字输入0卡反馈输入口7状态
        DigIOStsIn8 = 0x8018,       //数字输入0卡反馈输入口8状态
        DigIOStsIn9 = 0x8019,       //数字输入0卡反馈输入口9状态
        DigIOStsIn10 = 0X801A,      //数字输入0卡反馈输入口10状态
        DigIOStsIn11 = 0X801B,      //数字输入0卡反馈输入口11状态
        DigIOStsIn12 = 0X801C,      //数字输入0卡反馈输入口12状态
        DigIOStsIn13 = 0X801D,      //数字输入0卡反馈输入口13状态
        DigIOStsIn14 = 0x801E,      //数字输入0卡反馈输入口14状态
        DigIOStsIn15 = 0X801F,      //数字输入0卡反馈输入口15状态

        DigIOStsOut0 = 0X8020,      //数字输入0卡反馈输出口0状态
        DigIOStsOut1 = 0X8021,      //数字输入0卡反馈输出口1状态
        DigIOStsOut2 = 0X8022,      //数字输入0卡反馈输出口2状态
        DigIOStsOut3 = 0X8023,      //数字输入0卡反馈输出口3状态
        DigIOStsOut4 = 0X8024,      //数字输入0卡反馈输出口4状态
        DigIOStsOut5 = 0X8025,      //数字输入0卡反馈输出口5状态
        DigIOStsOut6 = 0X8026,      //数字输入0卡反馈输出口6状态
        DigIOStsOut7 = 0X8027,      //数字输入0卡反馈输出口7状态
        DigIOStsOut8 = 0X8028,      //数字输入0卡反馈输出口8状态
        DigIOStsOut9 = 0X8029,      //数字输入0卡反馈输出口9状态
        DigIOStsOut10 = 0X802A,     //数字输入0卡反馈输出口10状态
        DigIOStsOut11 = 0X802B,     //数字输入0卡反馈输出口11状态
        DigIOStsOut12 = 0X802C,     //数字输入0卡反馈输出口12状态
        DigIOStsOut13 = 0X802D,     //数字输入0卡反馈输出口13状态
        DigIOStsOut14 = 0X802E,     //数字输入0卡反馈输出口14状态
        DigIOStsOut15 = 0X802F,     //数字输入0卡反馈输出口15状态

        CurOpPosType = 0x8030,      // 当前点位类型，（目标点/无效点）
    }

    /// <summary>
    /// 现场总线OUT_WORD类型
    /// </summary>
    public enum FieldBusFunc_OutWord
    {
        /// <summary>
        /// Output words mirror the input layout at 0xA000, with the ERC block at 0xA04B.
        /// </summary>
        RmtCtrlStat = 0xA000,                 // RC指令输出的状态
        RmtCtrlOuputPara1 = RmtCtrlStat + 1,  // RC指令输出参数1
        RmtCtrlOuputPara2 = RmtCtrlStat + 2,  // RC指令输出参数2
        RmtCtrlOuputPara3 = RmtCtrlStat + 3,  // RC指令输出参数3
        RmtCtrlOuputPara4 = RmtCtrlStat + 4,  // RC指令输出参数4
        RmtCtrlOuputPara5 = RmtCtrlStat + 5,  // RC指令输出参数5
        RmtCtrlOuputPara6 = RmtCtrlStat + 6,  // RC指令输出参数6
        RmtCtrlOuputPara7 = RmtCtrlStat + 7,  // RC指令输出参数7
        RmtCtrlOuputPara8 = RmtCtrlStat + 8,  // RC指令输出参数8
        RmtCtrlOuputPara9 = RmtCtrlStat + 9,  // RC指令输出参数9
        RmtCtrlOuputPara10 = RmtCtrlStat + 10, // RC指令输出参数10
        RmtCtrlOuputPara11 = RmtCtrlStat + 11, // RC指令输出参数11
        RmtCtrlOuputPara12 = RmtCtrlStat + 12, // RC指令输出参数12
        RmtCtrlOuputPara13 = RmtCtrlStat + 13, // RC指令输出参数13
        RmtCtrlOuputPara14 = RmtCtrlStat + 14, // RC指令输出参数14
        RmtCtrlOuputPara15 = RmtCtrlStat + 15, // RC指令输出参数15
        RmtCtrlOuputPara16 = RmtCtrlStat + 16, // RC指令输出参数16
        RmtCtrlOuputPara17 = RmtCtrlStat + 17, // RC指令输出参数17
        RmtCtrlOuputPara18 = RmtCtrlStat + 18, // RC指令输出参数18
        RmtCtrlOuputPara19 = RmtCtrlStat + 19, // RC指令输出参数19
        RmtCtrlOuputPara20 = RmtCtrlStat + 20, // RC指令输出参数20
        RmtCtrlOuputPara21 = RmtCtrlStat + 21, // RC指令输出参数21
        RmtCtrlOuputPara22 = RmtCtrlStat + 22, // RC指令输出参数22
        RmtCtrlOuputPara23 = RmtCtrlStat + 23, // RC指令输出参数23
        RmtCtrlOuputPara24 = RmtCtrlStat + 24, // RC指令输出参数24
        RmtCtrlOuputPara25 = RmtCtrlStat + 25, // RC指令输出参数25
        RmtCtrlOuputPara26 = RmtCtrlStat + 26, // RC指令输出参数26
        RmtCtrlOuputPara27 = RmtCtrlStat + 27, // RC指令输出参数27
        RmtCtrlOuputPara28 = RmtCtrlStat + 28, // RC指令输出参数28
        RmtCtrlOuputPara29 = RmtCtrlStat + 29, // RC指令输出参数29
        RmtCtrlOuputPara30 = RmtCtrlStat + 30, // RC指令输出参数30
        RmtCtrlOuputPara31 = RmtCtrlStat + 31, // RC指令输出参数31
        RmtCtrlOuputPara32 = RmtCtrlStat + 32, // RC指令输出参数32
        RmtCtrlOuputPara33 = RmtCtrlStat + 33, // RC指令输出参数33
        RmtCtrlOuputPara34 = RmtCtrlStat + 34, // RC指令输出参数34
        RmtCtrlOuputPara35 = RmtCtrlStat + 35, // RC指令输出参数35
        RmtCtrlOuputPara36 = RmtCtrlStat + 36, // RC指令输出参数36
        RmtCtrlOuputPara37 = RmtCtrlStat + 37, // RC指令输出参数37
        RmtCtrlOuputPara38 = RmtCtrlStat + 38, // RC指令输出参数38
        RmtCtrlOuputPara39 = RmtCtrlStat + 39, // RC指令输出参数39
        RmtCtrlOuputPara40 = RmtCtrlStat + 40, // RC指令输出参数40
        RmtCtrlOuputPara41 = RmtCtrlStat + 41, // RC指令输出参数41
        RmtCtrlOuputPara42 = RmtCtrlStat + 42, // RC指令输出参数42
        RmtCtrlOuputPara43 = RmtCtrlStat + 43, // RC指令输出参数43
        RmtCtrlOuputPara44 = RmtCtrlStat + 44, // RC指令输出参数44
        RmtCtrlOuputPara45 = RmtCtrlStat + 45, // RC指令输出参数45
        RmtCtrlOuputPara46 = RmtCtrlStat + 46, // RC指令输出参数46
        RmtCtrlOuputPara47 = RmtCtrlStat + 47, // RC指令输出参数47
        RmtCtrlOuputPara48 = RmtCtrlStat + 48, // RC指令输出参数48
        RmtCtrlOuputPara49 = RmtCtrlStat + 49, // RC指令输出参数49
        RmtCtrlOuputPara50 = RmtCtrlStat + 50, // RC指令输出参数50
        RmtCtrlOuputPara51 = RmtCtrlStat + 51, // RC指令输出参数51
        RmtCtrlOuputPara52 = RmtCtrlStat + 52, // RC指令输出参数52
        RmtCtrlOuputPara53 = RmtCtrlStat + 53, // RC指令输出参数53
        RmtCtrlOuputPara54 = RmtCtrlStat + 54, // RC指令输出参数54
        RmtCtrlOuputPara55 = RmtCtrlStat + 55, // RC指令输出参数55
        RmtCtrlOuputPara56 = RmtCtrlStat + 56, // RC指令输出参数56
        RmtCtrlOuputPara57 = RmtCtrlStat + 57, // RC指令输出参数57
        RmtCtrlOuputPara58 = RmtCtrlStat + 58, // RC指令输出参数58
        RmtCtrlOuputPara59 = RmtCtrlStat + 59, // RC指令输出参数59
        RmtCtrlOuputPara60 = RmtCtrlStat + 60, // RC指令输出参数60

        ErcStatus = 0xA040 + 11, // ERC 状态
        ErcOutParam1 = ErcStatus + 1, // ERC 输出参数1
        ErcOutParam2 = ErcStatus + 2, // ERC 输出参数2

        AutoProgramSwitch = 0xA040 + 14, // 自动程序开关状态
        AutoProgramAuth = AutoProgramSwitch + 1, // 自动程序权限

        /// <summary>
        /// 0xA040 + 16 = 0xA050; the six axes take 12 words, 0xA050 to 0xA05B.
        /// </summary>
        PositionJ1X_Low = 0xA040 + 16, // 位置反馈，J1（X轴）-低16位
        PositionJ1X_High = PositionJ1X_Low + 1, // 位置反馈，J1（X轴）-高16位
        PositionJ2Y_Low = PositionJ1X_High + 1, // 位置反馈，J2（Y轴）-低16位
        PositionJ2Y_High = PositionJ2Y_Low + 1, // 位置反馈，J2（Y轴）-高16位
        PositionJ3Z_Low = PositionJ2Y_High + 1, // 位置反馈，J3（Z轴）-低16位
        PositionJ3Z_High = PositionJ3Z_Low + 1, // 位置反馈，J3（Z轴）-高16位
        PositionJ4A_Low = PositionJ3Z_High + 1, // 位置反馈，J4（A轴）-低16位
        PositionJ4A_High = PositionJ4A_Low + 1, // 位置反馈，J4（A轴）-高16位
        PositionJ5B_Low = PositionJ4A_High + 1, // 位置反馈，J5（B轴）-低16位
        PositionJ5B_High = PositionJ5B_Low + 1, // 位置反馈，J5（B轴）-高16位
        PositionJ6C_Low = PositionJ5B_High + 1, // 位置反馈，J6（C轴）-低16位
        PositionJ6C_High = PositionJ6C_Low + 1, // 位置反馈，J6（C轴）-高16位

        /// <summary>
        /// PositionJ6C_High is 0xA05B, so these are 0xA05C to 0xA05E, matching the names in decimal
        /// (41052 to 41054).
        /// </summary>
        Unused_41052 = PositionJ6C_High + 1,    // 反馈码-未使用
        Unused_41053 = PositionJ6C_High + 2,    // 反馈码-未使用
        Unused_41054 = PositionJ6C_High + 3,    // 反馈码-未使用

        /// <summary>
        /// 0xA05B + 4 = 0xA05F.
        /// </summary>
        CrashAlarmState = PositionJ6C_High + 4, // 碰撞报警状态

        /// <summary>
        /// Starts a new offset base, 0xA05B + 5 = 0xA060, directly after CrashAlarmState.
        /// </summary>
        ChangePointFile = 0xA05B + 5,           // 返回切换成功的PointFile编号，1：1#PointFil，2：2#PointFile

        CurAuthority = 0xA05B + 6,              // 当前权限

        PrjSerialNo = 0xA05B + 7,               // 程序序号反馈，运行示教：当前工程号；自动运行：上一级触发的工程序号

        PrjStatus = 0xA05B + 8,                 // 控制器工程管理模块反馈：0：示教或暂停模式reset  1：自动命令的start模式  2：模式切换  3：阻塞

        CurLoad = 0xA05B + 9,                   // 控制当前力矩负载数

        CurCoord = 0xA05B + 10,                 // 当前坐标系
        CurToolNO = 0xA05B + 11,                // 当前工具编号
        CurWobjNO = 0xA05B + 12,                // 当前工件编号
        CurVel = 0xA05B + 13,                   // 当前速度

        SysErrCode = 0xA05B + 14,               // 系统报警码
        CurPrgMode = 0xA05B + 15,               // 当前模式

        CurDirMovMode = 0xA05B + 16,            // 当前切点示教模式

        CurJumLH_Low = 0xA05B + 17,             // 当前跳步任务号反馈低16位
        CurJumLH_High = 0xA05B + 18,            // 当前跳步任务号反馈高16位
        CurJumMH_Low = 0xA05B + 19,             // 当前跳步任务号反馈低16位
        CurJumMH_High = 0xA05B + 20,            // 当前跳步任务号反馈高16位
        CurJumRH_Low = 0xA05B + 21,             // 当前跳步任务号反馈低16位
        CurJumRH_High = 0xA05B + 22,            // 当前跳步任务号反馈高16位

        /// <summary>
        /// 0xA05B + 23 = 0xA072 = 41074.
        /// </summary>
        CurPIndex = 0xA05B + 23,                // 当前点位索引 9.20更新地址：41074
    }

    public enum FieldBusType
    {
        Unknow = 0,
        Modbus = 1,
        EthernetIp = 2,
        EtherCATSlave = 3,
        FINS = 4,
        MC = 5,
        Profinet = 6
    }

    public enum FilePollingEnum
    {
        NOTWORKING = -1,  // 未开始
        NONE = 0,     // 正在运行，无返回结果
        READY = 1     // 结束
    }

    public static class FollowCraftDefine
    {
        public const int CoorNum = 16;        // 坐标数量
        public const int EncoderPosNum = 2;    // 编码器位置数量
        public const int WorkpieceNum = 16;     // 工件数量
        public const int CaliPointNum = 9;  // 标定点
        /// <summary>
        /// 36 = 4 × CaliPointNum.
        /// </summary>
        public const int MaxPtsArraySize = 36;
        public const int CaliErrorNum = 8;  // 标定误差值数量
        public const int CaliMatrixSize = 16; // 标定矩阵元素个数
        public const int MaxGroupCount = 8;  // 同一时间能启动的追踪组最大数量
    }

    public enum FollowProject
    {
        NOTFOLLOW = 0, // 不跟随
        FOLLOW = 1,    // 线跟跟踪
    }

    /// <summary>
    /// 定义一个控制器变更事件
    /// </summary>
    /// <param name="controller"></param>
    public delegate void ControllerChange(Controller controller);
}
