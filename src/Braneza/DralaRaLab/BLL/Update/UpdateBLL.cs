using System;
using System.ComponentModel;
using MelraLia;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Update
{
    #region 枚举定义
    /// <summary>
    /// Numeric values are fixed; changing them would change stored or exchanged values.
    /// </summary>
    public enum RobotControllerVersionType
    {
        /// <summary>
        /// 伺服控制器V1
        /// </summary>
        Version1 = 0,
        /// <summary>
        ///  伺服控制器V2
        /// </summary>
        Version2 = 1,
        /// <summary>
        /// 其他控制器硬件（升级向导按硬件区分的分支）
        /// </summary>
        DspController = 2,
        IRCore = 3,
        Iportal = 4,
        IBHCB501 = 5,
        x21 = 6
    }

    /// <summary>
    /// 安装范围枚举
    /// </summary>
    public enum RobotVerPackageType
    {
        /// <summary>
        /// 只安装新的版本软件包中的控制器 20210705 202107版本后期停止更新
        /// </summary>
        OnlyRcPack = 0, 
        /// <summary>
        /// 升级整机 （包含控制器与伺服）
        /// </summary>
        RcServoPack = 1
    }

    /// <summary>
    /// 控制器安装范围枚举
    /// </summary>
    public enum RobotInstallRange
    {
        /// <summary>
        /// 尚未选择安装范围（页面初始状态）
        /// </summary>
        None = -1,
        /// <summary>
        /// The Description texts serve as display labels for the range; MakeSpecifiedRobotTypePack
        /// has none.
        /// </summary>
        [Description("控制器模块")]
        OnlyInsRc = 0,   // 只安装第一个版本软件包中的控制器
        [Description("伺服模块")]
        OnlyInsServo = 1, //只升级第一个版本软件包中的伺服 --> 历史兼容
        [Description("整机")]
        InsRcServo = 2,    // 升级整机(需要结合版本包类型 适合于RTC版虚拟机机型的安装)
        /// <summary>
        /// Has no Description, so code reading the label for this value gets nothing.
        /// </summary>
        MakeSpecifiedRobotTypePack = 3,  // 产生指定型号机型的软件包
        [Description("功能安全模块")]
        OnlySafeHardware = 4,  // 只安装第一个版本软件包中的功能安全模块
        [Description("FPGA模块")]
        OnlyFPGA = 5    //只安装第一个版本软件包中的FPGA
    }

    /// <summary>
    /// 控制器安装方式
    /// </summary>
    public enum RobotControllerInstalWay
    {
        [Description("SD卡")]
        Usb = 0,   // 使用硬盘安装控制器
        [Description("网络")]
        Net = 1    // 使用网络安装控制器
    }

    /// <summary>
    /// 控制器安装模式枚举
    /// </summary>
    public enum RobotControllerInstallType
    {
        /// <summary>
        /// 未选择安装模式
        /// </summary>
        None = -1,
        Install = 0,
        Update = 1,
        Recovery = 2,
        TEST = 3,
        /// <summary>
        /// 主控制器模式（写入安装配置文件的 MODE 行）
        /// </summary>
        MainController = 4
    }

    /// <summary>
    /// 固件包类型
    /// </summary>
    public enum SoftPackageType
    {
        /// <summary>
        /// 机器人系统包
        /// </summary>
        OldPF = 0,
        NewJson = 1,
        /// <summary>
        /// 不带参数的包；iRC1 控制器的包
        /// </summary>
        noParam = 2,
        iRC1 = 3
    }

    /// <summary>
    /// 固件包文件类型
    /// </summary>
    public enum PackageFileType
    {
        OnlyOldPackage = 0,
        OnlyNewPackage = 1,
        NewPackageAndParam = 2,
        /// <summary>
        /// DSP 控制器的小包；VCI、VRC 版本包
        /// </summary>
        OK_Small = 3,
        VCI = 4,
        VRC = 5
    }

    /// <summary>
    /// 机器人配置方式枚举类型
    /// </summary>
    public enum RobotCfgWay
    {
        /// <summary>
        /// 自动发现级联结构
        /// </summary>
        Auto = 0,
        /// <summary>
        /// 手动配置放大器电机库
        /// </summary>
        Manual = 1

    }

    /// <summary>
    /// 信息类别
    /// </summary>
    public enum BurnResultType
    {
        /// <summary>
        /// Spaced by tens, the values sort from OK up to ERROR.
        /// </summary>
        CARD_OK = 10,
        CARD_PROGRESS = 20,
        CARD_STEP = 30,
        CARD_INFO = 40,
        CARD_WARN = 50,
        CARD_ERROR = 60,
    }
    #endregion

    #region 委托定义

    /// <summary>
    /// 处理消息的委托
    /// </summary>
    /// <param name="strMsg"></param>
    public delegate void MessageHandler(string strMsg);
    /// <summary>
    /// One progress entry per servo; servoNumber tells which entries are used.
    /// </summary>
    public delegate void PercentHandler(uint[] burnProcesses, int servoNumber);
    public delegate void FinishHandler(TimeSpan timeSpan);
    public delegate void AbortHandler();
    #endregion

    #region 结构体定义
    /// <summary>
    /// 缓冲区暂存
    /// </summary>
    public struct TType
    {
        // 分配刚好等于UDP数据包大小的字符数组
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] PType;
    }
    #endregion
}
