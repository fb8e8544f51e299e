/*
 * Exposes the robot controller's data layer to managed callers as one partial class, mostly
 * through thin wrappers that forward their arguments to TConvertFunc conversion functions and hand
 * back the native integer result unchanged. Commands and settings go through the static
 * data-service pointer, reads of versions, alarms, login mode and similar state go through the
 * static global-parameter pointer, and two methods use the error-queryer pointer. Because these
 * pointers are static, every instance, including the shared one returned by Inst, works against
 * the same native objects. A few static helpers copy managed strings, axis parameters and
 * positions into unmanaged memory at fixed byte offsets, two licensing helpers call
 * DBusiness_SDKapi directly, and Dispose(true) hands cleanup to ReleaseResources.
 */
using System;
using System.Runtime.InteropServices;
using InoRobUtil;
namespace MelraLia
{
    /// <summary>
    /// 和数据层有关的所有操作
    /// </summary>
    public unsafe partial class DataSerManage : System.IDisposable
    { 
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public DataSerManage() { }
        #endregion

        #region 和数据层有关的所有操作
        /// <summary>
        /// 数据层访问对象指针
        /// </summary>
        private static CDataSrvBase* s_pDataSrv;
        /// <summary>
        /// Static, like the data-service pointer, so all instances share it; only
        /// IErroCreateErroQueryer and IErroIsCreated pass it on.
        /// </summary>
        private static IErroQueryer* s_pIErroQueryer;
        /// <summary>
        /// Static pointer used by the read-side methods (versions, alarm and stop registers, login
        /// mode, safe-door state, power-down save type), while commands and writes go through
        /// s_pDataSrv.
        /// </summary>
        private static CGlobalParameter* s_pGlobalParam;

        /// <summary>
        /// Instance field rather than static, so a DataSerManage created with new holds its own
        /// value here, separate from the singleton's.
        /// </summary>
        private MMsgServerRecv _pMMsgServerRecv;
        /// <summary>
        /// Public raw pointer with no length stored beside it, so any code indexing into it must
        /// know the buffer size from somewhere else.
        /// </summary>
        public byte* _pBusBuf;

        /// <summary>
        /// 单件模式管理全局DataSerManage实例
        /// </summary>
        private static DataSerManage m_inst = null;

        /// <summary>
        /// 获取全局唯一的DataSerManage实例
        /// </summary>
        /// <returns></returns>
        public static DataSerManage Inst() 
        { 
            // The instance is created on the first call and every later call returns that same
            // object; the constructor is public as well, so other instances can exist, but they
            // still share the static pointers.
            if (m_inst == null) 
            { 
                // Assigned to the static field, so the object lives for the rest of the process
                // unless something resets m_inst.
                m_inst = new DataSerManage(); 
            } 
            // On the second and later calls this returns the cached object without constructing
            // anything.
            return m_inst; 
        }
        #endregion

        #region 系统主版本号

        /// <summary>
        /// 获取系统主版本号
        /// </summary>
        /// <returns> 主版本号 </returns>
        public double MGetMainVersion()
        {
            // Reads from the global-parameter pointer, not the data service, and returns the
            // version as a double rather than as an error code.
            return TConvertFunc.ToCSharpFunc_hhk(s_pGlobalParam);
        }

        #endregion

        #region basic info

        /// <summary>
        /// 更改静态任务：
        /// 0开始，1暂停，2继续，3结束，4取消，5快进，6快退；
        /// 备注（2024年4月21日）：
        /// 静态任务为单轴运动目前，和轨迹回放没有关系
        /// </summary>
        /// <param name="StaticTask"></param>
        /// <returns></returns>
        public int MWriteStaticTask(byte StaticTask)
        {
            // The byte is forwarded without a range check, so a value outside the listed 0–6 codes
            // reaches the native side unchanged; the native result is returned as the error code.
            int nErr = TConvertFunc.ToCSharpFunc_ibo(s_pDataSrv, StaticTask);
            return nErr;
        }

        /// <summary>
        /// 更改动态任务：
        /// 0开始，1暂停，2继续，3结束，4取消，5快进，6快退，
        /// 7连续复位，8连续停止，9连续暂停，10连续继续；
        /// 备注（2024年4月21日）：
        /// 动态任务为轨迹回放任务
        /// </summary>
        /// <param name="DynTask"></param>
        /// <returns></returns>
        public int MWriteDynamicTask(byte DynTask)
        {
            // The byte is forwarded without a range check, so values above 10 reach the native
            // side as they are.
            int nErr = TConvertFunc.ToCSharpFunc_ibo(s_pDataSrv, DynTask);
            return nErr;
        }

        /// <summary>
        /// 切换语言
        /// </summary>
        /// <param name="lankind">语言编号</param>
        /// <returns>成功返回0</returns>
        public int MWriteLanKind(int lankind)
        {
            // The language number is passed straight through; per the summary, 0 means success and
            // anything else is the native error code.
            int nErr = TConvertFunc.ToCSharpFunc_ibl(s_pDataSrv, lankind);
            return nErr;
        }

        /// <summary>
        /// 功能：手动断开连接
        /// </summary>
        /// <param name="bDisconnMaunal"></param>
        public void MSetMaunalDisconect(System.ValueType bDisconnMaunal)
        {
            // The cast unboxes, so the argument must be a boxed bool: a boxed int throws
            // InvalidCastException and null throws NullReferenceException before the native call
            // is made.
            TConvertFunc.ToCSharpFunc_ibk(s_pDataSrv, (bool)bDisconnMaunal);
        }

        #endregion

        #region 急停

        /// <summary>
        /// 急停方式 1：启动急停  0：停止急停
        /// </summary>
        /// <returns></returns>
        public int MEmgeStopOn()
        {
            // Takes no parameter; releasing the stop is a separate call, MEmgeStopOff, which goes
            // through a different conversion function.
            int rst = TConvertFunc.ToCSharpFunc_ibf(s_pDataSrv);
            return rst;
        }

        /// <summary>
        /// 急停方式
        /// 0：停止急停
        /// </summary>
        /// <returns></returns>
        public int MEmgeStopOff()
        {
            // Counterpart to MEmgeStopOn; the result code comes back unchanged.
            int rst = TConvertFunc.ToCSharpFunc_ibe(s_pDataSrv);
            return rst;
        }

        #endregion

        #region 系统示教

        /// <summary>
        /// 设置示教自动标定模式
        /// </summary>
        /// <param name="flag"> 标定方式，0：固定模式 </param>
        /// <returns></returns>
        public int MWriteTeachAutoCalibration(int flag)
        {
            // The flag is forwarded as an int; only 0 is documented, and other values are passed
            // through unchecked.
            int nErr = TConvertFunc.ToCSharpFunc_ibd(s_pDataSrv, flag);
            return nErr;
        }

        /// <summary>
        /// 示教状态切换
        /// </summary>
        /// <param name="nCrMode">模式1：示教模式；模式2：系统模式</param>
        /// <returns></returns>
        public int MChangeMode(int nCrMode)
        {
            // The mode is forwarded as an int with no check against the two documented modes.
            int nErr = TConvertFunc.ToCSharpFunc_ibc(s_pDataSrv, nCrMode);
            return nErr;
        }

        /// <summary>
        /// 示教命令
        /// </summary>
        /// <param name="AxisId">轴ID号</param>
        /// <param name="TurnDir">转动方向</param>
        /// <param name="PressState">按键状态(1按键按下,0键松开)</param>
        /// <returns></returns>
        public int MTeachCmd(int AxisId, M_ROTATE_DIR TurnDir, M_PRESS_STATE PressState)
        {
            // Both enum casts keep the underlying numeric value, and C# does not check that the
            // value is defined in ROTATE_DIR or PRESS_STATE, so M_ enum values must line up
            // numerically with the native enums.
            int nErr = TConvertFunc.ToCSharpFunc_ibb(s_pDataSrv, AxisId, (ROTATE_DIR)TurnDir, (PRESS_STATE)PressState);
            return nErr;
        }

        /// <summary>
        /// 摇杆示教命令
        /// </summary>
        /// <param name="AxisGroup">摇杆映射轴组 0-5</param>
        /// <param name="nXVal">x轴方向 -1~1</param>
        /// <param name="nYVal">y轴方向 -1~1</param>
        /// <param name="nZVal">z轴方向 -1~1</param>
        /// <param name="JogProp">操作杆对应的速度输出比例 : -1~1</param>
        /// <returns></returns>
        public int MTeachRockCmd(int AxisGroup, int nXVal, int nYVal, int nZVal, int JogProp)
        {
            // All five ints go through unclamped; the -1~1 ranges in the summary are not enforced
            // here.
            int nErr = TConvertFunc.ToCSharpFunc_iba(s_pDataSrv, AxisGroup, nXVal, nYVal, nZVal, JogProp);
            return nErr;
        }

