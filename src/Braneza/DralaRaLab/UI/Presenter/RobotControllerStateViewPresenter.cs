/*
 * Keeps one RobotControllerState snapshot of the active controller (communication, enable, error
 * stop, warning, emergency stop and run mode) and pushes it to the status view after each change.
 * The snapshot is updated by controller callbacks registered through Command.RegisterItemCallback:
 * codes 1, 2, 3, 22 and 23 for the active controller when the view loads, and codes 6, 7 and 8 for
 * each controller known at StartUp or added later. The same codes with bit 0x80000000 set
 * unregister them. Button handlers log the operation, check preconditions and call the active
 * controller. They do not write the snapshot; it changes only through callbacks,
 * SetConnectStateShow or the Refresh methods that other code reaches through ServiceLocator.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter.ViewInterface;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class RobotControllerStateViewPresenter : Presenter<IRobotControllerStateView>, IRCStateViewPresenterService, IViewShowRefresh
    {
        /// <summary>
        /// Looked up again on every access, so two reads in one handler can reach different
        /// controllers if the active one changes between them.
        /// </summary>
        public BLL.ControllerManager.Controller Controller
        {
            get
            {
                return BLL.ControllerManager.ControllerManager.GetActiveController();
            }
        }

        /// <summary>
        /// Shared snapshot shown by the view. Each callback or Refresh method overwrites the fields
        /// it reports and then redraws.
        /// </summary>
        private RobotControllerState ControllerState { get; set; }
        /// <summary>
        /// Registers this instance as IRCStateViewPresenterService so other code can reach it;
        /// controller callbacks are not registered until OnViewLoad.
        /// </summary>
        public RobotControllerStateViewPresenter(IRobotControllerStateView view) : base(view)
        {
            //将Presenter添加到ServiceLocator中
            ServiceLocator.Instance().AddService<IRCStateViewPresenterService>(this);

            // Starts in the same state that a disconnect restores: all flags false and run mode
            // TEACH.
            ControllerState = new RobotControllerState()
            {
                Enable = false,
                ErrorStop = false,
                RunMode = (int)MelraLia.M_MODE_TYPE.MODE_TEACH,
                EmergencyStop = false,
                Communication = false,
                Warning = false
            };
        }

        private void RegisterCallBacks()
        {
            // Registers against whichever controller is active when the view loads.
            string pathCode = GetActivedRcPathCode();
            if (string.IsNullOrWhiteSpace(pathCode)) return;//当前烧录了ethcatV1的控制器，不关注状态和回调
            // Registers items 1, 2, 3, 22 and 23. CancelCallBacks passes the same codes with the
            // 0x80000000 bit set and the same handlers, e.g. 22 becomes 0x80000016; keep both
            // lists in step.
            BLL.Core.Command.RegisterItemCallback(pathCode, 1u, OnConnectStatusChangeEvent);
            BLL.Core.Command.RegisterItemCallback(pathCode,
                2u, OnErrorStopChangeEvent);
            BLL.Core.Command.RegisterItemCallback(pathCode,
                3u, OnWarningNoChangeEvent);
            BLL.Core.Command.RegisterItemCallback(pathCode, 22u, OnStatusRecv);
            BLL.Core.Command.RegisterItemCallback(pathCode, 23u, OnUserDefineAlarm);
        }
        private void CancelCallBacks()
        {
            // Unregisters against the controller active at the time of the call, which need not be
            // the one RegisterCallBacks used.
            string pathCode = GetActivedRcPathCode();
            if (string.IsNullOrWhiteSpace(pathCode)) return;//当前烧录了ethcatV1的控制器，不关注状态和回调
            BLL.Core.Command.RegisterItemCallback(pathCode, 0x80000001u, OnConnectStatusChangeEvent);
            BLL.Core.Command.RegisterItemCallback(pathCode,
                0x80000002u, OnErrorStopChangeEvent);
            BLL.Core.Command.RegisterItemCallback(pathCode,
                0x80000003u, OnWarningNoChangeEvent);
            BLL.Core.Command.RegisterItemCallback(pathCode, 0x80000016u, OnStatusRecv);
            BLL.Core.Command.RegisterItemCallback(pathCode, 0x80000017u, OnUserDefineAlarm);
        }
        ~RobotControllerStateViewPresenter()
        {
            // The callbacks from RegisterCallBacks are cancelled only here, not in
            // OnViewDestroyed.
            CancelCallBacks();
        }

        public void OnConnectStatusChangeEvent(object sender, ObjectEventArgs e)
        {
            // ObjArg is unboxed to ControllerConnectStatus outside any try; a payload of another
            // type throws to the caller.
            ControllerConnectStatus status = (ControllerConnectStatus)e.ObjArg;
            // Connecting sets only Communication; the other flags wait for their own callbacks.
            // Any other status resets every field to the constructor defaults, the same as
            // SetConnectStateShow(false).
            if (status == ControllerConnectStatus.CONNECTED)
            {
                ControllerState.Communication = true;
                RefreshView();
            }
            else
            {
                ControllerState.Enable = false;
                ControllerState.EmergencyStop = false;
                ControllerState.ErrorStop = false;
                ControllerState.RunMode = (int)MelraLia.M_MODE_TYPE.MODE_TEACH;
                ControllerState.Communication = false;
                ControllerState.Warning = false;
                RefreshView();
            }
        }

        /// <summary>
        /// Gives the same two outcomes as OnConnectStatusChangeEvent, driven by a bool from other
        /// code; keep both reset lists identical.
        /// </summary>
        public void SetConnectStateShow(bool flag)
        {
            if (flag)
            {
                ControllerState.Communication = true;
                RefreshView();
            }
            else
            {
                ControllerState.Enable = false;
                ControllerState.EmergencyStop = false;
                ControllerState.ErrorStop = false;
                ControllerState.RunMode = (int)MelraLia.M_MODE_TYPE.MODE_TEACH;
                ControllerState.Communication = false;
                ControllerState.Warning = false;
                RefreshView();
            }
        }

        private void OnUserDefineAlarm(object sender, ObjectEventArgs e)
        {
            // The payload's text is logged unchanged as an error; a null ObjArg throws
            // NullReferenceException.
            Logger.PrintError(e.ObjArg.ToString());
        }

        private void OnErrorStopChangeEvent(object sender, ObjectEventArgs e)
        {
            try
            {
                // The payload is read as int[] with the warning ID at index 0 and the error ID at
                // index 1. A null or shorter array throws into the catch below, which logs a
                // generic failure.
                int[] alarmInfos = e.ObjArg as int[];
                //触发时间 并不需要保存和显示，codesys的ACTION不支持时间戳！
                int warningID = alarmInfos[0];
                int errorID = alarmInfos[1];

                // Both flags are set from this one event, so a payload of warning 5 and error 0
                // clears ErrorStop and sets Warning.
                RefreshErrorStop(new RobotControllerState()
                {
                    ErrorStop = (errorID != 0),
                    Warning = (warningID != 0)
                });

                //报警显示策略
                //当前关注报警弹出显示与报警测试输出显示，不单独关注每个定义的报警内容
                if (errorID < 0) return;
                // Reached only for errorID >= 0, since a negative ID returns after the refresh.
                // The text is read from ERROR_STRING of the currently active controller, and a
                // failed read ends silently.
                object dataObj = new object();
                int ret = BLL.Core.Command.GetData(GetActivedRcPathCode(), (uint)RobotControllerParaType.ERROR_STRING, ref dataObj);
                if (ret < 0)
                {
                    return;
                }
                // A null result makes desc.Length throw into the catch.
                string desc = (string)dataObj;
                // Printed only when the text is non-empty and errorID is non-zero. X4 pads to at
                // least four hex digits, e.g. 26 becomes 001A and 0x12345 stays 12345. The
                // placeholders are filled with Replace after translation, not with string.Format.
                if (desc.Length > 0 && errorID != 0)
                    Logger.PrintError(DTO.Core.DTOTools.GTR("报警:0x{0}，{1}").Replace("{0}", errorID.ToString("X4")).Replace("{1}", desc?? ""));
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("报警信息获取失败");
                Logger.LogException(ex);
            }
        }

        private void OnWarningNoChangeEvent(object sender, ObjectEventArgs e)
        {
            try
            {
                // The payload has the same layout as in OnErrorStopChangeEvent and fails the same
                // way.
                int[] alarmInfos = e.ObjArg as int[];
                //触发时间 并不需要保存和显示，codesys的ACTION不支持时间戳！
                int warningID = alarmInfos[0];
                int errorID = alarmInfos[1];

                //消息服务启用时忽略警告0x1044
                if (BLL.Config.IdeConfig.Data.MsgServerActive && warningID == 0x1044)
                {
                    // Returning here also skips RefreshErrorStop, so this warning leaves both
                    // flags unchanged while the message server is active.
                    return;
                }

                RefreshErrorStop(new RobotControllerState()
                {
                    ErrorStop = (errorID != 0),
                    Warning = (warningID != 0)
                });

                //报警显示策略
                //当前关注报警弹出显示与报警测试输出显示，不单独关注每个定义的报警内容
                object dataObj = new object();
                // Unlike the error handler there is no check for a negative ID; a failed
                // WARNING_STRING read ends silently after the flags are refreshed.
                int ret = BLL.Core.Command.GetData(GetActivedRcPathCode(), (uint)RobotControllerParaType.WARNING_STRING, ref dataObj);
                if (ret < 0)
                {
                    return;
                }
                string desc = (string)dataObj;
                // Logged only for non-empty text and a non-zero warning ID, formatted as in the
                // error handler; a null desc throws into the catch.
                if (desc.Length > 0 && warningID != 0)
                    Logger.PrintWarning(DTO.Core.DTOTools.GTR("警告:0x{0}, {1}").Replace("{0}", warningID.ToString("X4")).Replace("{1}", desc));
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("警告信息获取失败");
                Logger.LogException(ex);
            }
        }

        //获取原始代码增加的函数，实际上收到原始代码的回调就更新了状态
        private void OnStatusRecv(object sender, ObjectEventArgs e)
        {
            try
            {
                // Expects exactly two boxed ints, error first and then warning. Any other length
                // returns, and a non-int element throws InvalidCastException, which the empty
                // catch drops without logging.
                object[] statusArray = e.ObjArg as object[];
                if (statusArray == null || statusArray.Length != 2) return;
                int mastertask_error = (int)statusArray[0];
                int mastertask_warning = (int)statusArray[1];
                RefreshErrorStop(new RobotControllerState()
                {
                    ErrorStop = (mastertask_error != 0),
                    Warning = (mastertask_warning != 0)
                });
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 刷新界面显示的控制器状态
        /// </summary>
        private void RefreshView()
        {
            // Passes the presenter's own ControllerState object to the view.
            View.Refresh(ControllerState);
        }

        /// <summary>
        /// 使能状态改变事件响应
        /// </summary>
        public void OnChangeControllerEnableState(object sender, EventArgs e)
        {
            try
            {
                // The label shows the state before the call, so an enabled controller logs the
                // disable text. SetEnable takes no argument and runs on a fresh
                // GetActiveController() lookup.
                string text = Controller.IsEnabled() ? DTO.Core.DTOTools.GTR("下使能") : DTO.Core.DTOTools.GTR("上使能");
                Logger.LogOperation(DTO.Core.DTOTools.GTR("点击控制面板->{0}").Replace("{0}", text));
                BLL.ControllerManager.ControllerManager.GetActiveController().SetEnable();
            }
            catch (Exception)
            {
                // Any exception, including one from IsEnabled, gives the enable-failure message
                // without exception details.
                Logger.PrintTranslatedError("控制器上使能失败");
            }
        }


        /// <summary>
        /// 模式改变事件响应
        /// </summary>
        public void OnChangeControllerRunMode(object sender, EventArgs e)
        {
            try
            {
                // The log label uses the cached RunMode, while GetNextRunMode reads the live mode
                // from Controller, so the two can disagree if the snapshot lags.
                string text = ControllerState.RunMode == (int)MelraLia.M_MODE_TYPE.MODE_REAPPEAR
                    ? DTO.Core.DTOTools.GTR("切换手动模式")
                    : DTO.Core.DTOTools.GTR("切换自动模式");
                Logger.LogOperation(DTO.Core.DTOTools.GTR("点击控制面板->{0}").Replace("{0}", text ?? ""));

                // Checks run in order: a switch to REAPPEAR needs the project parsed, then
                // RUN_MODE_FOUR blocks any switch, then a running automatic vision calibration
                // blocks it.
                int mode = GetNextRunMode();
                if (mode == (int)MelraLia.M_MODE_TYPE.MODE_REAPPEAR)
                {
                    if (!Controller.ConfirmControllerProjectParsed())
                    {
                        Logger.PrintTranslatedMessage("切模式失败");
                        return;
                    }
                }
                if (MelraLia.MController.GetInstance().GetRunMode().GetMode() == MelraLia.M_RunMode.RUN_MODE_FOUR)
                {
                    Logger.PrintTranslatedMessage("当前处于零点模式，不允许手动切换模式");
                    return;
                }
                if (Controller.VisionCaliManager.IsInAutoRuning)
                {
                    Logger.PrintTranslatedMessage("视觉工艺正处于自动标定中，不允许切换");
                    return;
                }
                Controller.SetRunMode(mode);
                // This message only informs the user; SetRunMode has already been called.
                if (mode == (int)MelraLia.M_MODE_TYPE.MODE_REAPPEAR &&
                     ControllerState.EmergencyStop)
                {
                    Logger.PrintTranslatedError("当前处于急停状态");
                }

            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("切换模式失败");
                Logger.LogException(ex);
            }
        }
        private int GetNextRunMode()
        {
            // GetHashCode on these enum values yields their underlying numbers, which are compared
            // with the int from RunMode(). REAPPEAR switches to TEACH, and every other mode, TEACH
            // included, switches to REAPPEAR.
            int curMode = Controller.RunMode();
            if (curMode == MelraLia.M_MODE_TYPE.MODE_REAPPEAR.GetHashCode())
                return MelraLia.M_MODE_TYPE.MODE_TEACH.GetHashCode();
            else
                return MelraLia.M_MODE_TYPE.MODE_REAPPEAR.GetHashCode();
        }

        /// <summary>
        /// 警告状态改变事件响应
        /// </summary>
        public void OnChangeControllerWarningState(object sender, EventArgs e)
        {
            try
            {
                // The cached flags choose only the log text, error before warning; ClearWarning
                // runs in all three cases once the authority check passes.
                if (ControllerState.ErrorStop)
                {
                    Logger.PrintTranslatedMessage("清除报警");
                    Logger.LogOperation(DTO.Core.DTOTools.GTR("点击控制面板->{0}").Replace("{0}", DTO.Core.DTOTools.GTR("清除报警") ?? ""));
                }
                else if (ControllerState.Warning)
                {
                    Logger.PrintTranslatedMessage("清除警告");
                    Logger.LogOperation(DTO.Core.DTOTools.GTR("点击控制面板->{0}").Replace("{0}", DTO.Core.DTOTools.GTR("清除警告") ?? ""));
                }
                else
                {
                    Logger.LogOperation(DTO.Core.DTOTools.GTR("点击控制面板->{0}").Replace("{0}", DTO.Core.DTOTools.GTR("正常状态") ?? ""));
                }

                // Either authority is enough; with neither, nothing is cleared.
                if (!Controller.ConfirmCtrlAuthority(MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, false)
                  && !Controller.ConfirmCtrlAuthority(MelraLia.M_CTL_AUTHORITY.AUTHORITY_INOROBSHOP, false))
                {
                    Logger.PrintTranslatedMessage("控制权不符，操作无效");
                    return;
                }

                Controller.ClearWarning();
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("清除报警失败");
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 急停状态改变事件响应
        /// </summary>
        public void OnChangeEmergencyStopState(object sender, EventArgs e)
        {
            try
            {
                // The label comes from the cached flag, so a set flag logs the cancel text.
                // SetEmergencyStop takes no argument.
                string desc = ControllerState.EmergencyStop ? DTO.Core.DTOTools.GTR("取消急停") : DTO.Core.DTOTools.GTR("急停");
                Logger.LogOperation(DTO.Core.DTOTools.GTR("点击控制面板->{0}").Replace("{0}", desc ?? ""));
                Controller.SetEmergencyStop();
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("设置急停状态失败");
                Logger.LogException(ex);
            }

        }

        #region IRCStateViewPresenterService 成员
        /// <summary>
        /// Registers callbacks for codes 6, 7 and 8 on each known controller, then subscribes so
        /// controllers added later get the same.
        /// </summary>
        public void StartUp()
        {
            foreach (var keyValuePair in BLL.ControllerManager.ControllerManager.RobotControllers)
            {
                ControllerAdded(keyValuePair.Value);
            }
            BLL.ControllerManager.ControllerManager.ControllerAdded += ControllerAdded;
        }

        public void TearDown()
        {
            // Detaches only the ControllerAdded event; item callbacks already registered stay
            // until ControllerDeleted runs for each controller.
            BLL.ControllerManager.ControllerManager.ControllerAdded -= ControllerAdded;
        }



        /// <summary>
        /// 刷新所有节点机器人控制器的状态(主要用于启动时)
        /// </summary>
        public void RefreshAllControllerState()
        {

        }
        /// <summary>
        /// Each Refresh method ignores null and copies only its own fields before redrawing, so a
        /// state object with a single field set cannot clear the other flags.
        /// </summary>
        public void RefreshConectState(RobotControllerState controllerState)
        {
            if (controllerState == null) return;
            ControllerState.Communication = controllerState.Communication;
            RefreshView();
        }

        public void RefreshEnableState(RobotControllerState controllerState)
        {
            if (controllerState == null) return;
            ControllerState.Enable = controllerState.Enable;
            RefreshView();
        }

        public void RefreshErrorStop(RobotControllerState controllerState)
        {
            if (controllerState == null) return;
            // ErrorStop and Warning are always copied together because the alarm callbacks report
            // them as a pair.
            ControllerState.ErrorStop = controllerState.ErrorStop;
            ControllerState.Warning = controllerState.Warning;
            RefreshView();
        }

        public void RefreshRunMode(RobotControllerState controllerState)
        {
            if (controllerState == null) return;
            ControllerState.RunMode = controllerState.RunMode;
            RefreshView();
        }

        public void RefreshEmergency(RobotControllerState controllerState)
        {
            if (controllerState == null) return;
            ControllerState.EmergencyStop = controllerState.EmergencyStop;
            RefreshView();
        }

        public void RefreshEnableState(object sender, ObjectEventArgs param)
        {
            // sender carries the path code of the controller that raised the callback; it selects
            // the entry in RobotControllers, whose current enable state is then read.
            string pathCode = sender as string;
            var remoteController = BLL.ControllerManager.ControllerManager.RobotControllers[pathCode];
            RefreshEnableState(new RobotControllerState() { Enable = remoteController.IsEnabled() });
        }
        public void RefreshEmergencyStop(object sender, ObjectEventArgs param)
        {
            string pathCode = sender as string;
            var remoteController = BLL.ControllerManager.ControllerManager.RobotControllers[pathCode];
            int value = remoteController.GetEmergenceState();
            // Only 1 counts as pressed; any other value logs the released message and clears
            // EmergencyStop.
            if (value == 1)
                Logger.PrintTranslatedMessage("急停已按下");
            else
                Logger.PrintTranslatedMessage("急停已松开");
            RefreshEmergency(new RobotControllerState() { EmergencyStop = (value == 1) ? true : false });
        }

        public void RefreshControllerMode(object sender, ObjectEventArgs param)
        {
            string pathCode = sender as string;
            var remoteController = BLL.ControllerManager.ControllerManager.RobotControllers[pathCode];
            int mod = remoteController.RunMode();
            RefreshRunMode(new RobotControllerState() { RunMode = mod });
            // In mode 2 the main or dynamic task status is read; if TaskStatusShowInRepeatDict
            // lists it, the main presenter receives {true, status}. Other modes leave the main
            // view untouched.
            if (mod == 2)
            {
                MelraLia.MTasksRunInfo tasksInfo = remoteController.GetTasksInfo();
                int taskIdentify = 0;
                var status = remoteController.GetMainOrDynTaskStatus(ref taskIdentify, tasksInfo);
                var mainPresenter = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                if (mainPresenter != null && DTO.Core.TaskType.TaskStatusShowInRepeatDict.ContainsKey(status))
                    mainPresenter.IdeWorkModeShow = new object[] { true, status };
            }
        }

        public void ControllerAdded(Controller controller)
        {
            // Codes 6, 7 and 8 feed RefreshEnableState, RefreshEmergencyStop and
            // RefreshControllerMode; ControllerDeleted must pass the same handlers with bit
            // 0x80000000 set.
            BLL.Core.Command.RegisterItemCallback(controller.PathCode,
                6u, RefreshEnableState);
            BLL.Core.Command.RegisterItemCallback(controller.PathCode,
                7u, RefreshEmergencyStop);
            BLL.Core.Command.RegisterItemCallback(controller.PathCode,
                8u, RefreshControllerMode);
        }

        public void ControllerDeleted(Controller controller)
        {
            // Mirrors ControllerAdded with the high bit set, e.g. 6 becomes 0x80000006.
            BLL.Core.Command.RegisterItemCallback(controller.PathCode,
                0x80000006u, RefreshEnableState);
            BLL.Core.Command.RegisterItemCallback(controller.PathCode,
                0x80000007u, RefreshEmergencyStop);
            BLL.Core.Command.RegisterItemCallback(controller.PathCode,
                0x80000008u, RefreshControllerMode);
        }
        #endregion


        #region 私有方法
        private WorkstationNodeData GetActivedRcNodeData()
        {
            // Returns null when no workstation service is registered; otherwise the service is
            // asked for the node matching mask 0x10000000.
            IWorkstationViewPresenterService service = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            if (service == null) return null;
            var nodeData = service.GetActivedRcOrSubNodeData(0x10000000u);
            return nodeData;
        }

        private string GetActivedRcPathCode()
        {
            // Null if there is no active controller; the callers' whitespace checks cover that.
            return BLL.ControllerManager.ControllerManager.GetActiveController()?.PathCode;
        }
        #endregion

        #region IViewShowRefresh成员
        public void OnViewLoad(object sender, EventArgs e)
        {
            //加载时刷新显示
            RefreshView();

            //加载界面时注册回调
            RegisterCallBacks();

            //初始化时，通过Presneter加入到BLL集合中，在Presenter生命周期结束时移除
            AddShowRefresh(this);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            //从BLL集合中移除
            RemoveShowRefresh(this);
        }
        #endregion
    }
}
