namespace MelraLia
{
    #region 枚举
    /// <summary>
    /// 打印类型
    /// </summary>
    public enum M_PRINT_TYPE : sbyte
    {
        /// <summary>
        /// 调试
        /// </summary>
        MSG,

        /// <summary>
        /// 警告
        /// </summary>
        WARNING,
        /// <summary>
        /// 错误
        /// </summary>
        ERR,

        /// <summary>
        /// 日志信息
        /// </summary>
        LOGMSG,
        /// <summary>
        /// 日志错误
        /// </summary>
        LOGERR,
        /// <summary>
        /// 日志异常
        /// </summary>
        LOGEXCEPTION,
        /// <summary>
        /// LOGA to LOGF follow LOGEXCEPTION and take the values 6 to 11; the underlying type is
        /// sbyte, so the enum holds at most 128 non-negative values.
        /// </summary>
        LOGA,
        LOGB,
        LOGC,
        LOGD,
        LOGE,
        LOGF,
    }

    /// <summary>
    /// 系统维护命令
    /// </summary>
    public enum M_SYSMANTENANCECMD : int
    {
        /// <summary>
        /// The command values are fixed numbers rather than a sequence, so listing order means
        /// nothing; each value must stay as set.
        /// </summary>
        SYSMAN_UNDEF = 0,                          /*未定义的状态*/
        SYSMAN_SYSTEMUPGRADE = 25,                 /*系统升级(包括硬件、系统程序和文件系统)*/
        SYSMAN_BACKUPSYSCONFIGURE = 26,            /*备份系统配置*/
        SYSMAN_LOADSYSCONFIGURE = 27,              /*加载系统配置*/
        SYSMAN_BACKUPPROG = 8,                     /*备份整个工程*/
        SYSMAN_LOADPROG = 9,                       /*加载整个工程*/
    }

    /// <summary>
    /// 系统维护命令状态
    /// </summary>
    public enum M_SYSMANTENANCESTAT : int
    {
        /// <summary>
        /// Each status value is its own fixed number and none equals the matching command value,
        /// e.g. backing up the project is 8 as a command and 81 as a status.
        /// </summary>
        SYSMANSTAT_UNDEF = 0,                      /*未定义的状态*/
        SYSMANSTAT_SYSTEMUPGRADE = 51,             /*系统升级(包括硬件、系统程序和文件系统)*/
        SYSMANSTAT_BACKUPSYSCONFIGURE = 61,        /*备份系统配置*/
        SYSMANSTAT_LOADSYSCONFIGURE = 71,          /*加载系统配置*/
        SYSMANSTAT_BACKUPPROG = 81,                /*备份整个工程*/
        SYSMANSTAT_LOADPROG = 91,                  /*加载整个工程*/
    }

    /// <summary>
    /// 数据值类型
    /// </summary>
    // M_VALUE_KIND: the copy built is the one in M_SetVarNameValue.cs.

    /// <summary>
    /// 机器人类型
    /// </summary>
    public enum M_RBTTYPE_E : int
    {
        RBTYPE_INVALID = 0,
        /// <summary>
        /// Model codes are explicit and unordered, from 4 up to 4900, and several pairs differ only
        /// by a trailing digit, such as 6 and 61, or 5 and 51.
        /// </summary>
        RBTYPE_SCARA_C = 46,
        RBTYPE_SCARA_E = 47,
        RBTYPE_DELTA_A = 41,
        RBTYPE_DELTA_B = 45,
        RBTYPE_SCARA_SCREW_THREE = 48,
        RBTYPE_SCARA_SCREW_FOUR = 44,
        RBTYPE_SCARA_A = 4,
        RBTYPE_SCARA_R = 4110,
        RBTYPE_PALLET_A = 42,
        RBTYPE_PALLET_B = 43,
        RBTYPE_SCARA_D = 4140,
        RBTYPE_TRIPOD_A = 4710,
        RBTYPE_TRIPOD_B = 4720,
        RBTYPE_PUNCH_A = 4800,
        RBTYPE_FOUR_NA = 4900,
        RBTYPE_FIVE_A = 5,
        RBTYPE_FIVE_B = 51,
        RBTYPE_SIXR_A = 6,
        RBTYPE_SIXR_B = 61,
        RBTYPE_SIXR_C = 62,
        RBTYPE_SIXR_D = 63,
    }

