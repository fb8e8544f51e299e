/*
 * Configuration parameter codes for the controller system. Every member has an explicit value, so
 * reordering or inserting members changes no existing code. Values 0x1 to 0xF, 0x35, 0x36 and 0x3A
 * to 0x3F belong to no member.
 */
using System;

namespace Braneza.DralaRaLab.BLL.Core
{
    public enum SystemConfigParaType : UInt32
    {
        /// <summary>
        /// This member has the same name and value 0x0 as members of RobotControllerParaType and
        /// PeripheralParametersParaType. They are still separate enum types, so comparing them
        /// needs a cast.
        /// </summary>
        SET_BASE_POPUP_DLG_SERVICE = 0x0,

        //控制器操作权限
        CONTROL_AUTHORITY = 0x10,

        //机器人机械锁参数
        MACHINE_LOCK = 0x11,

        //串口开关参数
        SERIAL_PORT_STATUS = 0x12,

        //设置操作人员密码
        SET_PWD = 0x13,

        //设置日志开关
        LOG_SWITCH = 0x14,

        //响应ping，用于机器人搜索
        PING_ACK = 0x15,

        //速度百分比   //域控使用
        SPEED_GRADE = 0x16,

        //用户自定义报警码
        USER_DEF_ALARM = 0x17,

            //当前系统共有DI的个数，出参，对应整型
        CUR_DI_NUM = 0x18,

            //当前系统共有DO的个数，出参，对应整型
        CUR_DO_NUM = 0x19,

        //当前系统共有AO的个数，出参，对应整型
        CUR_AO_NUM = 0x1A,

        //当前系统共有AI的个数，出参，对应整型
        CUR_AI_NUM = 0x1B,

        //以太网配置，对应结构体EthernetConfig
        ETHERNET_CONFIG = 0x1C,

        ////远程视觉配置，对应结构体VisionConfig
        VISION_CONFIG = 0x1D,

        ////字节10任务配置，对应结构体TaskConfig
        TASK_CONFIG = 0x1E,

        //查询用户定义变量标号集合，对应结构体ControllerLabels
        UDF_LABELS = 0x1F,
        //查询DTC 连接状态及是否TCP或者UDP，对应结构体TCPConnectionInfo
        ETHCONNECTIONINFO = 0x20,
        //DTC 连接操作，对应结构体TCPConnectionOP
        ETHCONNECTIONOP = 0x21,
        //安全门开关
        SAFE_DOOR = 0x22,
        //动力制动开关
        DYN_BRAKE = 0x23,
        //飞拍IO控制开关
        FLY_SHOT_IO = 0x24,
        //是否清除PLC配置
        CLEAR_PLC_CONFIG = 0x25,
        //伺服类型
        SERVO_TYPE = 0x26,
        //清除伺服历史最大过载数据
        CLEAR_HISTORY_MAX_CURRENT = 0x27,

        //查询系统诊断进度(旧协议，现已经废弃)
        SYSTEM_DIAGNOSE_PROGRESS = 0x28,

        SYSTEM_DIAGNOSE_EXPORT_PROGRESS = 0x29,

        //外部写入时间
        CONTROLLER_TIME = 0x2A,

        /// <summary>
        /// 0x2B is a different code from SPEED_GRADE at 0x16, so one cannot stand in for the other.
        /// </summary>
        SPEED_GRADE_NO_SAVE = 0x2B,

        /// <summary>
        /// CUR_BVAR_NUM, CUR_RVAR_NUM and CUR_DVAR_NUM use the consecutive codes 0x2C to 0x2E.
        /// </summary>
        CUR_BVAR_NUM = 0x2C,
        CUR_RVAR_NUM = 0x2D,
        CUR_DVAR_NUM = 0x2E,
        //紧急停止触发方式
        EMG_TRIG_TYPE = 0x2F,
        //紧急停止停止类型
        EMG_STOP_TYPE = 0x30,
        //安全门触发停止类型
        SAFEDOOR_TRIG_STOP_TYPE = 0x31,
        /// <summary>
        /// SN_CHECK_SWITCH, SN_RESET_CMD and SN_RESET_PROGRESS_READING are consecutive, from 0x32
        /// to 0x34.
        /// </summary>
        SN_CHECK_SWITCH  = 0x32,
        SN_RESET_CMD = 0x33,
        SN_RESET_PROGRESS_READING = 0x34,
    
        /// <summary>
        /// Explicit 0x37 comes after 0x34, so 0x35 and 0x36 are unused.
        /// </summary>
        SERVO_CHECK_SWITCH = 0x37,

        SYSUPDATE_STATUS=0x38,
        DEBUG_BYN_MODE = 0x39,
        
        //清除伺服历史负载最大过载数据
        CLEAR_HISTORY_MAX_LOAD = 0x40,
        /// <summary>
        /// BODY_WILDCARD_INFO_START and BODY_WILDCARD_INFO_STATUS are 0x41 and 0x42, just after
        /// CLEAR_HISTORY_MAX_LOAD at 0x40 (decimal 64). AXISNUMNODIFFERENCE, at 0x44, is the
        /// highest code.
        /// </summary>
        BODY_WILDCARD_INFO_START = 0x41,
        BODY_WILDCARD_INFO_STATUS = 0x42,
        ROB_POINT_FILE_CONFIG = 0x43,
        AXISNUMNODIFFERENCE = 0x44,
        
    }
}