        /// <summary>
        /// 电机机内启动
        /// </summary>
        /// <returns></returns>
        public int MElecMachiEnable([MarshalAs(UnmanagedType.U1)] bool bEnable)
        {
            // The native side takes a uint, so true becomes 1 and false becomes 0.
            uint uEnable = (bEnable == true) ? 1u : 0u;
            int nErr = TConvertFunc.ToCSharpFunc_iaz(s_pDataSrv, uEnable);
            return nErr;
        }

        /// <summary>
        /// 设置当前坐标类型
        /// </summary>
        /// <param name="nType">坐标类型转动方向</param>
        /// <returns>0：成功，错误码：失败</returns>
        public int MSetCoordType(M_COORD_TYPE nType)
        {
            // Enum-to-enum cast by numeric value; an M_COORD_TYPE with no matching CoordType
            // member still passes through as its number.
            int nErr = TConvertFunc.ToCSharpFunc_iaw(s_pDataSrv, (CoordType)nType);
            return nErr;
        }

        #endregion

        #region 设置运行时速度等级

        /// <summary>
        /// 设置自动速度等级
        /// </summary>
        /// <param name="nGrade">速度等级</param>
        /// <returns>0：成功,-1：失败</returns>
        public int MSetSpeedGrade(int nGrade)
        {
            // The grade is forwarded without a range check.
            int nErr = TConvertFunc.ToCSharpFunc_iav(s_pDataSrv, nGrade);
            return nErr;
        }

        /// <summary>
        /// 设置示教键盘点动速度等级
        /// </summary>
        /// <param name="nGrade">示教键盘点动速度等级</param>
        /// <returns>0：成功,-1：失败</returns>
        public int MSetSpeedJogGrade(int nGrade)
        {
            // Jog grade goes through a different conversion function from the automatic grade in
            // MSetSpeedGrade, so the two settings are independent.
            int nErr = TConvertFunc.ToCSharpFunc_iau(s_pDataSrv, nGrade);
            return nErr;
        }

        #endregion


        #region 运动控制

        #region 单段运行相关
        /// <summary>
        /// 取消单段执行的动作
        /// </summary>
        /// <returns> 正常取消返回true，否则返回false. (发送请求处理任务消息) </returns>
        public int MCancelStep()
        {
            // Returns the native int code rather than a bool.
            int nErr = TConvertFunc.ToCSharpFunc_iat( s_pDataSrv);
            return nErr;
        }
        #endregion
        #region 启动停止
        public int MStartMove(int taskId)
        {
            // taskId is forwarded as given; no bounds check is made here.
            int nErr = TConvertFunc.ToCSharpFunc_ias(s_pDataSrv, taskId);
            return nErr;
        }

        public int MStopMove(int taskId)
        {
            // Same shape as MStartMove: the task id goes out and the native code comes back
            // unchanged.
            int nErr =TConvertFunc.ToCSharpFunc_iar(s_pDataSrv,taskId);
        return nErr;
        }

        /// <summary>
        /// 暂停
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public int MPause(int taskId)
        {
            // Pauses by task id; resuming is not a separate method here and goes through whichever
            // start or task command the caller uses.
            int nErr = TConvertFunc.ToCSharpFunc_iaq(s_pDataSrv, taskId);
            return nErr;
        }





        /// <summary>
        /// 轨迹回放，双击按钮单次运行指令
        /// </summary>
        /// <param name="taskId">0~CTRLOBJ_COUNT</param>
        /// <returns></returns>
        public int MMultiStart(int taskId)
        {
            // taskId is not checked against the documented upper bound before forwarding.
            int nErr = TConvertFunc.ToCSharpFunc_iap(s_pDataSrv, taskId);
            return nErr;
        }

        public int MMultiStop(int taskId)
        {
            // Multi-run counterpart of MStopMove, using its own conversion function.
            int nErr = TConvertFunc.ToCSharpFunc_iao(s_pDataSrv, taskId);
            return nErr;
        }