    /// <summary>
    /// 机器人启动状态
    /// </summary>
    public enum M_eRealRunStat : int
    {
        REALRUNSTAT_STOP = 0,                          /*机器人当前处于停止状态*/
        REALRUNSTAT_STARTUP = 1,                       /*机器人启动中*/
        REALRUNSTAT_FORWARD = 2,                       /*机器人正向运行中*/
        REALRUNSTAT_BACK = 3,                          /*机器人逆向运行中*/
        REALRUNSTAT_PAUSE = 4,                         /*机器人当前处于暂停状态*/
        /// <summary>
        /// REALRUNSTAT_BUTT takes the value after PAUSE, so 5; it comes after the real states and
        /// must stay last, so any new state goes before it.
        /// </summary>
        REALRUNSTAT_BUTT,
    }


    /// <summary>
    /// 电控柜类型
    /// </summary>
    public enum M_eElectricCabinetType : int
    {
        ELECTRICCTRLCABINET_NORMAL = 1,               /* 标准的电控柜 */
        ELECTRICCTRLCABINET_MULTIPASS = 2,            /* 模组专用柜 */
        ELECTRICCTRLCABINET_J620KGV = 3,              /* 620机柜 */
    }

    /// <summary>
    /// 系统登陆模式
    /// </summary>
    public enum M_eSysLoginMode : int
    {
        SYSLOGINMOD_CUST = 0,                          /*客户级*/
        SYSLOGINMOD_EDIT = 1,                          /*编辑级*/
        SYSLOGINMOD_MANAGE = 2,                        /*管理员级*/
        SYSLOGINMOD_FACTORY = 3,                       /*厂家级*/
        /// <summary>
        /// SYSLOGINMOD_BUTT equals 4, the count of login levels; the levels climb from customer 0
        /// to factory 3, so an order comparison between them depends on these numbers staying as
        /// they are.
        /// </summary>
        SYSLOGINMOD_BUTT = 4,
    }

    /// <summary>
    /// Robot坐标系类型
    /// </summary>
    public enum M_ReferObj : int
    {
        /// <summary>
        /// Negative values name the fixed frames, and 0 to 15 name object frames; the comments
        /// number those frames from 1, so ReferObj0 is OBJ1 and ReferObj15 is OBJ16.
        /// </summary>
        ReferNoSense = -3,				  // 不参考任何物理
        ReferBase = -2,                   // base坐标系
        ReferFlange = -1,                 // flang坐标系
        ReferObj0 = 0,                    // OBJ1坐标系
        ReferObj1 = 1,
        ReferObj2 = 2,
        ReferObj3 = 3,
        ReferObj4 = 4,
        ReferObj5 = 5,
        ReferObj6 = 6,
        ReferObj7 = 7,
        ReferObj8 = 8,
        ReferObj9 = 9,
        ReferObj10 = 10,
        ReferObj11 = 11,
        ReferObj12 = 12,
        ReferObj13 = 13,
        ReferObj14 = 14,
        ReferObj15 = 15,                  // OBJ16坐标系
    }

    /// <summary>
    /// RUNMODE 运行模式
    /// </summary>
    public enum M_RunMode : int
    {
        RUN_MODE_UNKNOW = 0,              /*无效运行模式*/
        RUN_MODE_TEACH = 1,               /*TEACH 模式*/
        /// <summary>
        /// The members from here on take implicit values, REAPPEAR 2 up to HOMING 6 and
        /// RUN_MODE_TYPE_BUTT 7; inserting a member shifts every later value.
        /// </summary>
        RUN_MODE_REAPPEAR,                /*EITHER 模式*/
        RUN_MODE_TEACH_CHECK,             /*CHECK 模式*/
        RUN_MODE_FOUR,                    /*未知模式*/
        RUN_MODE_TEACH_RUN,               /*RUN 模式*/
        RUN_MODE_HOMING,                  /*到中间位置*/
        RUN_MODE_TYPE_BUTT
    }  /*伺服模式*/
    /// <summary>
    /// Servo mode values are 8, 9 and 10, with 0 for unknown.
    /// </summary>
    public enum M_SERVO_MODE : int
    {
        SERVO_UNKNOW = 0,
        SERVO_CSP = 8,
        SERVO_CSV = 9,
        SERVO_CST = 10,
    }

