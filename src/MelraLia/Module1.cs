/*
 * Defines two work-mode bit sets for the robot. RobotWorkModeFlag is a 64-bit Flags enum, so it
 * can use bits above 31; RobotWorkModeFlagEx is 32-bit. Every member of both enums is a single
 * bit. A mode word is built by OR-ing members and tested with a mask, for example (mode &
 * WORKMODE_FLAG_JOG) != 0.
 */
using System;


namespace MelraLia
{
    /// <summary>
    /// With Flags, ToString of a combined value lists member names. For example,
    /// WORKMODE_FLAG_ATUORUN | WORKMODE_FLAG_COLLISIONCHECK is 0x2001 and prints as both names
    /// separated by a comma.
    /// </summary>
    [Flags()]//位掩码标志定义
        //二进制1表示赋值，枚举元素会直接翻译二进制运行结果为字符
    public enum RobotWorkModeFlag : ulong
    {
        // 设置工作模式
        WORKMODE_FLAG_ATUORUN = 0x0000000000000001,//自动运行模式
        /// <summary>
        /// The mode flags from ATUORUN to DRAG occupy bits 0 to 10.
        /// </summary>
        WORKMODE_FLAG_JOG = 0x0000000000000002,//JOG运动模式
        WORKMODE_FLAG_TEACH = 0x0000000000000004,//示教模式
        WORKMODE_FLAG_MANUALGUIAD = 0x0000000000000008,//手动导引模式
        WORKMODE_FLAG_SINGLESTEP = 0x0000000000000010,//单步运行模式
        WORKMODE_FLAG_WHOLESTEP = 0x0000000000000020,//整体执行模式
        WORKMODE_FLAG_LCUSTEP = 0x0000000000000040,//语句单步模式
        WORKMODE_FLAG_BWARDSTEP = 0x0000000000000080,//回退单步模式
        WORKMODE_FLAG_PIOFFLINERUN = 0x0000000000000100,//远程离线模式  
        WORKMODE_FLAG_TORQUEGUIAD = 0x0000000000000200,//力控导引
        WORKMODE_FLAG_DRAG = 0x0000000000000400,//阻抗导引


        //干涉检测
        WORKMODE_FLAG_COLLISIONCHECK = 0x0000000000002000,//开启碰撞干涉检测
        WORKMODE_FLAG_INTERSENSING = 0x0000000000004000,//外部力矩感应


        //设置运行方向
        WORKMODE_FLAG_FORWARD = 0x0000000000010000,//运行方向、机器人处于自动模式下,插入新的动作语句		
        WORKMODE_FLAG_REVERSE = 0x0000000000020000,//运行方向、机器人处于自动模式下,插入新的动作语句	


        //设置运行速度控制
        WORKMODE_FLAG_JOGVRATIO = 0x0000000000100000,//运行速度控制、机器人处于自动模式下,增加机器人运行速度倍率
        WORKMODE_FLAG_MOVEVRATIO = 0x0000000000200000,//运行速度控制、机器人处于自动模式下,增加MOVP运动指令执行时的速度倍率
        WORKMODE_FLAG_MOVLVRATIO = 0x0000000000400000,//运行速度控制、机器人处于自动模式下,增加MOVL运动指令执行时的速度倍率
        WORKMODE_FLAG_EXTAXISVRATIO = 0x0000000000800000,//运行速度控制、机器人处于自动模式下,增加外部轴运行速度倍率


        //设置运行倍率
        WORKMODE_FLAG_MAXJOGVRATIO = 0x0000000010000000,//设置示教器的点动速度上限
        WORKMODE_FLAG_COMPLEXGMOVEVRATIO = 0x0000000020000000,//设置机器人运行倍率
        WORKMODE_FLAG_COMPLEXGMOVEVRATIO_BACKUP = 0x0000000040000000,// 设置机器人运行倍率


        ////设置条件停止信号 1
        WORKMODE_FLAG_SETCONDSTOPON1 = 0x0000001000000000,//置有效---混用了wordA收发数据的数值1
        WORKMODE_FLAG_SETCONDSTOPFUNCTION1 = 0x0000002000000000,//设置功能
        WORKMODE_FLAG_SETCONDSTOPMODE1 = 0x0000004000000000,//设置停止信号	
        WORKMODE_FLAG_SETCONDSTOPIOSIG1 = 0x0000008000000000, //设置IO信号类型
        WORKMODE_FLAG_SETCONDSTOPMODBUS1 = 0x0000010000000000,//设置MODBUS信号类型
        WORKMODE_FLAG_SETCONDSTOPEXTIO1 = 0x0000020000000000,//设置扩展IO信号类型

