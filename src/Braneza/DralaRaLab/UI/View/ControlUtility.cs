using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 按钮状态类型
    /// </summary>
    public enum BtnState
    {
        /// <summary>
        /// 推按钮
        /// </summary>
        Press,
        /// <summary>
        /// 松开按钮
        /// </summary>
        Release,
        /// <summary>
        /// 中断
        /// </summary>
        Break
    }

    /// <summary>
    /// 校零点枚举
    /// </summary>
    public enum CALIBRATE_MODE
    {
        /// <summary>
        /// 标准校零点
        /// </summary>
        STANDARD_MODE = 0,
        /// <summary>
        /// 高精度校零点
        /// </summary>
        HIGH_PRECISION_MODE = 1,
        /// <summary>
        /// 记录载荷
        /// </summary>
        LOAD_RECORD = 2
    }

    /// <summary>
    /// 处理运动学功能干涉区等一些其他功能的错误信息
    /// </summary>
    public interface InterferenceZoneSubView
    {
        /// <summary>
        /// Refreshes the subview and returns an int result.
        /// </summary>
        int RefreshView();
    }

    /// <summary>
    /// 通知消息类型
    /// </summary>
    public enum NotifyType
    {
        /// <summary> 消息 </summary>
        Message = 0,
        /// <summary> 警告 </summary>
        Warning = 1,
        /// <summary> 错误 </summary>
        Error = 2
    }

    /// <summary>
    /// 机器人碰撞模式
    /// </summary>
    public enum ZeroPointCalibrateCollisionMode
    {
        /// <summary> 销打碰撞 </summary>
        DOWEL_MODE = 0,
        /// <summary> 挡块碰撞 </summary>
        SENSOR_MODE = 1,
        /// <summary> 限位碰撞 </summary>
        LIMIT_MODE = 2
    }

    /// <summary>
    /// 开发者碰撞模式
    /// </summary>
    public enum ZeroPointCalibrateDeveloperLoadMode
    {
        /// <summary> 次数保护,正常碰撞 </summary>
        LOAD_MODE_0 = 0,
        /// <summary> 次数保护,超时不报错 </summary>
        LOAD_MODE_1 = 1,
        /// <summary> 次数无保护 </summary>
        LOAD_MODE_2 = 2
    }

    /// <summary>
    /// 不同过程的动作类型
    /// </summary>
    public enum ZeroPointCalibrateMotionType
    {
        /// <summary> 预悬挂 </summary>
        CALIBRATE_PRE =0,
        /// <summary> 精悬挂 </summary>
        CALIBRATE_FINE = 1,
        /// <summary> 原点/校零点 </summary>
        CALIBRATE_HOMING = 2
    }

    /// <summary>
    /// 校零点界面枚举
    /// </summary>
    public enum ZeroPointCalibrateSubView {
        /// <summary> 查看变量 </summary>
        SUBVIEW_1 = 0,
        /// <summary> 修改机械零位 </summary>
        SUBVIEW_2,
        /// <summary> 返回机械零位 </summary>
        SUBVIEW_3,
        /// <summary> 求解关节1零位 </summary>
        SUBVIEW_4,
        /// <summary> 标定第3关节1零位 </summary>
        SUBVIEW_5,
        /// <summary> 求解关节3零位 </summary>
        SUBVIEW_6,
        /// <summary> 标定第4关节零位 </summary>
        SUBVIEW_7,
        /// <summary> 求解关节5零位并标定 </summary>
        SUBVIEW_8,
        /// <summary> 求解关节5零位并标定 </summary>
        SUBVIEW_9,
        /// <summary> 标定第5关节零位 </summary>
        SUBVIEW_10
    }

    /// <summary>
    /// 校零点修复页面枚举
    /// </summary>
    public enum ZeroPointRepairSubViewEnum {
        /// <summary> 设置机器人home点位 </summary>
        SUBVIEW_HOME = 0,
        /// <summary> 校零点过程必须从home点位开始，零点修复过程中设置机器人home点位（表示零点修复完成）后，“校零点”使能 </summary>
        SUBVIEW_CALIB = 1
    }

    /// <summary>
    /// 碰撞检测枚举类型
    /// </summary>
    public enum  CollisionToolsCheckStatus
    {
        /// <summary>
        /// 初始化
        /// </summary>
        INIT = -1,
        /// <summary>
        /// 碰撞前测试成功
        /// </summary>
        COMPELTE =0,
        /// <summary>
        /// 运动中
        /// </summary>
        MOVING =1,
        /// <summary>
        /// 发送碰撞
        /// </summary>
        COLLISION = 2,
        /// <summary>
        /// 失败请禁止碰撞
        /// </summary>
        FAIL =3,
        /// <summary>
        /// 一体化碰撞结束离开
        /// </summary>
        OVER = 4
    }
    /// <summary>
    /// 异常信息
    /// </summary>
    public struct ExceptionPointers
    {
        public IntPtr ExceptionRecord;
        public IntPtr ContextRecord;
    }

   
    /// <summary>
    /// Mirrors the native exception record. The field order and types must not change, or the
    /// marshalled layout breaks.
    /// </summary>
    public struct ExceptionRecords
    {
        public UInt32 ExceptionCode;
        public UInt32 ExceptionFlags;
        public IntPtr ExceptionRecord;
        public IntPtr ExceptionAddress;
        public UInt32 NumberParameters;
        /// <summary>
        /// Marshalled as a fixed inline array of 15 entries. The managed array must hold exactly 15
        /// items for marshalling to the native side.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 15)]
        public UInt32[] ExceptionInformation;
    }
    /// <summary>
    /// 消息转发
    /// </summary>
    public delegate void DiliverStringEventHandler(object sender, string e);  
}