    /// <summary>
    /// 旋转方向
    /// </summary>
    public enum M_ROTATE_DIR : int
    {
        POSITIVE = 0,//正向
        REVERSE = 1//反向
    }

    /// <summary>
    /// 工作站类型
    /// </summary>
    public enum M_WorkstationType : byte
    {
        WORKSTATION_TYPE_UNKNOW = 0,
        WORKSTATION_TYPE_TP = 1,
        WORKSTATION_TYPE_PC = 2,
    }

    /// <summary>
    /// 工程项目解析状态.
    /// </summary>
    public enum M_RcProjectParseState : int
    {
        PrjUnmatch = -2,       /*工程项目库不匹配在线工程项目库*/
        ProgramUnfound = -3,    /*不能找到构建在线项目库的程序.*/
        /// <summary>
        /// The values are explicit and written out of numeric order; Unknow is -99, and only Finish
        /// is positive.
        /// </summary>
        Unknow = -99,           /*解析未知状态*/
        Err = -1,               /*解析出现错误*/
        Busy = 0,               /*项目解析忙碌中*/
        Finish = 1,             /*解析完成*/
    }

    /// <summary>
	/// 工具坐标系和工件坐标系的关系.
	/// </summary>
	public enum M_ToolWobjMatchStatus : byte
    {
        TOOL_WOBJ_MATCH = 0,            /*匹配*/
        TOOL_WOBJ_NOT_MATCH,            /*不匹配*/
        TOOL_WOBJ_NOT_MATCH_IN_WOBJ,    /*工件坐标系无关，工具坐标系不匹配*/
    }

    /// <summary>
    /// 自动任务状态
    /// </summary>
    public enum M_TaskStatus : int
    {
        /// <summary>
        /// Finished is 0, so a default or unset M_TaskStatus reads as Finished.
        /// </summary>
        Finished = 0,
        Running,
        Paused,
        Stopped
    }

    /// <summary>
    /// 机器人读取坐标信息状态
    /// </summary>
    public enum M_ReadCurPosState : sbyte
    {
        /// <summary>
        /// The underlying type is sbyte so that the error value can be -1; OK is 1 and SINGULAR is
        /// 2 by implicit numbering.
        /// </summary>
        READ_POS_ERR = -1,               /*读取错误*/
        READ_POS_ING = 0,                /*读取中*/
        READ_POS_OK,                     /*读取完成*/
        READ_POS_SINGULAR                /*读取奇异点*/
    }

    /// <summary>
    /// Vision/OTM和MCS状态值定义
    /// </summary>
    public enum VISION_OTM_AND_MECHUNIT_STATE : ushort
    {
        /// <summary>
        /// Both link-state enums start at ALL_OFF equal to 0, but ABNORMAL is 3 here and 5 in
        /// VISION_OTM_AND_ETHERCAT_STATE.
        /// </summary>
        ALL_OFF,                /*Vision/OTM和MCS模块都关闭/离线*/
        MECHUNIT_ON,            /*Vision/OTM和MCS模块在线且不是在联动状态*/
        VISION_OTM_ON,          /*Vision/OTM和MCS模块在线*/
        ABNORMAL,               /*Vision/OTM和MCS模块异常*/
    }

    /// <summary>
    /// Vision/OTM和Ethercat状态值定义
    /// </summary>
    public enum VISION_OTM_AND_ETHERCAT_STATE : ushort
    {
        ALL_OFF,                /*Vision/OTM和Ethercat模块都关闭/离线*/
        ETHERCAT_ON,            /*Vision/OTM和Ethercat模块在线且不是在联动状态*/
        VISION_OTM_MASTER_ON,   /*Vision/OTM和Ethercat模块在线*/
        VISION_OTM_SLAVE_ON,    /*Vision/OTM在线是从站模式*/
        VISION_OTM_MASTER_AND_ETHERCAT_ON,   /*Vision/OTM在线是主站模式且Ethercat模块在线*/
        ABNORMAL,               /*Vision/OTM和Ethercat模块异常*/
    }

    #endregion
}