        ////设置条件停止信号 2
        WORKMODE_FLAG_SETCONDSTOPON2 = 0x0000040000000000,//置有效
        WORKMODE_FLAG_SETCONDSTOPFUNCTION2 = 0x0000080000000000,//设置功能
        WORKMODE_FLAG_SETCONDSTOPMODE2 = 0x0000100000000000,//设置停止信号	
        WORKMODE_FLAG_SETCONDSTOPIOSIG2 = 0x0000200000000000, //设置IO信号类型
        WORKMODE_FLAG_SETCONDSTOPMODBUS2 = 0x0000400000000000,//设置MODBUS信号类型
        WORKMODE_FLAG_SETCONDSTOPEXTIO2 = 0x0000800000000000,//设置扩展IO信号类型
        /// <summary>
        /// Bit 51. It sits numerically above CHANGETASK at bit 50 and below NEWTASK at bit 52 and
        /// FACTORSETTING at bit 53.
        /// </summary>
        WORKMODE_FLAG_MODEZERODIRECT = 0x0008000000000000,//置零方式、当下置零方式执行将会
                                                          //按照置零顺序所选择的某种置零方式进行，每种置零方式的有效屏蔽请参见常量表


        //任务切换
        WORKMODE_FLAG_CHANGETASK = 0x0004000000000000,//设置任务切换、当设置当前任务切换时，会将指定任务切换为当前任务


        //任务编辑
        WORKMODE_FLAG_NEWTASK = 0x0010000000000000,//新建任务、当设置新建任务模式时,可以创建出一个新任务


        //出厂设置	
        WORKMODE_FLAG_FACTORSETTING = 0x0020000000000000,//机器人出厂恢复设置	
    };

    /// <summary>
    /// Every value is a single bit in a uint. Without a Flags attribute, ToString of a combined
    /// value such as 0x3 gives the number instead of member names.
    /// </summary>
    public enum RobotWorkModeFlagEx : uint
    {
        WORKMODE_FLAGEX_SINGLESTEPCYCLE = 0x00000001,//单步运行循环标志
        WORKMODE_FLAGEX_SINGLESTEPUP = 0x00000002,//单步向上标志
        WORKMODE_FLAGEX_BACKQUICLY = 0x00000004,//快速回退标志
        WORKMODE_FLAGEX_BACK = 0x00000008,//回退标志

        WORKMODE_FLAGEX_WAITYESNONEFLAG = 0x00000010,//无操作标志
        WORKMODE_FLAGEX_WAITYESFLAG = 0x00000020,//执行标志
        WORKMODE_FLAGEX_WAITNOFLAG = 0x00000040,//取消执行标志

        WORKMODE_FLAGEX_GETHOLDCAL = 0x00000080,//保持异常标志

        WORKMODE_FLAGEX_CALENABLE = 0x00000100,//系统标定置有效
        WORKMODE_FLAGEX_CALENCANCEL = 0x00000200,//系统标定取消
        WORKMODE_FLAGEX_PREREVERSAL = 0x00000400,//轴标定水平标志
        WORKMODE_FLAGEX_BACKLASH = 0x00000800,//轴标定回差标志

        WORKMODE_FLAGEX_CURRENTVALUE = 0x00001000,//储存编码器值和位置
        WORKMODE_FLAGEX_ZERO = 0x00002000,//储存基准编码器值和基准位置
        WORKMODE_FLAGEX_EQUIPZERO = 0x00004000,//设备偏移
        WORKMODE_FLAGEX_ZEROOFFSET = 0x00008000,//零点位置偏移

        WORKMODE_FLAGEX_BACKLASH_BACKUP = 0x00010000,//补偿+
        WORKMODE_FLAGEX_BACKLASH_BACKUP_CLEAR = 0x00020000,//补偿-

        /// <summary>
        /// Bit 24. Bits 18 to 23, 25, 27 and 28 are not assigned in this enum.
        /// </summary>
        WORKMODE_FLAGEX_LOADCAL = 0x01000000,//负载辨识置有效

        /// <summary>
        /// 0x0004000000 equals 0x04000000, which is bit 26.
        /// </summary>
        WORKMODE_FLAGEX_CHANGETASK = 0x0004000000,//设置任务切换、当设置当前任务切换时，会将指定任务切换为当前任务

        WORKMODE_FLAGEX_CALENABLE_BACKUP = 0x20000000,//系统标定，实现弹出对话框的询问功能
        WORKMODE_FLAGEX_CALENCANCEL_BACKUPSETWORKMODE_FLAG_SETCONDSTOPON1 = 0x40000000,//系统标定取消，实现弹出对话框的询问功能
        /// <summary>
        /// 0x80000000 is the top bit of the uint, which the enum can hold because its base type is
        /// unsigned.
        /// </summary>
        WORKMODE_FLAGEX_LOADCAL_BACKUP = 0x80000000//负载辨识置有效，实现弹出对话框的询问功能
    }
}