        public int MMultiSuspend(int taskId)
        {
            // Suspends the multi-run for the given task id; the native result is returned
            // unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_ian(s_pDataSrv, taskId);
            return nErr;
        }
        #endregion
        /// <summary>
        /// /传入光标前进一个序列命令
        /// </summary>
        /// <returns></returns>
        public int MOneStepAhead()
        {
            // Takes no task id, so it acts on whatever cursor the native side considers current.
            int nErr = TConvertFunc.ToCSharpFunc_iam(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 传入光标后退一个序列命令
        /// </summary>
        /// <returns></returns>
        public int MOneStepBack()
        {
            // Mirror of MOneStepAhead, moving one command back.
            int nErr = TConvertFunc.ToCSharpFunc_ial(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 设置当前执行的指令行数
        /// </summary>
        /// <param name="nId">设置当前光标行</param>
        /// <returns></returns>
        public int MSetCursorLine(int nId)
        {
            // The line number is forwarded without range checking against the program length.
            int nErr = TConvertFunc.ToCSharpFunc_iak(s_pDataSrv, nId);
            return nErr;
        }

        /// <summary>
        /// 状态切换急停
        /// 为兼容版本界面，可以维持，不能制作功能
        /// </summary>
        /// <param name="nValue">0:设备输入口急停 1:输入急停</param>
        /// <returns></returns>
        public int MEmergStop(int nValue)
        {
            // The value is passed through unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_iaj(s_pDataSrv, nValue);
            return nErr;
        }


        /// <summary>
        /// 设置断电错误
        /// </summary>
        /// <param name="nErro">1：轴没找到原点 2：轴没标定 </param>
        /// <returns></returns>
        public int MSetDisconErro(int nErro)
        {
            // Only codes 1 and 2 are documented; other values are forwarded as they are.
            int nErr = TConvertFunc.ToCSharpFunc_iai(s_pDataSrv, nErro);
            return nErr;
        }

        /// <summary>
        /// 错误复位操作。
        /// 1：系统错误复位
        /// 2：单执行单元复位
        /// 默认为0，系统错误复位和执行单元的错误复位
        /// </summary>
        /// <returns></returns>
        public int MReset(int nValue)
        {
            // 0 asks for both kinds of reset, per the summary; the value is not validated here.
            int nErr = TConvertFunc.ToCSharpFunc_iah(s_pDataSrv, nValue);
            return nErr;
        }

        /// <summary>
        /// 设置是否允许回原点
        /// </summary>
        /// <param name="bEnable">true：允许回原点 false : 不允许回原点</param>
        /// <returns></returns>
        public int MEnableHoming([MarshalAs(UnmanagedType.U1)] bool bEnable)
        {
            // Converted to 1u/0u because the native side takes a uint flag.
            uint uEnable = (bEnable == true) ? 1u : 0u;
            int nErr = TConvertFunc.ToCSharpFunc_iag(s_pDataSrv, uEnable);
            return nErr;
        }

        /// <summary>
        /// 报警清除
        /// </summary>
        /// <param name="PressState">按键状态(1按键按下,0键松开)</param>
        /// <returns></returns>
        public int MCleanWarning(M_PRESS_STATE PressState)
        {
            // The M_PRESS_STATE value is cast by number to PRESS_STATE, so press and release must
            // be sent as two separate calls.
            int nErr = TConvertFunc.ToCSharpFunc_iaf(s_pDataSrv, (PRESS_STATE)PressState);
            return nErr;
        }

        /// <summary>
        /// 文件保存命令
        /// </summary>
        /// <param name="nMark">1：保存遵从粘滑系数文件</param>
        /// <returns></returns>
        public int MWriteFileSaveFlag(int nMark)
        {
            // Only mark 1 is documented; the int is forwarded unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_iaa(s_pDataSrv, nMark);
            return nErr;
        }


        /// <summary>
        /// 设置视觉通讯模式
        /// </summary>
        /// <param name="VisionMode">通讯模式</param>
        public int MSetVisionMode(ushort VisionMode)
        {
            // The ushort mode goes through without checking.
            int nErr = TConvertFunc.ToCSharpFunc_hzv(s_pDataSrv, VisionMode);
            return nErr;
        }

        /// <summary>
        /// 设置机械手Solution的状态
        /// </summary>
        /// <param name="RobotMode">机械手模式</param>
        public int MSetRobotMode(short RobotMode)
        {
            // Signed short is forwarded unchanged, so negative modes reach the native side as they
            // are.
            int nErr = TConvertFunc.ToCSharpFunc_hzt(s_pDataSrv, RobotMode);
            return nErr;
        }

        /// <summary>
        /// 设置Jog时的距离
        /// </summary>
        /// <param name="dbJoint">轴运动距离</param>
        /// <param name="dbPos">线性运动距离</param>
        /// <param name="dbAngle">姿态运动距离</param>
        public int MWriteJogDistan(double dbJoint, double dbPos, double dbAngle)
        {
            // All three parameters are doubles, so the compiler will not catch swapped joint,
            // linear and attitude distances; the order must match the native call.
            int nErr = TConvertFunc.ToCSharpFunc_hzm(s_pDataSrv, dbJoint, dbPos, dbAngle);
            return nErr;
        }

        /// <summary>
        /// 设置综合Jog时的距离
        /// </summary>
        /// <param name="dbJoint">轴运动距离</param>
        /// <param name="dbPos">线性运动距离</param>
        /// <param name="dbAngle">姿态运动距离</param>
        public int MWriteTransJogDistan(double dbJoint, double dbPos, double dbAngle)
        {
            // Same argument order as MWriteJogDistan but a different conversion function, so the
            // two jog distances are stored separately.
            int nErr = TConvertFunc.ToCSharpFunc_hzk(s_pDataSrv, dbJoint, dbPos, dbAngle);
            return nErr;
        }

        /// <summary>
        /// 设置续走命令
        /// </summary>
        /// <param name="exeRecover">续走命令</param>
        public int MWritePathRecoverCmd(int exeRecover)
        {
            // The recover command is forwarded as an int.
            int nErr = TConvertFunc.ToCSharpFunc_hzh(s_pDataSrv, exeRecover);
            return nErr;
        }

        /// <summary>
        /// 设置圆弧服从模式
        /// </summary>
        /// <param name="nMode">圆弧服从模式</param>
        public int MWriteCirInterpMode(int nMode)
        {
            // The mode is forwarded without range checking.
            int nErr = TConvertFunc.ToCSharpFunc_hzf(s_pDataSrv, nMode);
            return nErr;
        }

        /// <summary>
        /// 设置坐标转换标志
        /// </summary>
        /// <param name="TransFlag">坐标转换标志</param>
        public int MWriteTransforFileFlag(short TransFlag)
        {
            // The short flag is passed through unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_hyy(s_pDataSrv, TransFlag);
            return nErr;
        }

        /// <summary>
        /// 设置退出标志
        /// </summary>
        /// <param name="QuitFlag">退出标志</param>
        public int MWriteQuitFileFlag(short QuitFlag)
        {
            // The quit flag is passed through as a short.
            int nErr = TConvertFunc.ToCSharpFunc_hyw(s_pDataSrv, QuitFlag);
            return nErr;
        }

        /// <summary>
        /// 设置是否发送调试info
        /// </summary>
        /// <param name="sValue">调试info标志</param>
        public int MWriteDebugInfoFlag(short sValue)
        {
            // Nonzero or zero is decided on the native side; this wrapper does not normalize the
            // value.
            int nErr = TConvertFunc.ToCSharpFunc_hys(s_pDataSrv, sValue);
            return nErr;
        }

        /// <summary>
        /// 鼠标创建json 文件
        /// </summary>
        /// <param name="dbValue"></param>
        /// <returns></returns>
        public int MWriteBackupDouble(double dbValue)
        {
            // The double is forwarded unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_hyq(s_pDataSrv, dbValue);
            return nErr;
        }
        /// <summary>
        /// Acceleration time is forwarded as an int; no unit or range is enforced here.
        /// </summary>
        public int MWriteAccTime(int nTime)
        {
            int nErr = TConvertFunc.ToCSharpFunc_hxd(s_pDataSrv, nTime);
            return nErr;
        }
        /// <summary>
        /// 写控制轴数.
        /// </summary>
        /// <param name="nAxisNumb"> 轴数. </param>
        /// <returns></returns>
        public int MWriteCtrlAxisNumb(int nAxisNumb)
        {
            // The axis count is forwarded without checking it against the number of axes actually
            // present.
            int nErr = TConvertFunc.ToCSharpFunc_hxb(s_pDataSrv, nAxisNumb);
            return nErr;
        }

        public int MWriteDefValueMark(int nDefault)
        {
            // The default mark is forwarded as an int.
            int nErr = TConvertFunc.ToCSharpFunc_hwz(s_pDataSrv, nDefault);
            return nErr;
        }
        /// <summary>
        /// 写环境温度
        /// </summary>
        /// <param name="calibFlag"></param>
        /// <param name="temperature">环境温度.</param>
        public int MWriteAmbientTemperature(ushort calibFlag, double temperature)
        {
            // calibFlag comes first and temperature second; the native call receives them in that
            // order.
            int nErr = TConvertFunc.ToCSharpFunc_hvs(s_pDataSrv, calibFlag, temperature);
            return nErr;
        }

        /// <summary>
        /// 写过热报警开关
        /// </summary>
        /// <param name="uSwitch">1.过热报警开关未开 0.过热报警开关关闭.</param>
        public int MWriteOverHeatLimit(ushort uSwitch)
        {
            // The ushort switch value is forwarded unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_hvn(s_pDataSrv, uSwitch);
            return nErr;
        }

        /// <summary>
        /// 写负载报警开关
        /// </summary>
        /// <param name="uSwitch">1.负载报警开关未开 2.负载报警开关关闭.</param>
        public int MWriteOverLoadLimit(ushort uSwitch)
        {
            // The switch value goes through as given; no mapping is applied between the documented
            // codes and the native ones.
            int nErr = TConvertFunc.ToCSharpFunc_hvl(s_pDataSrv, uSwitch);
            return nErr;
        }

        /// <summary>
        /// 重置历史最大负载.
        /// </summary>
        public int MResetHistoryMaxLoad()
        {
            // No arguments; the reset happens entirely on the native side.
            int nErr = TConvertFunc.ToCSharpFunc_hvj(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 写直角坐标系下工具端最大速度
        /// </summary>
        public int MWriteCoorMaxSpeed(double dbSpeed)
        {
            // These speed and acceleration setters all take a single double, so calling the wrong
            // one compiles silently; each uses its own conversion function.
            int nErr = TConvertFunc.ToCSharpFunc_hvh(s_pDataSrv, dbSpeed);
            return nErr;
        }

        /// <summary>
        /// 写示教时，直角坐标系下工具端最大速度
        /// </summary>
        /// <param name="dbSpeed">直角坐标系下工具端最大速度.</param>
        public int MWriteTeachCoorMaxSpeed(double dbSpeed)
        {
            // Teach-mode counterpart of MWriteCoorMaxSpeed, stored separately from the run-time
            // limit.
            int nErr = TConvertFunc.ToCSharpFunc_hvf(s_pDataSrv, dbSpeed);
            return nErr;
        }

        /// <summary>
        /// 设置直角坐标下方向速度最大值
        /// </summary>
        /// <param name="dbGuiseSpeed">直角坐标下方向速度最大值.</param>
        public int MWriteMaxGuiseSpeed(double dbGuiseSpeed)
        {
            // The limit is forwarded unchanged; no check against the tool-end speed is made here.
            int nErr = TConvertFunc.ToCSharpFunc_hvd(s_pDataSrv, dbGuiseSpeed);
            return nErr;
        }

        /// <summary>
        /// 设置示教时，直角坐标下方向速度最大值.
        /// </summary>
        /// <param name="dbGuiseSpeed">直角坐标下方向速度最大值.</param>
        public int MWriteTeachMaxGuiseSpeed(double dbGuiseSpeed)
        {
            // Teach-mode counterpart of MWriteMaxGuiseSpeed.
            int nErr = TConvertFunc.ToCSharpFunc_hvb(s_pDataSrv, dbGuiseSpeed);
            return nErr;
        }

        /// <summary>
        /// 写直角坐标系下工具端最大加速度.
        /// </summary>
        /// <param name="dbAcc">直角坐标系下工具端最大速度.</param>
        public int MWriteCoorMaxAcc(double dbAcc)
        {
            // The acceleration limit is forwarded as a double without a range check.
            int nErr = TConvertFunc.ToCSharpFunc_huz(s_pDataSrv, dbAcc);
            return nErr;
        }

        /// <summary>
        /// 写示教时，直角坐标系下工具端最大加速度.
        /// </summary>
        /// <param name="dbAcc">直角坐标系下工具端最大加速度.</param>
        public int MWriteTeachCoorMaxAcc(double dbAcc)
        {
            // Teach-mode counterpart of MWriteCoorMaxAcc.
            int nErr = TConvertFunc.ToCSharpFunc_hux(s_pDataSrv, dbAcc);
            return nErr;
        }

        /// <summary>
        /// 设置直角坐标下方向加速度最大值.
        /// </summary>
        /// <param name="dbGuiseAcc">直角坐标下方向加速度最大值.</param>
        public int MWriteMaxGuiseAcc(double dbGuiseAcc)
        {
            // Forwarded unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_huv(s_pDataSrv, dbGuiseAcc);
            return nErr;
        }

        /// <summary>
        /// 设置示教时，直角坐标下方向加速度最大值.
        /// </summary>
        /// <param name="dbGuiseAcc">直角坐标下方向加速度最大值.</param>
        public int MWriteTeachMaxGuiseAcc(double dbGuiseAcc)
        {
            // Teach-mode counterpart of MWriteMaxGuiseAcc.
            int nErr = TConvertFunc.ToCSharpFunc_hut(s_pDataSrv, dbGuiseAcc);
            return nErr;
        }

        /// <summary>
        /// 写直角坐标系下工具端最大急停减速度.
        /// </summary>
        /// <param name="dbStopDec">直角坐标系下工具端最大速度.</param>
        public int MWriteCoorMaxDec(double dbStopDec)
        {
            // The stop deceleration is forwarded without a range check.
            int nErr = TConvertFunc.ToCSharpFunc_hur(s_pDataSrv, dbStopDec);
            return nErr;
        }

        /// <summary>
        /// 设置直角坐标下方向减速度最大值.
        /// </summary>
        /// <param name="dbGuiseStopDec">直角坐标下方向减速度最大值.</param>
        public int MWriteGuiseMaxDec(double dbGuiseStopDec)
        {
            // Forwarded unchanged, through its own conversion function.
            int nErr = TConvertFunc.ToCSharpFunc_hup(s_pDataSrv, dbGuiseStopDec);
            return nErr;
        }

        /// <summary>
        /// 设置活性自适应启停软件开关.
        /// </summary>
        /// <param name="InterferenceFlag">0 未启用。1 启用..</param>
        public int MWriteActiveInterference(short InterferenceFlag)
        {
            // The short flag is forwarded as given; values other than 0 and 1 are not rejected.
            int nErr = TConvertFunc.ToCSharpFunc_hum(s_pDataSrv, InterferenceFlag);
            return nErr;
        }

        /// <summary>
        /// 重置当前碰撞等级（示教部分） 仅碰撞功能有效为主
        /// </summary>
        public int MResetColDetectRecommadDegree_Teach()
        {
            // Declared here and assigned on both branches below.
            int nErr;
            // No argument; the reset is done on the native side.
            int rst = TConvertFunc.ToCSharpFunc_hug(s_pDataSrv);
            // Both branches return the native value: a nonzero result such as -3 comes back as -3,
            // and 0 comes back as 0.
            if (rst != 0)
            {
                nErr = rst;
            }
            else
            {
                nErr = 0;   //MEC_NO_ERROR
            }
            return nErr;
        }

        /// <summary>
        /// 重置当前碰撞等级（工作部分） 仅碰撞功能有效为主
        /// </summary>
        public int MResetColDetectRecommadDegree_PlayBack()
        {
            // Same pattern as the teach-mode reset above.
            int nErr;
            // Playback counterpart of MResetColDetectRecommadDegree_Teach, using a different
            // conversion function.
            int rst = TConvertFunc.ToCSharpFunc_huc(s_pDataSrv);
            if (rst != 0)
            {
                // Nonzero native results are returned as they are.
                nErr = rst;
            }
            else
            {
                nErr = 0;   //MEC_NO_ERROR
            }
            return nErr;
        }

        /// <summary>
        /// 设置碰撞检测等级.
        /// </summary>
        public int MWriteColDetectLevelPara(ushort para)
        {
            // The branch below returns the native result in both cases.
            int nErr;
            // The ushort level is forwarded without a range check.
            int rst = TConvertFunc.ToCSharpFunc_hua(s_pDataSrv, para);
            if (0 != rst)
            {
                nErr = rst;
            }
            else
            {
                nErr = 0;   //MEC_NO_ERROR
            }
            return nErr;
        }


        /// <summary>
        /// 写减振开启模式
        /// </summary>
        /// <param name="nMode"></param>
        /// <returns></returns>
        public int MWriteVibCtrMode(ushort nMode)
        {
            int nErr;
            // The mode is forwarded unchanged and the native code is returned without further
            // checks.
            nErr = TConvertFunc.ToCSharpFunc_htx(s_pDataSrv, nMode);

            return nErr;
        }

        /// <summary>
        /// 启动转矩模型自学习.
        /// </summary>
        public int MStartTorqueModelRectifyAutoLearn()
        {
            // Starts the learning on the native side; no completion is awaited here.
            int nErr = TConvertFunc.ToCSharpFunc_htw(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 加载数据.
        /// </summary>
        public int MWriteLearnDataLoad()
        {
            // No arguments; the load happens on the native side.
            int nErr = TConvertFunc.ToCSharpFunc_hts(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 恢复出厂默认值（碰撞学习，自学习密度矩阵）.
        /// </summary>
        public int MWriteLearnDataRestoreToDefault()
        {
            // Restores defaults with no confirmation step in this wrapper.
            int nErr = TConvertFunc.ToCSharpFunc_htq(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 清零修正学习值filemark
        /// </summary>
        public int MWriteClearLearnData()
        {
            // Clears the learned values on the native side and returns the result code.
            int nErr = TConvertFunc.ToCSharpFunc_htp(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 写触电开启模式
        /// </summary>
        public int MWriteGryoErrSenMode(ushort nMode)
        {
            int nErr;
            // The ushort mode is forwarded unchanged.
            nErr = TConvertFunc.ToCSharpFunc_htl(s_pDataSrv, nMode);


            return nErr;
        }


        /// <summary>
        /// 更新用户警告配置系统中的变更项到实际生效
        /// </summary>
        public void MUpdateUserAlarmConfig()
        {
            // Works through the global-parameter pointer and is void, so the caller gets no result
            // code for this update.
            TConvertFunc.ToCSharpFunc_hth(s_pGlobalParam);
        }

        /// <summary>
        /// 设置数据库等待速度
        /// </summary>
        /// <param name="StationBookSpeed"></param>
        /// <returns></returns>
        public int MWriteStationBookSpeed(short StationBookSpeed)
        {
            // The short speed is forwarded unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_htf(s_pDataSrv, StationBookSpeed);
            return nErr;
        }

        /// <summary>
        /// 写IO板卡映射的原始数据
        /// </summary>
        /// <param name="nForceInH"></param>
        /// <param name="nForceInL"></param>
        /// <param name="nForceOutH"></param>
        /// <param name="nForceOutL"></param>
        /// <returns></returns>
        public int MWriteForceIoData(UInt64 nForceInH, UInt64 nForceInL, UInt64 nForceOutH, UInt64 nForceOutL)
        {
            // Four ulong words of the same type, so the compiler will not catch a swapped high/low
            // or in/out pair; the order is in-high, in-low, out-high, out-low.
            int nErr = TConvertFunc.ToCSharpFunc_hel(s_pDataSrv, nForceInH, nForceInL, nForceOutH, nForceOutL);
            return nErr;
        }

        /// <summary>
        /// 电机机内启动
        /// </summary>
        /// <param name="nModeKind">电机模式标识： </param>
        /// <returns></returns>
        public int MElecMachiModeChange(int nModeKind)
        {
            // The mode kind is forwarded as an int.
            int nErr = TConvertFunc.ToCSharpFunc_htd(s_pDataSrv, nModeKind);
            return nErr;
        }

        /// <summary>
        /// 写IO板卡映射的原始数据
        /// </summary>
        /// <param name="nForceInH"></param>
        /// <param name="nForceInL"></param>
        /// <param name="nForceOutH"></param>
        /// <param name="nForceOutL"></param>
        /// <returns></returns>
        public int MWriteSysForceIoData(ushort nForceInH, ushort nForceInL, ushort nForceOutH, ushort nForceOutL)
        {
            // Same word order as MWriteForceIoData, but with ushort words and a different
            // conversion function.
            int nErr = TConvertFunc.ToCSharpFunc_htc(s_pDataSrv, nForceInH, nForceInL, nForceOutH, nForceOutL);
            return nErr;
        }

        /// <summary>
        /// 电机机内启动(批量模式)
        /// </summary>
        /// <returns></returns>
        public int MElecMachiEnable_mul([MarshalAs(UnmanagedType.U1)] bool bEnable)
        {
            // Batch variant of MElecMachiEnable; it maps the bool to 1u/0u the same way but calls
            // a different conversion function.
            uint uEnable = (bEnable == true) ? 1u : 0u;
            int nErr = TConvertFunc.ToCSharpFunc_hsz(s_pDataSrv, uEnable);
            return nErr;
        }

        /// <summary>
        /// 电机机内加减速（批量模式）
        /// </summary>
        /// <param name="nModeKind">电机模式标识： </param>
        /// <returns></returns>
        public int MElecMachiModeChange_mul(int nModeKind)
        {
            // Batch variant of MElecMachiModeChange.
            int nErr = TConvertFunc.ToCSharpFunc_hsy(s_pDataSrv, nModeKind);
            return nErr;
        }
        /// <summary>
        /// 设置速度百分比.
        /// </summary>
        /// <param name="nVelPercent">速度百分比.</param>
        public int MWriteVelPercent(int nVelPercent)
        {
            // No clamping to 0–100 is done before forwarding.
            int nErr = TConvertFunc.ToCSharpFunc_hsw(s_pDataSrv, nVelPercent);
            return nErr;
        }
        /// <summary>
        /// 设置加速度百分比.
        /// </summary>
        /// <param name="nAccPercent">加速度百分比.</param>
        public int MWriteAccPercent(int nAccPercent)
        {
            // The percentage is forwarded without clamping.
            int nErr = TConvertFunc.ToCSharpFunc_hsu(s_pDataSrv, nAccPercent);
            return nErr;
        }

        /// <summary>
        /// 读急停信息
        /// </summary>
        /// <returns></returns>
        public int MReadErroStop(ref int ErroStop)
        {
            // The value read from the global parameters is written through the ref argument.
            ErroStop = TConvertFunc.ToCSharpFunc_hhm(s_pGlobalParam);
            // Always 0, so the return value says nothing about whether the read succeeded.
            int nErr = 0;
            return nErr;
        }

        /// <summary>
        /// 读报警寄存器
        /// </summary>
        /// <param name="WaringNo"></param>
        public int MReadWaringNo(ref int WaringNo)
        {
            // Same pattern as MReadErroStop: the register value goes out through ref.
            WaringNo = TConvertFunc.ToCSharpFunc_hhn(s_pGlobalParam);
            // The return is fixed at 0.
            int nErr = 0;
            return nErr;
        }

        public int MWriteErroFileMark(int nMark)
        {
            // The mark is forwarded as an int.
            int nErr = TConvertFunc.ToCSharpFunc_hsm(s_pDataSrv, nMark);
            return nErr;
        }
        public int MWriteHisWarning(int nLineFlg)
        {
            // The line flag is forwarded unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_hse(s_pDataSrv, nLineFlg);
            return nErr;
        }

        /// <summary>
        /// 写通讯周期
        /// </summary>
        /// <param name="sCycle"></param>
        /// <returns></returns>
        public int MWriteCommCycle(short sCycle)
        {
            // The cycle is forwarded as a short without a range check.
            int nErr = TConvertFunc.ToCSharpFunc_hrx(s_pDataSrv, sCycle);
            return nErr;
        }

        /// <summary>
        /// 写ECAT通讯版本
        /// </summary>
        /// <param name="eECatVer"></param>
        /// <returns></returns>
        public int MWriteECatVerSet(M_ECAT_VER eECatVer)
        {
            // Cast by numeric value from M_ECAT_VER to ECAT_VER.
            int nErr = TConvertFunc.ToCSharpFunc_hrv(s_pDataSrv, (ECAT_VER)eECatVer);
            return nErr;
        }

        /// <summary>
        /// 写伺服工作模式
        /// </summary>
        /// <param name="eMode"></param>
        /// <returns></returns>
        public int MWriteServoWorkMode(M_SERVO_MODE eMode)
        {
            // Cast by numeric value from M_SERVO_MODE to SERVO_MODE; it shares that enum with
            // MWriteIRServoWorkMode.
            int nErr = TConvertFunc.ToCSharpFunc_hrt(s_pDataSrv, (SERVO_MODE)eMode);
            return nErr;
        }

        /// <summary>
        /// 写子站数量
        /// </summary>
        /// <param name="sNumb"></param>
        /// <returns></returns>
        public int MWriteSubStationNumb(short sNumb)
        {
            // The station count is forwarded without checking it against the configured bus.
            int nErr = TConvertFunc.ToCSharpFunc_hrr(s_pDataSrv, sNumb);
            return nErr;
        }

        /// <summary>
        /// 写智能IO通讯周期
        /// </summary>
        /// <param name="sCycle"></param>
        /// <returns></returns>
        public int MWriteIRCommCycle(short sCycle)
        {
            // Smart-IO counterpart of MWriteCommCycle, using its own conversion function.
            int nErr = TConvertFunc.ToCSharpFunc_hrm(s_pDataSrv, sCycle);
            return nErr;
        }

        /// <summary>
        /// 写智能IO通讯版本
        /// </summary>
        /// <param name="eIRVer"></param>
        /// <returns></returns>
        public int MWriteIRVerSet(M_IR_VER eIRVer)
        {
            // Cast by numeric value from M_IR_VER to IR_VER.
            int nErr = TConvertFunc.ToCSharpFunc_hrk(s_pDataSrv, (IR_VER)eIRVer);
            return nErr;
        }

        /// <summary>
        /// 写智能IO伺服工作模式
        /// </summary>
        /// <param name="eMode"></param>
        /// <returns></returns>
        public int MWriteIRServoWorkMode(M_SERVO_MODE eMode)
        {
            // Takes the same M_SERVO_MODE enum as MWriteServoWorkMode but forwards through the
            // smart-IO conversion function.
            int nErr = TConvertFunc.ToCSharpFunc_hri(s_pDataSrv, (SERVO_MODE)eMode);
            return nErr;
        }

        /// <summary>
        /// 写智能IO子站数量
        /// </summary>
        /// <param name="sNumb"></param>
        /// <returns></returns>
        public int MWriteIRSubStationNumb(short sNumb)
        {
            // Smart-IO counterpart of MWriteSubStationNumb.
            int nErr = TConvertFunc.ToCSharpFunc_hrg(s_pDataSrv, sNumb);
            return nErr;
        }

        /// <summary>
        /// Belt index first, then function index; both are ushort, so swapping them compiles.
        /// </summary>
        public int MWriteCnvorPara(ushort u16BeltIndex, ushort u16FuncIndex)
        {
            int nErr;
            // Both values are forwarded unchanged.
            int rst = TConvertFunc.ToCSharpFunc_hqw(s_pDataSrv, u16BeltIndex, u16FuncIndex);
            // Either branch yields the native result, so the method returns rst as it is.
            if (0 != rst)
            {
                nErr = rst;
            }
            else
            {
                // Only reached when rst is already 0.
                nErr = 0;
            }
            return nErr;
        }

        /// <summary>
        /// 传送带超范围数量清零
        /// </summary>
        public int MClearWorkpieceBeyondBoundaryNum(ushort u16BeltIndex)
        {
            int nErr;
            // The belt index is forwarded without checking it against the number of belts.
            int rst = TConvertFunc.ToCSharpFunc_hqt(s_pDataSrv, u16BeltIndex);
            // Same pass-through as above: a nonzero rst is returned, and 0 stays 0.
            if (0 != rst)
            {
                nErr = rst;
            }
            else
            {
                nErr = 0;   //MEC_NO_ERROR
            }
            return nErr;
        }

        /// <summary>
        /// Profinet工控机固件升级
        /// </summary>
        public int MBeginProfinetUpgrade()
        {
            // No arguments; the upgrade is started on the native side, and only its start result
            // is returned here.
            int nErr = TConvertFunc.ToCSharpFunc_hpr(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        ///  磁盘工具相关
        /// </summary>
        /// <param name="nCmd"></param>
        /// <returns></returns>
        public int MWriteSDFormatCmd(int nCmd)
        {
            // The command code is forwarded unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_hpn(s_pDataSrv, nCmd);
            return nErr;
        }

        public int MWriteSubProgMark(int nMark)
        {
            // The mark is forwarded as an int.
            int nErr = TConvertFunc.ToCSharpFunc_hpl(s_pDataSrv, nMark);
            return nErr;
        }

        /// <summary>
        /// 读机械原点保存状态
        /// </summary>
        /// <param name="nMark">0：没有保存断电原坐标数据 1：保存断电原坐标数据</param>
        /// <returns></returns>
        public int MReadMechaLock(ref int nMark)
        {
            // The mark is read from the global parameters into the ref argument; the return value
            // below is always 0.
            nMark = TConvertFunc.ToCSharpFunc_hhj(s_pGlobalParam);
            int nErr = 0;
            return nErr;
        }

        /// <summary>
        /// 写制动器开关状态
        /// </summary>
        /// <param name="nSwicth">1.开启 0.关闭</param>
        public int MWriteDynBrakeSwitch(ushort nSwicth)
        {
            // The switch value is forwarded unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_hpf(s_pDataSrv, nSwicth);
            return nErr;
        }

        /// <summary>
        /// 写使用初始化部分校验和开关状态
        /// </summary>
        /// <param name="nSwicth">1.关闭 0.开启</param>
        public int MWriteServoCheck(ushort nSwicth)
        {
            int nErr;
            // Casting ushort to byte keeps the low 8 bits, so 256 becomes 0 and 257 becomes 1.
            byte u8switch = (byte)nSwicth;
            // The same truncating cast is applied again directly in the argument.
            nErr = TConvertFunc.ToCSharpFunc_hpd(s_pDataSrv, (byte)nSwicth);
            return nErr;
        }

        /// <summary>
        /// 写使用轴号一致性检查开关状态
        /// </summary>
        /// <param name="nSwicth">1.关闭 0.开启</param>
        public int MWriteAxisNumNoDifference(ushort nSwicth)
        {
            int nErr;
            // Same truncation as MWriteServoCheck: only the low byte of nSwicth is sent.
            byte u8switch = (byte)nSwicth;
            // The truncated byte is what the native side receives.
            nErr = TConvertFunc.ToCSharpFunc_hpb(s_pDataSrv, (byte)nSwicth);
            return nErr;
        }

        /// <summary>
        /// Switch first, then mode; both are bytes, so their order must match the native call.
        /// </summary>
        public int MWriteSafeDoorCfg(byte nSwitch, byte nMode)
        {
            // Both bytes are forwarded unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_hoz(s_pDataSrv, nSwitch, nMode);
            return nErr;
        }

        /// <summary>
        /// The marshaling attribute only matters if the method is exposed to native code; ordinary
        /// managed callers just get a bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool MGetSafeDoorState()
        {
            // Reads the state through the global-parameter pointer and returns a bool directly,
            // with no error code.
            return TConvertFunc.ToCSharpFunc_hoy(s_pGlobalParam);
        }

        /// <summary>
        /// 清除机器人所有属性
        /// </summary>
        public int MClearInoRobShopCFG()
        {
            // Clears all properties on the native side, with no confirmation step in this wrapper.
            int nErr = TConvertFunc.ToCSharpFunc_hox(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 重置历史最大电流请求命令
        /// </summary>
        public int MResetHisMaxCurrent()
        {
            // No arguments; the reset request goes to the native side.
            int nErr = TConvertFunc.ToCSharpFunc_how(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 飞拍总闸相关
        /// </summary>
        /// <param name="outIndex"></param>
        /// <returns></returns>
        public int MWriteFlyShotIO(ushort outIndex)
        {
            // The output index is forwarded unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_hot(s_pDataSrv, outIndex);
            return nErr;
        }

        /// <summary>
        /// 启动方式
        /// </summary>
        public int MSetStartMode(byte nMode)
        {
            byte mMode;
            // The mode is inverted: 0 is sent as 1, and every other value, for example 5, is sent
            // as 0.
            if (nMode == 0)
            {
                mMode = 1;
            }
            else
            {
                mMode = 0;
            }
            // The first argument is always the constant 1; only the inverted mode varies between
            // calls.
            int nErr = TConvertFunc.ToCSharpFunc_hor(s_pDataSrv, 1, mMode);
            return nErr;
        }

        /// <summary>
        /// 写SN校验开关
        /// </summary>
        /// <param name="iSwitch">1:关闭 0:开启</param>
        /// <returns></returns>
        public int MWriteSNMatchSwitch(ushort iSwitch)
        {
            int nErr;
            // Truncates to the low byte before sending, so 256 is sent as 0.
            byte u8SNSwitch = (byte)iSwitch;
            // The byte is forwarded through the data-service pointer.
            nErr = TConvertFunc.ToCSharpFunc_hop(s_pDataSrv, u8SNSwitch);
            return nErr;
        }
        /// <summary>
        /// 清空历史SN
        /// </summary>
        /// <returns></returns>
        public int MWriteCmdResetSN()
        {
            // No arguments; the native side clears the stored serial numbers.
            int nErr = TConvertFunc.ToCSharpFunc_hoo(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 获取版本信息
        /// </summary>
        /// <returns>0:SR，1:SE</returns>
        public byte MGetVersionInfo()
        {
            // The byte is returned as read; values other than 0 and 1 are not mapped or rejected.
            byte robotType = TConvertFunc.ToCSharpFunc_hcg(s_pGlobalParam);
            return robotType;
        }

        /// <summary>
        /// 读取系统命令行反馈的伺服状态信息
        /// </summary>
        /// <returns></returns>
        public int MReadServoState()
        {
            // Despite the variable's name, this is the servo state read from the global
            // parameters, not a status of the call.
            int nErr = TConvertFunc.ToCSharpFunc_heh(s_pGlobalParam);
            return nErr;
        }

        /// <summary>
        /// 检查系统是否具备编辑权限
        /// </summary>
        /// <param name="u32RequestMode">申请权限模式</param>
        /// <returns></returns>
        public int MCheckEditPermission(uint u32RequestMode)
        {
            // The request mode goes to the global-parameter object, and its int answer is returned
            // unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_heg(s_pGlobalParam, u32RequestMode);
            return nErr;
        }

        /// <summary>
        /// 获取系统当前登录状态
        /// </summary>
        /// <returns></returns>
        public uint MGetCurSysLoginMode()
        {
            // Returns the mode as a uint straight from the global parameters.
            return TConvertFunc.ToCSharpFunc_hce(s_pGlobalParam);
        }

        /// <summary>
        /// 设置系统当前登录状态
        /// </summary>
        /// <param name="u32Mode"></param>
        /// <returns></returns>
        public void MSetCurSysLoginMode(uint u32Mode)
        {
            // Writes the mode into the global parameters and returns nothing, so the caller cannot
            // confirm the write.
            TConvertFunc.ToCSharpFunc_hcf(s_pGlobalParam, u32Mode);
        }

        /// <summary>
        /// 获取控制器版本头
        /// </summary>
        /// <returns></returns>
        public double MGetControllerVerHead()
        {
            // Returns a double read from the global parameters.
            return TConvertFunc.ToCSharpFunc_hef(s_pGlobalParam);
        }

        /// <summary>
        /// 开机自动升级总程序
        /// </summary>
        /// <param name="isUpdateBsp">是否升级Bsp_V5.img</param>
        /// <returns></returns>
        public int MStartupSystemUpgrade([MarshalAs(UnmanagedType.U1)] bool isUpdateBsp)
        {
            // Defaults to 1 when the Bsp image is not to be upgraded.
            int nUpdateType = 1;        //BTYA_A
            if (isUpdateBsp)
            {
                // Switches to 3 when isUpdateBsp is true; no other value is possible.
                nUpdateType = 3;        //BTYA_B
            }
            // The chosen 1 or 3 is cast to short for the native call.
            int nErr = TConvertFunc.ToCSharpFunc_hed(s_pDataSrv, (short)nUpdateType);
            return nErr;
        }

        /// <summary>
        /// 请求机器人工作模式（可能用于实际启动伺服参数写入）
        /// </summary>
        /// <param name="nSwitch">0.1以后打开伺服参数写入</param>
        /// <returns></returns>
        public int MWriteServoParaSwitch(ushort nSwitch)
        {
            // The switch is forwarded as a ushort without mapping.
            int nErr = TConvertFunc.ToCSharpFunc_hdt(s_pDataSrv, nSwitch);
            return nErr;
        }

        /// <summary>
        /// 写调试模式
        /// </summary>
        public int MWriteDebugMode(ushort u16DebugMode)
        {
            // The debug mode is forwarded unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_hdn(s_pDataSrv, u16DebugMode);
            return nErr;
        }

        /// <summary>
        /// 断开系统与UDP客户端服务者间的连接
        /// </summary>
        public int MUnInitUdpClient()
        {
            // Disconnects on the native side and returns its code.
            int nErr = TConvertFunc.ToCSharpFunc_hdj(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 写R寄存器
        /// </summary>
        /// <param name="RVar">要写入的值</param>
        /// <param name="RNo">要写入的寄存器编号</param>
        /// <returns></returns>
        public int MWriteRVar(int RVar, int RNo)
        {
            // Value first, register number second; both are ints, so swapped arguments compile and
            // write the wrong register.
            int nErr = TConvertFunc.ToCSharpFunc_hnh(s_pDataSrv, RVar, RNo);
            return nErr;
        }

        /// <summary>
        /// 写B寄存器
        /// </summary>
        /// <param name="BVar">要写入的值</param>
        /// <param name="BNo">要写入的寄存器编号</param>
        /// <returns></returns>
        public int MWriteBVar(Byte BVar, int BNo)
        {
            // The byte value and register number go through unchanged; no range check is made on
            // the number.
            int nErr = TConvertFunc.ToCSharpFunc_hng(s_pDataSrv, BVar, BNo);
            return nErr;
        }

        /// <summary>
        /// 写D寄存器
        /// </summary>
        /// <param name="DVar">要写入的值</param>
        /// <param name="DNo">要写入的寄存器编号</param>
        /// <returns></returns>
        public int MWriteDVar(double DVar, int DNo)
        {
            // The double value comes before the register number.
            int nErr = TConvertFunc.ToCSharpFunc_hnf(s_pDataSrv, DVar, DNo);
            return nErr;
        }

        /// <summary>
        /// 写长整型RV寄存器
        /// </summary>
        /// <param name="LRVar">要写入的值</param>
        /// <param name="LRNo">要写入的寄存器编号</param>
        /// <returns></returns>
        public int MWriteLRVar(int LRVar, int LRNo)
        {
            // Same argument order as MWriteRVar but a different conversion function, so this
            // targets a separate register bank.
            int nErr = TConvertFunc.ToCSharpFunc_hne(s_pDataSrv, LRVar, LRNo);
            return nErr;
        }

        /// <summary>
        /// 写长整型DV寄存器
        /// </summary>
        /// <param name="LDVar">要写入的值</param>
        /// <param name="LDNo">要写入的寄存器编号</param>
        /// <returns></returns>
        public int MWriteLDVar(double LDVar, int LDNo)
        {
            // The double value comes before the register number.
            int nErr = TConvertFunc.ToCSharpFunc_hnd(s_pDataSrv, LDVar, LDNo);
            return nErr;
        }

        /// <summary>
        /// 写长整型BV寄存器
        /// </summary>
        /// <param name="LBVar">要写入的值</param>
        /// <param name="LBNo">要写入的寄存器编号</param>
        /// <returns></returns>
        public int MWriteLBVar(byte LBVar, int LBNo)
        {
            // The byte value comes before the register number.
            int nErr = TConvertFunc.ToCSharpFunc_hnc(s_pDataSrv, LBVar, LBNo);
            return nErr;
        }

        /// <summary>
        /// 请求暂停电弧焊线程测试
        /// </summary>
        public int MPauseEmcCount()
        {
            // No arguments; the request is handled on the native side.
            int nErr = TConvertFunc.ToCSharpFunc_hmy(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 请求继续电弧焊线程测试
        /// </summary>
        public int MResetEmcCount()
        {
            // Counterpart of MPauseEmcCount, with no arguments.
            int nErr = TConvertFunc.ToCSharpFunc_hmx(s_pDataSrv);
            return nErr;
        }

        public int MStopEmcTest()
        {
            // Stops the test and returns the native code.
            int nErr = TConvertFunc.ToCSharpFunc_hmv(s_pDataSrv);
            return nErr;
        }

        public int MGetWSAError()
        {
            // Unlike the read-only getters, this goes through the data-service pointer rather than
            // the global parameters.
            int nErr = TConvertFunc.ToCSharpFunc_hgx(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 写关节工作空间在X-Y平面的投影图编号
        /// </summary>
        public int MWriteVisualCoord_STD(ushort index)
        {
            // The index is forwarded unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_hmu(s_pDataSrv, index);
            return nErr;
        }

        /// <summary>
        /// 写系统控制权
        /// </summary>
        /// <param name="sysAuthority">1：I/O控制 2：Ethernet/IP控制 
        /// 3：Profibus控制 4：Profinet控制 </param>
        public int MWriteCtlAuthority(int sysAuthority)
        {
            int nErr;
            // The int is cast to short, keeping its low 16 bits, so 70000 would become 4464; the
            // documented values 1 to 4 are unaffected.
            short sSysAuthority = (short)sysAuthority;
            // The short is what the native side receives.
            nErr = TConvertFunc.ToCSharpFunc_hmh(s_pDataSrv, sSysAuthority);
            return nErr;
        }

        /// <summary>
        /// 清除螺母计数请求。
        /// </summary>
        public int MClearScrewCount(int nCmd)
        {
            // The command is forwarded as an int.
            int nErr = TConvertFunc.ToCSharpFunc_hmd(s_pDataSrv, nCmd);
            return nErr;
        }

        /// <summary>
        /// 请求清除错误信息
        /// </summary>
        public int MWriteErrInfo(int nCmd)
        {
            // The command code is forwarded unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_hlp(s_pDataSrv, nCmd);
            return nErr;
        }

        /// <summary>
        /// 请求清除PC端和HMI端的压缩包路径，可以再传一个新的过来
        /// </summary>
        public int MWriteCmd_CalTeachPadZipInfo(int nMark)
        {
            // The mark is forwarded without checking.
            int nErr = TConvertFunc.ToCSharpFunc_hln(s_pDataSrv, nMark);
            return nErr;
        }

        /// <summary>
        /// 写是否开启后台通讯开关
        /// </summary>
        /// <param name="nMark">通讯开关</param>
        public int MWriteComSwitch(int nMark)
        {
            // The switch is forwarded as an int.
            int nErr = TConvertFunc.ToCSharpFunc_hlk(s_pDataSrv, nMark);
            return nErr;
        }

        /// <summary>
        /// 新建错误查询器类
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IErroCreateErroQueryer()
        {
            byte rst;
            // Any nonzero native result counts as success; only 0 maps to false.
            if (TConvertFunc.ToCSharpFunc_hli(s_pIErroQueryer) != 0)
            {
                rst = 1;
            }
            else
            {
                rst = 0;
            }
            // The byte stage adds nothing; the result is simply whether the native call returned
            // nonzero.
            return (rst == 0) ? false : true;
        }

        /// <summary>
        /// 检测错误管理这个类是否已经构建好
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IErroIsCreated()
        {
            byte rst;
            // Same nonzero test as IErroCreateErroQueryer, run against the same queryer pointer.
            if (TConvertFunc.ToCSharpFunc_hlf(s_pIErroQueryer) != 0)
            {
                rst = 1;
            }
            else
            {
                rst = 0;
            }
            return (rst == 0) ? false : true;
        }
        #endregion

        #region 工程缓存相关
        /// <summary>
        /// 将当前工程的信息写到控制器当前生效的系统配置中去
        /// </summary>
        /// <param name="projSwitch">工程开关</param>
        /// <param name="strProjectName">当前编辑的工程名</param>
        public int MWriteActProjectName(sbyte projSwitch, string strProjectName)
        {
            int nErr;
            // Uses MConverter.sysStr_pChar rather than this class's own helper of the same
            // signature; the pointer is held only for this call.
            SByte* pchar = MConverter.sysStr_pChar(strProjectName);
            // The project switch comes first and the name pointer second.
            nErr = TConvertFunc.ToCSharpFunc_hkv(s_pDataSrv, projSwitch, pchar); ;
            return nErr;
        }

        /// <summary>
        /// 清空缓存目录下的全部工程
        /// </summary>
        public int MClearProjectTempDir()
        {
            // Clears every cached project in one call, with no confirmation here.
            int nErr = TConvertFunc.ToCSharpFunc_hku(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 请求将所有task回到默认起始行
        /// </summary>
        public int MSetAllTasksBackToStartLine()
        {
            // Applies to all tasks; MSetTaskBackStartLine handles a single task.
            int nErr = TConvertFunc.ToCSharpFunc_hkj(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 请求将某个task指定回到丢省起始行
        /// </summary>
        /// <param name="taskId">task编号</param>
        public int MSetTaskBackStartLine(byte taskId)
        {
            // The byte task id is forwarded without a range check.
            int nErr = TConvertFunc.ToCSharpFunc_hki(s_pDataSrv, taskId);
            return nErr;
        }

        /// <summary>
        /// 设置某个task的启动行
        /// </summary>
        /// <param name="taskId">task编号</param>
        /// <param name="lineNum">行号</param>
        /// <param name="fileName">轨迹名</param>
        public int MSetTaskStartRunLine(byte taskId, ushort lineNum, string fileName)
        {
            int nErr;
            // The file name is converted through MConverter, as in MWriteActProjectName.
            SByte* pchar = MConverter.sysStr_pChar(fileName);
            // Argument order is task id, line number, then file-name pointer.
            nErr = TConvertFunc.ToCSharpFunc_hkh(s_pDataSrv, taskId, lineNum, pchar); ;
            return nErr;
        }


        /// <summary>
        /// 请求获取断电保存类型
        /// </summary>
        /// <returns></returns>
        public ushort MGetPowerDownSaveType()
        {
            // Read from the global parameters and returned as a ushort.
            ushort saveType = TConvertFunc.ToCSharpFunc_hhd(s_pGlobalParam);
            return saveType;
        }

        /// <summary>
        /// 请求机械手处理模拟演示界面状态信息
        /// </summary>
        /// <param name="connectType">modelPattern-模拟演示 activeRobot-真机控制 outboundConnection-真机可视化(3D模式) removeConnection-播放 entrancestatus_int-列表</param>
        /// <returns></returns>
        public int MWriteConnectType(byte connectType)
        {
            // The connection type byte is forwarded unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_hkc(s_pDataSrv, connectType);
            return nErr;
        }

        /// <summary>
        /// 更新工程的版本信息
        /// </summary>
        /// <returns></returns>
        public int MRefreshInitData()
        {
            // Despite the write-like name, this goes through the global-parameter pointer and
            // returns its int result.
            int nErr = TConvertFunc.ToCSharpFunc_hka(s_pGlobalParam);
            return nErr;
        }

        /// <summary>
        /// 设置消息服务器的激活状态
        /// </summary>
        /// <param name="acitve"></param>
        public void MMsgServerActive([MarshalAs(UnmanagedType.U1)] bool acitve)
        {
            int nErr;
            // true registers MOnMsgServerRecvCallBack with the data service, and false calls the
            // other function to deactivate it.
            if (acitve)
            {
                // The callback is passed as a method group, so C# converts it to whatever delegate
                // type the conversion function expects.
                TConvertFunc.ToCSharpFunc_hjf(s_pDataSrv, MOnMsgServerRecvCallBack);
                nErr = 0;
            }
            else
            {
                // No callback is passed when deactivating.
                TConvertFunc.ToCSharpFunc_hje(s_pDataSrv);
                nErr = 0;
            }
        }

        /// <summary>
        /// 写制动抱闸控制指令
        /// </summary>
        /// <param name="brake_cmd">制动抱闸控制指令</param>
        /// <param name="brake_count">制动抱闸控制时长</param>
        /// <param name="axis_number">制动抱闸控制轴号</param>
        /// <returns></returns>
        public int MWriteBrakeState(byte brake_cmd, uint brake_count, int axis_number)
        {
            // brake_cmd is cast to sbyte, so values 128–255 wrap to negatives (200 becomes -56),
            // while 0–127 pass unchanged.
            int nErr = TConvertFunc.ToCSharpFunc_hjc(s_pDataSrv, (sbyte)brake_cmd, brake_count, axis_number);
            return nErr;
        }


        /// <summary>
        /// 将当前工程的信息写到控制器当前生效的系统配置中去
        /// </summary>
        /// <returns></returns>
        public int MProjectConfig()
        {
            // Takes no arguments, unlike MWriteActProjectName, which carries a switch and project
            // name.
            int nErr = TConvertFunc.ToCSharpFunc_hjb(s_pDataSrv);
            return nErr;
        }

        /// <summary>
        /// 刷新寄存器文件
        /// </summary>
        public int MWriteRefreshRPFileConfig()
        {
            // No arguments; the refresh is done natively.
            int nErr = TConvertFunc.ToCSharpFunc_hld(s_pDataSrv);
            return nErr;
        }
        #endregion

        #region 辅助

        /// <summary>
        /// 转换函数
        /// </summary>
        /// <param name="in_para"></param>
        /// <param name="out_para"></param>
        public static void MAxisIntParam_AxisIntParam(M_AXIS_INTPARAM in_para, tagAxisIntParam* out_para)
        {
            // Copies exactly 8 ints, so in_para.IntValue needs at least 8 elements, or the loop
            // throws IndexOutOfRangeException, and out_para must have room for 32 bytes.
            int i = 0;
            while (i < 8)
            {
                ((int*)out_para)[i] = in_para.IntValue[i];
                ++i;
            }
        }

        /// <summary>
        /// Allocates unmanaged memory holding an ANSI copy of the string; the caller owns it and
        /// must release it with Marshal.FreeHGlobal.
        /// </summary>
        public static SByte* sysStr_pChar(string s)
        {
            SByte* pChar;
            // A null string gives IntPtr.Zero, so the returned pointer is null; characters outside
            // the system ANSI code page may not survive the conversion.
            var t = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(s);
            // The pointer is only reinterpreted here; nothing is copied a second time.
            pChar = (SByte*)t.ToPointer();
            return pChar;
        }

        public static string pChar_sysStr(SByte* pchar)
        {
            // Reads bytes up to the first zero; a null pointer returns null rather than throwing.
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr)pchar);
        }

        public static void MPosition_Position(M_Position mPos, _Position* umPos)
        {
            // Writes fields at fixed byte offsets: Coord at 0, ToolNo at 4, UserNo at 8, then
            // ArmParm and PosData below.
            byte* pBase = (byte*)umPos;
            *(int*)pBase = mPos.Coord;
            *(int*)(pBase + 4) = mPos.ToolNo;
            *(int*)(pBase + 8) = mPos.UserNo;
            // ArmParm[0..3] go to offsets 12, 16, 20 and 24, so ArmParm needs at least 4 elements.
            uint i = 0;
            while (i < 4u)
            {
                *(int*)(pBase + 12 + (i * 4)) = mPos.ArmParm[(int)i];
                ++i;
            }

            // PosData[0..7] go to offsets 32 through 88 in steps of 8; for example j=7 writes
            // bytes 88–95, and bytes 28–31 are never written.
            uint j = 0;
            while (j < 8u)
            {
                *(double*)(pBase + 32 + (j * 8)) = mPos.PosData[(int)j];
                ++j;
            }



        }
        #endregion

        #region 坐标系相关
        int GetBasePoint(int type)
        {
            // Always overwritten by one of the branches below.
            int control_group_num = 0;

            // Types 0 and 1 give 3.
            if (type == 0 ||
               type == 1)
            {
                // Private and instance-level; it reads no fields.
                control_group_num = 3;
            }
            else if (type == 2 ||
                   type == 3)
            {
                // Types 2 and 3 give 2.
                control_group_num = 2;
            }
            else
            {
                // Any other type, for example -1 or 7, also gives 2.
                control_group_num = 2;	// default
            }

            return control_group_num;
        }

        #endregion

        #region Canopen Io 相关

        /// <summary>
        /// // 用于十路IO大功能，08芯片延迟实时写修改
        /// </summary>
        /// <param name="bitId"></param>
        /// <param name="bitValue"></param>
        /// <returns></returns>
        public int MWriteFieldBusOutputBitStatus(ushort bitId, byte bitValue)
        {
            // The bit id and value are forwarded unchanged; no check is made that bitValue is 0 or
            // 1.
            int nErr = TConvertFunc.ToCSharpFunc_hjp(s_pDataSrv, bitId, bitValue); ;
            return nErr;
        }

        /// <summary>
        /// 机械抱闸控制指令
        /// </summary>
        public int MWriteBrakeRelieve(byte BrakeRelieveCmd)
        {
            // The command byte is forwarded unchanged.
            int eRes = TConvertFunc.ToCSharpFunc_hji(s_pDataSrv, BrakeRelieveCmd);
            return eRes;

        }
        #endregion

        #region  授权注册相关
        /// <summary>
        /// 查询授权状态,0：可用；-1：不可用；1：可升级
        /// </summary>
        /// <returns></returns>
        public int MAuthActivateStatusRead()
        {
            // The status code comes back unchanged, with the 0, -1 and 1 meanings listed in the
            // summary.
            int eRes = TConvertFunc.ToCSharpFunc_hio(s_pDataSrv);
            return eRes;

        }
        /// <summary>
        /// 授权激活
        /// </summary>
        /// <param name="bufSecret"></param>
        /// <param name="bufUserData"></param>
        /// <returns></returns>
        public int MAuthActivateFunction(byte* bufSecret, byte* bufUserData)
        {
            // Buffer sizes are not passed, so both pointers must reference memory the native side
            // can read in full.
            int eRes = TConvertFunc.ToCSharpFunc_hin(s_pDataSrv, bufSecret, bufUserData);
            return eRes;
        }

        /// <summary>
        /// 获取机器人唯一标识
        /// </summary>
        /// <returns></returns>
        public int MGetAuthROMID(byte* buf)
        {
            // The caller supplies the buffer, and its size is not passed, so it must be at least
            // as large as the native side writes.
            int eRes = TConvertFunc.ToCSharpFunc_him(s_pDataSrv, buf);
            return eRes;
        }

        /// <summary>
        /// 获取授权Etag
        /// </summary>
        /// <param name="buf"></param>
        /// <returns></returns>
        public int MGetAuthEtag(byte* buf)
        {
            // Same caller-sized buffer rule as MGetAuthROMID.
            int eRes = TConvertFunc.ToCSharpFunc_hil(s_pDataSrv, buf);
            return eRes;
        }

        /// <summary>
        /// 获取授权厂商私有授权数据
        /// </summary>
        /// <param name="buf"></param>
        /// <returns></returns>
        public int MGetAuthUserData(byte* buf)
        {
            // The buffer is filled on the native side; its size is not checked here.
            int eRes = TConvertFunc.ToCSharpFunc_hik(s_pDataSrv, buf);
            return eRes;
        }

        /// <summary>
        /// 获取授权板卡S/N
        /// </summary>
        /// <param name="buf"></param>
        /// <returns></returns>
        public int MGetAuthBoardSN(byte* buf)
        {
            // Same caller-sized buffer rule as the other auth getters.
            int eRes = TConvertFunc.ToCSharpFunc_hij(s_pDataSrv, buf);
            return eRes;
        }

        /// <summary>
        /// 导入授权文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public int Prepare_import_activate_file(SByte* fileName)
        {
            // Overwritten by the call's result below.
            int res = 0;
            // Calls DBusiness_SDKapi directly, bypassing TConvertFunc and the data-service
            // pointer, and casts its result to int.
            res = (int)DBusiness_SDKapi.import_activate_file(fileName);
            return res;
        }

        /// <summary>
        ///  get the data of userdata
        /// </summary>
        /// <param name="buf_userdata"></param>
        /// <returns></returns>
        public int Prepare_get_userdata(SByte* buf_userdata)
        {
            // The -1 is always replaced by the call's result on the next line.
            int res = -1;
            // The buffer pointer goes straight to DBusiness_SDKapi without a size argument.
            res = DBusiness_SDKapi.get_userdata(buf_userdata);
            return res;
        }
        #endregion

        #region Protocol
        /// <summary>
        /// 力扭矩保护模式开关
        /// </summary>
        public int MSetTorqueProtectionMode(byte switchOn)
        {
            int rest;
            // The byte is forwarded unchanged, and rest simply copies rst.
            int rst = TConvertFunc.ToCSharpFunc_hid(s_pDataSrv, switchOn);
            rest = rst;
            return rest;
        }

        /// <summary>
        /// 置是否开启Servo心跳协议开关
        /// </summary>
        /// <param name="switchOn"></param>
        /// <returns></returns>
        public int MSetServoHeartSwitch(ushort switchOn)
        {
            int rest;
            // The ushort switch is forwarded, and its result is returned without change.
            int rst = TConvertFunc.ToCSharpFunc_hia(s_pDataSrv, switchOn);
            rest = rst;
            return rest;
        }
        #endregion

        #region Dispose 池化资源释放相关
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false, nothing is released.
            if (disposing) { ReleaseResources(); }
        }

        public void Dispose()
        {
            // Always passes true, so ReleaseResources runs on every call to Dispose.
            this.Dispose(true);
            // Stops the runtime from running a finalizer for this object, since cleanup has
            // already been done.
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
