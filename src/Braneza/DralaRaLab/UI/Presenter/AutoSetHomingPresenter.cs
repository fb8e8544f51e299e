/*
 * Drives homing calibration for the selected joint and writes the resulting absolute zero to the
 * controller's machine-zero reference point. StartHoming checks the encoder multi-turn state and
 * enters homing mode, enables the drive and sends a start command. It then posts a poll that reads
 * the homing result until it settles; on success the poll stores ZeroPos and marks the axis in
 * _bSucessList. Apply later triggers and waits for an emergency stop and requires that success
 * flag plus factory and teach-pad authority. It then merges ZeroPos into CurZeroPos, writes all
 * eight values and saves, so the other axes keep the values last read by ReadData or
 * TrigerUpdateCurAbsZero.
 */
using Braneza.DralaRaLab.BLL.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 自动设置回零控制器
    /// </summary>
    public class AutoSetHomingPresenter : SimpleParamPresenter<IAutoSetHomingView>, IViewShowRefresh
    {
        /// <summary>
        /// 回零状态
        /// </summary>
        public enum HomingState : short
        {
            /// <summary>
            /// Values as reported in M_ST_HOMING_RES.status; AsyncRefreshStateShow casts the raw
            /// status to this enum, and a value not listed here ends polling.
            /// </summary>
            CommErr = -1, //通讯中断
            Start = 0, //回零开始
            Homing = 1, //回零中
            Success = 2, //回零成功
            Interrupt = 3, //回零中断
            Failed = 4, //回零失败
        }

        /// <summary>
        /// Text shown for each status while polling; Start and Homing share the same in-progress
        /// text, and a status missing from this table is shown as an abnormal return.
        /// </summary>
        public static readonly Dictionary<HomingState, string> HomingStateDict =
            new Dictionary<HomingState, string>()
            {
                {HomingState.CommErr, DTOTools.GTR("通讯中断")},
                {HomingState.Start, DTOTools.GTR("回零进行中...")},
                {HomingState.Homing, DTOTools.GTR("回零进行中...")},
                {HomingState.Success, DTOTools.GTR("回零成功")},
                {HomingState.Interrupt, DTOTools.GTR("回零中断")},
                {HomingState.Failed, DTOTools.GTR("回零失败")}
            };

        /// <summary>
        /// One success flag per axis number from GetAxisNum. It is cleared by RefreshData and, for
        /// the selected axis, by EnterHomingMode, and set only when a homing result for that same
        /// axis reports Success. CheckApplyPermission requires it before Apply may write.
        /// </summary>
        private List<bool> _bSucessList = new List<bool> { false, false, false };

        /// <summary>
        /// Zero found by the last successful homing, replaced by the result's zeroAbsPos array;
        /// WriteData uses index 0 for J1 or J2 and indices 0 and 1 for the J3J4 pair.
        /// </summary>
        public int[] ZeroPos = new int[2];
        /// <summary>
        /// Absolute zero for eight axes as last read from the reference zero point; WriteData
        /// overwrites only the selected axis entries and sends all eight back, so the rest keep the
        /// values read.
        /// </summary>
        public int[] CurZeroPos = new int[8];
        private const int TIME_OUT = 10000;
        public AutoSetHomingPresenter(IAutoSetHomingView view)
            : base(view)
        {
        }

        #region 属性

        public BLL.ControllerManager.Controller Controller { get; set; }

        #endregion

        #region 重载Presenter方法

        /// <summary>
        /// Save from the view runs the full Apply sequence, including the confirmation dialog and
        /// the emergency stop.
        /// </summary>
        public override void SaveData(object sender, EventArgs e)
        {
            Apply();
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            ReadData();
            // Clearing every flag after the re-read means a fresh successful homing is needed
            // before Apply can write again.
            for (int i = 0; i < _bSucessList.Count; i++)
                _bSucessList[i] = false;
        }

        #endregion

        /// <summary>
        /// 进入回零模式
        /// </summary>
        /// <returns></returns>
        public bool EnterHomingMode()
        {
            short axisNum = GetAxisNum(View.SelectJointName);
            // The flag is cleared before any check, so a failed entry also drops an earlier
            // success for this axis.
            _bSucessList[axisNum] = false;

            if (!Controller.IsConnected())
            {
                Logger.PrintTranslatedMessage("控制器未连接，切换到回零模式失败");
                return false;
            }

            // Reloads CurZeroPos from the controller first, so the values later merged by
            // WriteData are current.
            if (!TrigerUpdateCurAbsZero())
            {
                Logger.PrintTranslatedMessage("获取当前零位数据失败，无法切换到回零模式");
                return false;
            }

            // 检查当前轴的圈数
            var i = 0;
            int state = 0;
            // Up to 11 reads (i runs 1 to 11), 50 ms apart. State 1 stops with a prompt, state 0
            // switches to homing mode, and any other value is read again; if none settles, false
            // comes back after about 0.5 s of waits.
            while( i <= 10)
            {
                i++;
                if(!ReadEncoderMultiCircle(axisNum, ref state))
                {
                    MessageBox.Show(DTOTools.GTR("读编码器多圈状态失败"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                if (state == 1)
                {
                    MessageBox.Show(DTOTools.GTR("当前轴编码器圈数过多，已自动清多圈；请重启控制器，并重新进入回零模式"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }    
                else if (state == 0)
                {
                    if (!SetHomingMode(true))
                    {
                        Logger.PrintTranslatedMessage("进入回零模式失败");
                        return false;
                    }
                    // Gives the mode change 100 ms before StartHoming goes on to read the homing
                    // result.
                    Thread.Sleep(100);
                    return true;
                }

                Thread.Sleep(50);
            }

            return false;
        }

        #region 回零配置功能

        /// <summary>
        /// Order matters: connection and write/save-flag checks come first, then an emergency stop
        /// is triggered and awaited. CheckApplyPermission follows; its checks include the
        /// emergency-stop confirmation and the per-axis success flag. Then come the write, a
        /// save-file command and a re-read that refreshes the view.
        /// </summary>
        public bool Apply()
        {
            Logger.LogTranslatedOperation("回零校准->应用回零校准值");
            if (!Controller.ConfirmConnected())
                return false;
            if (!Controller.ConfirmCanWriteAndSaveParamFlag())
                return false;
            //自动触发急停
            TrigEmergencyStop();

            //等待可写
            if (!WaitEmergencyStopState())
            {
                Logger.PrintTranslatedWarning("自动触发机器人急停失败！");
                return false;
            }

            if (!CheckApplyPermission())
                return false;

            if (!WriteData())
            {
                Logger.PrintTranslatedMessage("下发设置数据失败");
                return false;
            }

            //保存文件
            Controller.SaveFlieCommand();

            ReadData();
            return true;
        }

        /// <summary>
        /// 写数据
        /// </summary>
        /// <returns></returns>
        private bool WriteData()
        {
            // Any answer but Yes cancels, and Apply reports it the same way as a failed write.
            DialogResult result = MessageBox.Show(DTOTools.GTR("请确认当前已到达极限位置；且应注意零点保存后，可能使得程序中的点位不再合适，是否继续？")
                                                    , DTOTools.GTR("提示"), MessageBoxButtons.YesNo
                                                    , MessageBoxIcon.Exclamation);
            if (result != DialogResult.Yes)
            {
                return false;
            }

            var axisNum = GetAxisNum(View.SelectJointName);
            // Example: J3J4 selected with ZeroPos {a, b} gives CurZeroPos[2] = a and CurZeroPos[3]
            // = b, while J1 or J2 copy ZeroPos[0] into CurZeroPos at the axis number itself.
            if (axisNum == (short)AxisNumEnum.J1 || axisNum == (short)AxisNumEnum.J2)
            {
                CurZeroPos[axisNum] = ZeroPos[0];
            }
            else if (axisNum == (short)AxisNumEnum.J3J4)
            {
                CurZeroPos[2] = ZeroPos[0];
                CurZeroPos[3] = ZeroPos[1];
            }

            //轴参数
            M_AXIS_DBPARAM axisLimit = new M_AXIS_DBPARAM();


            // All eight entries are sent, so the controller receives the merged array, not just
            // the selected axis.
            for (int i = 0; i < 8; i++)
            {
                axisLimit.dbValue[i] = CurZeroPos[i];
            }


            var pathCode = GetMachineZeroPathCode();
            var ret = Command.SetData(pathCode,
                (uint)IPathCode.EPathCodeMachineZero.PC_MACHINEZERO_REFERENCE_ZERO_POINT, axisLimit);
            // Success here is a raw return code of 0.
            return ret == 0;
        }

        /// <summary>
        /// 读数据
        /// </summary>
        /// <returns></returns>
        private void ReadData()
        {
            // Without a connection the view is left unchanged.
            if (!Controller.IsConnected())
                return;
            var pathCode = GetMachineZeroPathCode();
            object o = new object();
            if (pathCode == null || o == null)
                return;
            int ret = Command.GetData(pathCode, (uint)IPathCode.EPathCodeMachineZero.PC_MACHINEZERO_REFERENCE_ZERO_POINT, ref o);
            // On a failed read the current-zero display is cleared with null; in both cases the
            // modified-zero display for the selected axis is cleared as well.
            if (ret == GlobalErrorTranslator.CommonRetCodeSuccess)
            {
                for (var i = 0; i < CurZeroPos.Length; i++)
                {
                    // The reply is cast to M_AXIS_DBPARAM, and each double is truncated by the int
                    // cast.
                    var axisZeroVAl = o as M_AXIS_DBPARAM;
                    CurZeroPos[i] = (int)axisZeroVAl.dbValue[i];
                }
                View.UpdateCurAbsZero(CurZeroPos);
            }
            else
            {
                View.UpdateCurAbsZero(null);
            }
            View.UpdateModifyZero(GetAxisNum(View.SelectJointName),null);
        }

        /// <summary>
        /// 检查应用权限
        /// </summary>
        /// <returns></returns>
        private bool CheckApplyPermission()
        {
            // Requires that AsyncRefreshStateShow saw Success for this axis since the last refresh
            // or homing-mode entry.
            if (!_bSucessList[GetAxisNum(View.SelectJointName)])
            {
                Logger.PrintTranslatedMessage("未获取有效的零位数据");
                return false;
            }
            if (!Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_FACTORY, true))
                return false;
            if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, true))
                return false;

            //运行状态
            if (Controller.RunMode() == (int)BLL.ControllerManager.RobotControllerRunMode.Auto)
            {
                Logger.PrintTranslatedMessage("自动模式不允许此操作");
                return false;
            }

            //急停
            if (!Controller.ConfirmEmergenceState())
                return false;

            if (!Controller.ConfirmEnable(false))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 停止回零
        /// </summary>
        /// <returns></returns>
        public bool StopHoming()
        {
            Logger.LogTranslatedOperation("回零校准->停止回零校准");
            if (!Controller.ConfirmConnected())
                return false;
            //轴参数
            M_ST_HOMING_OPT homingStr = new M_ST_HOMING_OPT();
            // Same axis and direction as the start command, with cmd 0 here versus 1 in
            // StartHoming.
            homingStr.axis = GetAxisNum(View.SelectJointName);
            homingStr.dir = GetDir(View.SelectJointName);
            homingStr.cmd = 0;
            // A failed stop command is only logged; the method still leaves homing mode, and its
            // result reflects ExitHomingMode alone.
            if (!WriteHomingOpt(homingStr))
            {
                Logger.PrintTranslatedMessage("下发停止回零命令失败");
            }

            if (!ExitHomingMode())
                return false;

            return true;
        }

        /// <summary>
        /// 启动回零
        /// </summary>
        /// <returns></returns>
        public bool StartHoming()
        {
            Logger.LogOperation(DTOTools.GTR("回零校准->启动回零校准({0})").Replace("{0}", View.SelectJointName));
            if (!Controller.ConfirmConnected())
                return false;
            // Homing is refused unless the drive reports the not-stopped state, the opposite of
            // the state Apply waits for.
            if (Controller.GetEmergenceState() != (int)EmergencyStopState.DRIVER_STOP_STATE_NOT_STOP)
            {
                Logger.PrintTranslatedError("急停状态下不能进行回零校准.");
                return false;
            }

            //进入回零模式
            if (!EnterHomingMode())
                return false;
            //检查回零状态，回零已经启动禁止二次启动
            M_ST_HOMING_RES homingResult = new M_ST_HOMING_RES();
            // The result is read after entering homing mode so that a homing already in progress
            // is not started a second time.
            if (!ReadHomingResult(ref homingResult))
            {
                Logger.PrintTranslatedMessage("未读取到当前的回零数据，启动回零失败");
                return false;
            }

            if (homingResult.status == (int)HomingState.Homing)
            {
                Logger.PrintTranslatedMessage("回零进行中禁止再次启动回零");
                return false;
            }
            //上使能
            if (!Controller.EnableState)
            {
                // If the drive is off, enabling is requested and EnableState is polled every 100
                // ms for up to 5 s; the start command is sent afterwards whether or not it came
                // on.
                if (!Controller.SetEnable())
                    return false;
                //等待一段时间使能成功
                long time = DateTime.Now.AddSeconds(5).Ticks;
                while (DateTime.Now.Ticks < time && !Controller.EnableState)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }

            //轴参数
            M_ST_HOMING_OPT homingStr = new M_ST_HOMING_OPT();
            homingStr.axis = GetAxisNum(View.SelectJointName);
            homingStr.dir = GetDir(View.SelectJointName);
            homingStr.cmd = 1;
            if (!WriteHomingOpt(homingStr))
            {
                Logger.PrintTranslatedMessage("下发启动回零命令失败");
                return false;
            }

            // Posted to the view's synchronization context so the button is changed on the UI
            // thread while the polling itself runs on a worker task.
            View.SyncContext.Post((state) =>
            {
                AsyncRefreshStateShow();
            }, null);
            return true;
        }

        /// <summary>
        /// Disables the start button and polls the homing result on a worker task, every 100 ms
        /// after an initial 200 ms, showing each status. It re-enables the button when polling
        /// ends. A disconnect or an unlisted status ends polling; a failed read shows a
        /// communication error and keeps polling.
        /// </summary>
        private async void AsyncRefreshStateShow()
        {
            View.StartHomingButtonEnabled = false;

            await System.Threading.Tasks.Task.Run(() =>
            {
                //延时200ms
                System.Threading.Thread.Sleep(200);

                M_ST_HOMING_RES homingRes = new M_ST_HOMING_RES();
                // Start is also the result's reset value, so a homing that never begins is
                // waited on for 5 s at most.
                long startEnd = DateTime.Now.AddSeconds(5).Ticks;
                while (true)
                {
                    System.Threading.Thread.Sleep(100);
                    if (!Controller.IsConnected())
                    {
                        View.StateShow(DTOTools.GTR("设备离线"));
                        break;
                    }
                    if (!ReadHomingResult(ref homingRes))
                    {
                        View.StateShow(DTOTools.GTR("通讯错误"));
                        continue;
                    }

                    // Example: status 2 maps to Success and is shown; status 5 is not in
                    // HomingStateDict, so its raw value is shown and polling ends.
                    HomingState state = (HomingState)homingRes.status;
                    if (HomingStateDict.ContainsKey(state))
                    {
                        View.StateShow(HomingStateDict[state]);
                        if (state == HomingState.Success)
                        {
                            short v = GetAxisNum(View.SelectJointName);
                            // A result for a different axis is not accepted; polling ends
                            // without recording a success.
                            if (v != homingRes.axis)
                            {
                                View.StateShow(DTOTools.GTR("反馈校准轴号异常(axis={0})")
                                    .Replace("{0}", homingRes.axis + ""));
                                break;
                            }
                            // ZeroPos now refers to the result's array, and the success flag is
                            // what lets Apply go ahead.
                            ZeroPos = homingRes.zeroAbsPos;
                            View.UpdateModifyZero(v, homingRes.zeroAbsPos);
                            _bSucessList[v] = true;
                        }
                    }
                    else
                    {
                        View.StateShow(DTOTools.GTR("异常返回({0})").Replace("{0}", homingRes.status + ""));
                        break;
                    }

                    // Homing continues the loop, and Start for up to 5 s; any other state ends
                    // polling.
                    if (state != HomingState.Homing && (state != HomingState.Start || DateTime.Now.Ticks > startEnd))
                    {
                        break;
                    }
                }

            });

            // Runs on the captured context after the task completes, however polling ended.
            View.StartHomingButtonEnabled = true;
        }

        /// <summary>
        /// 退出回零模式
        /// </summary>
        /// <returns></returns>
        public bool ExitHomingMode()
        {
            // Leaving homing mode sets the controller back to the Character run mode.
            if (!SetHomingMode(false))
            {
                Logger.PrintTranslatedMessage("退出回零模式失败");
                return false;
            }
            return true;
        }

        #endregion 回零配置功能

        #region RPC操作

        //只读取当前轴的编码器多圈
        public bool ReadEncoderMultiCircle(short axisNum, ref int state)
        {
            // Reads the multi-turn state for axisNum only, passed as an extra argument to GetData;
            // the reply is unboxed to int, and EnterHomingMode treats 0 as ready and 1 as too many
            // turns.
            var pathCode = GetMachineZeroPathCode();
            object o = new object();
            var ret = Command.GetData(pathCode,
                (uint)IPathCode.EPathCodeMachineZero.PC_MACHINEZERO_READ_ABS_ENCODER,
                ref o, axisNum);
            if (ret == GlobalErrorTranslator.CommonRetCodeSuccess)
            {
                state = (int)o;
                return true;
            }

            return false;
        }

        public bool ReadHomingResult(ref M_ST_HOMING_RES result)
        {
            var pathCode = GetMachineZeroPathCode();
            object o = new object();
            var ret = Command.GetData(pathCode,
                (uint)IPathCode.EPathCodeMachineZero.PC_MACHINEZERO_HOMING_RESULT,
                ref o);
            if (ret == GlobalErrorTranslator.CommonRetCodeSuccess)
            {
                result = o as M_ST_HOMING_RES;
                return true;
            }

            return false;
        }

        public bool WriteHomingOpt(M_ST_HOMING_OPT opt)
        {
            var pathCode = GetMachineZeroPathCode();
            var ret = Command.SetData(pathCode,
                (uint)IPathCode.EPathCodeMachineZero.PC_MACHINEZERO_HOMING_CONTROL, opt);

            return ret == GlobalErrorTranslator.CommonRetCodeSuccess;
        }

        public bool SetHomingMode(bool homingMode)
        {
            // true selects the Home run mode and false the Character mode; the result is whatever
            // SetRunMode returns.
            return Controller.SetRunMode(homingMode ? (int)CtrlModeEnum.Home : (int)CtrlModeEnum.Character); ;
        }

        public bool ReadHomeOffset(ref int[] offset)
        {
            var pathCode = GetMachineZeroPathCode();
            object o = new object();
            var ret = Command.GetData(pathCode,
                (uint)IPathCode.EPathCodeMachineZero.PC_MACHINEZERO_HOME_OFFSETS, ref o);
            if (ret == GlobalErrorTranslator.CommonRetCodeSuccess)
            {
                // offset is replaced by the returned array rather than filled in place; a failed
                // read is logged.
                offset = o as int[];
                return true;
            }
            Logger.PrintTranslatedMessage("读取零位偏置数据失败");
            return false;
        }

        public int ReadZeroParam(ref M_ZeroPointResetParam config)
        {
            // Uses the shared zero-point calibration object and reports CommonRetCodeFail when
            // there is none.
            if (MController.GetInstance().GetZeroPointCalibrate() != null)
                return MController.GetInstance().GetZeroPointCalibrate().ReadZeroParam(ref config);
            return GlobalErrorTranslator.CommonRetCodeFail;
        }

        public bool ReadHomeRecordFlag(ref short[] flag)
        {
            var pathCode = GetMachineZeroPathCode();
            object o = new object();
            var ret = Command.GetData(pathCode,
                (uint)IPathCode.EPathCodeMachineZero.PC_MACHINEZERO_RECORD_FLAG, ref o);
            if (ret == GlobalErrorTranslator.CommonRetCodeSuccess)
            {
                // flag is replaced by the returned array; CheckRecordFlag indexes it by axis
                // number.
                flag = o as short[];
                return true;
            }

            return false;
        }

        public short GetDir(string selectName)
        {
            // Returns 1 whatever name is passed, so every homing command uses the same direction.
            short axis = 1;
            return axis;
        }

        public short GetAxisNum(string selectName)
        {
            // Names must match the enum member names exactly; any other name, including null, maps
            // to 0.
            if (selectName == AxisNumEnum.J1.ToString()) return (short)AxisNumEnum.J1;
            if (selectName == AxisNumEnum.J2.ToString()) return (short)AxisNumEnum.J2;
            if (selectName == AxisNumEnum.J3J4.ToString()) return (short)AxisNumEnum.J3J4;
            return 0;
        }

        /// <summary>
        /// 读取最新下位机零点
        /// </summary>
        /// <returns></returns>
        public bool TrigerUpdateCurAbsZero()
        {
            // Same read as ReadData, but it logs and returns false on failure and leaves the
            // modified-zero display untouched.
            if (!Controller.ConfirmConnected())
                return false;

            var pathCode = GetMachineZeroPathCode();
            object o = new object();
            if (pathCode == null)
                return false;
            int ret = Command.GetData(pathCode, (uint)IPathCode.EPathCodeMachineZero.PC_MACHINEZERO_REFERENCE_ZERO_POINT, ref o);
            if (ret != GlobalErrorTranslator.CommonRetCodeSuccess)
            {
                Logger.PrintTranslatedMessage("获取当前绝对零点失败");
                return false;
            }

            for (var i = 0; i < CurZeroPos.Length; i++)
            {
                var axisZeroVAl = o as M_AXIS_DBPARAM;
                CurZeroPos[i] = (int)axisZeroVAl.dbValue[i];
            }
            View.UpdateCurAbsZero(CurZeroPos);
            return true;
        }
        private string GetMachineZeroPathCode()
        {
            // Builds the machine-zero path by chaining item codes from the controller's root path:
            // joint parameters, then machine parameters, then machine zero.
            var pathCodeRobotParam =
                Command.GetItemPathCode(Controller.PathCode, (uint)IPathCode.EPathCodeRobotAllParams.PC_ROBOT_JOINT_PARAM);
            var pathCodeMachineParam = Command.GetItemPathCode(pathCodeRobotParam, (uint)IPathCode.EPathCodeRobotAllParams.PC_ROBOT_MACHINE_PARAM);
            return Command.GetItemPathCode(pathCodeMachineParam, (uint)IPathCode.EPathCodeMachineParam.PC_MACHINE_ZERO);
        }

        /// <summary>
        /// 如果急停没有被触发，触发它；如果急停已经被触发，则什么也不做
        /// </summary>
        /// <returns></returns>
        public void TrigEmergencyStop()
        {
            int emergencyStopState = Controller.GetEmergenceState();
            // The stop is set only when the state is not already a normal stop, so a second Apply
            // does not trigger it again.
            if (emergencyStopState != (int)EmergencyStopState.DRIVER_STOP_STATE_NORMAL_STOP)
                Controller.SetEmergencyStop();
        }

        /// <summary>
        /// 等待急停被触发
        /// </summary>
        public bool WaitEmergencyStopState()
        {
            // Re-reads the state continuously until it reports a normal stop or 5 s pass.
            long time = DateTime.Now.AddSeconds(5).Ticks;
            int emergencyStopState = 0;
            while (DateTime.Now.Ticks <= time)
            {
                emergencyStopState = Controller.GetEmergenceState();
                if (emergencyStopState == (int)EmergencyStopState.DRIVER_STOP_STATE_NORMAL_STOP)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion RPC操作

        /// <summary>
        /// 可编辑
        /// </summary>
        public bool Editable
        {
            get
            {
                // Checks connection, factory user, teach-pad control, that the run mode is not
                // Auto and that no debugging is active; unlike CheckApplyPermission it does not
                // look at the emergency stop or the success flags.
                if (!Controller.IsConnected())
                    return false;
                if (!Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_FACTORY, false))
                    return false;
                if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, false))
                    return false;

                //运行状态
                if (Controller.RunMode() == (int)BLL.ControllerManager.RobotControllerRunMode.Auto)
                    return false;
                if (Controller.IsDebugging)
                    return false;
                return true;
            }
        }

        public bool CheckRecordFlag()
        {
            if (!Controller.ConfirmConnected())
                return false;
            // Record flags are checked only in factory test mode; in any other mode a connected
            // controller passes.
            if (Controller.RobotTestMode == (int)RobotTestModes.TestModeFactory)
            {
                short[] vals = new short[6];
                if (!ReadHomeRecordFlag(ref vals))
                {
                    Logger.PrintTranslatedMessage("读取回零记录标志失败，操作无效");
                    return false;
                }
                short v = GetAxisNum(View.SelectJointName);
                // Six flags are read, so axis numbers outside 0 to 5 fail without a message, and a
                // zero flag for the axis fails with a prompt.
                if (v < 0 || v >= 6)
                    return false;
                if (vals[v] == 0)
                {
                    MessageBox.Show(DTOTools.GTR("缺少参数，请在厂家指导下重置参数！"), DTOTools.GTR("提示"),
                       MessageBoxButtons.OK);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 保存零位参数
        /// </summary>
        /// <param name="param"></param>
        public void SaveOffsetParam(M_ZeroPointResetParam param)
        {
            // Any exception is logged and swallowed, and a failed write is only logged, so the
            // caller gets no result.
            try
            {
                Logger.LogTranslatedOperation("零点校准->零位参数重置");
                if (!CheckSaveOffsetParamPermission())
                    return;
                if (MController.GetInstance().GetZeroPointCalibrate() != null)
                {
                    var ret = MController.GetInstance().GetZeroPointCalibrate().WriteResetParam(param);
                    if (ret != GlobalErrorTranslator.CommonRetCodeSuccess)
                    {
                        Logger.PrintTranslatedMessage("零位参数重置失败");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private bool CheckSaveOffsetParamPermission()
        {
            // Unlike CheckApplyPermission, this checks neither the connection, the emergency stop
            // nor the homing success flag.
            if (!Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_FACTORY))
                return false;
            if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD))
                return false;
            //运行状态
            if (Controller.RunMode() == (int)BLL.ControllerManager.RobotControllerRunMode.Auto)
            {
                Logger.PrintTranslatedMessage("自动模式不允许此操作");
                return false;
            }

            return true;
        }
        #region Load,Destory

        public void OnViewLoad(object sender, EventArgs e)
        {
            // Registers for show-refresh callbacks; OnViewDestroyed removes the same registration.
            this.AddShowRefresh(this);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            this.RemoveShowRefresh(this);
        }
        #endregion Load,Destory
    }
}
