/*
 * Sends run, debug, step and stop commands to a robot controller and mirrors the controller's task
 * state into the IDE. Each public command method runs a fixed chain of checks before it sends
 * anything: connection, teach-pendant authority, homing mode, enable, sync, project parsing, main
 * or dynamic task state and trajectory recovery. When a command succeeds, the method sets
 * `Controller.IsDebugging` or `Controller.IsRunning`. `OnRunning` and `OnDebugging` poll the
 * controller every 200 ms on a pool thread for as long as their flag stays set. They post
 * line-mark refreshes to the UI thread and share `TaskState`, `ReturnToStart` and
 * `_lastTasksRunInfo` with the refresh methods.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System.Linq;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class ControllerDebugger
    {
        #region Fields
        /// <summary>
        /// Number of task slots the refresh loops scan, indices 0 to 15, matching the 0~15 task
        /// range in `SetStartLine`.
        /// </summary>
        private const int MaxTaskCount = 16;
        /// <summary>
        /// Taken from the controller once, in the constructor, and used to address every command
        /// sent through `Command`; `TaskBackToStart` reads `Controller.PathCode` instead.
        /// </summary>
        private string PathCode { get; set; }
        private Controller Controller { get; set; }
        /// <summary>
        /// Set true when a polling loop begins and after a successful `TaskBackToStart`, and
        /// cleared by the first UI-thread refresh that follows. While it is true, the refresh opens
        /// the start-line file of the current document's task, or of task 0 when that id is -1.
        /// </summary>
        private bool ReturnToStart { get; set; }
        /// <summary>
        /// Reset to false whenever `PathRecoverCheck` reaches the recovery-flag query, and set true
        /// whenever one of the recovery prompts is shown.
        /// </summary>
        public bool _isInRecovery { get; set; }
        /// <summary>
        /// Snapshot from the previous poll, compared with the new one to detect start-line changes
        /// and breakpoint arrivals; each polling loop replaces it with a fresh `MTasksRunInfo` when
        /// it starts.
        /// </summary>
        private MTasksRunInfo _lastTasksRunInfo = null;
        /// <summary>
        /// Backing field for `IsAtBreakpoint`; it is written only through the property setter so
        /// that the UI is notified on each change.
        /// </summary>
        private bool _isAtBreakpoint = false;
        #endregion


        #region CONSTRUCTION
        /// <summary>
        /// `TaskState` stays `UnKnow` until a polling loop computes it, and returns to `UnKnow`
        /// when a loop ends.
        /// </summary>
        public ControllerDebugger(Controller controller)
        {
            Controller = controller;
            PathCode = controller.PathCode;
            TaskState = ETaskStatus.UnKnow;
        }
        #endregion

        #region 调试

        /// <summary>
        /// 设置作为启动行
        /// </summary>
        /// <param name="taskId">任务号0~15</param>
        /// <param name="fileName">文件名</param>
        /// <param name="lineNum">行号</param>
        /// <returns></returns>
        public bool SetStartLine(int taskId, string fileName, int lineNum)
        {
            // Checks run in order: the project is not empty, no sync is needed, and the project is
            // parsed. From `CheckSetRunLineNo`, 0 means the line is accepted, -1 means the file is
            // not compiled yet and -2 means the line lies outside a function body. An exception
            // returns false without the `ErrorAnalyser` report.
            try
            {
                RcProject project = Controller.GetDefaultRcProject();
                if (project.IsProjectEmpty())
                    return false;

                if (Controller.NeedSync())
                {
                    Logger.PrintTranslatedMessage("请先同步工程");
                    return false;
                }

                if (!Controller.ConfirmControllerProjectParsed())
                {
                    Logger.PrintTranslatedMessage("设置启动行失败");
                    return false;
                }

                string filePath = Path.Combine(project.Dir, fileName);
                var setFlag = RcInterpreter.CheckSetRunLineNo(filePath, lineNum);
                if (setFlag == 0)
                {
                    // The file name is sent as given, relative to the project, not as the combined
                    // `filePath`. The casts require `taskId` to fit in a byte and `lineNum` in a
                    // `UInt16`. A negative return means the command could not be sent; a positive
                    // one means the controller rejected it.
                    int ret = Command.SetData(PathCode, (uint)DralaRaCancoCommand.SET_RUN_LINE_NO, new object[] { (byte)taskId, fileName, (UInt16)lineNum }, null);
                    if (ret < 0)
                    {
                        Logger.PrintTranslatedMessage("发送设置为启动行命令失败");
                        return false;
                    }
                    else if (ret > 0)
                    {
                        Logger.PrintTranslatedMessage("启动行命令,控制器执行失败");
                        return false;
                    }
                    // Only marks the controller as debugging; no polling loop is started here.
                    Controller.IsDebugging = true;
                    return true;
                }
                else if (setFlag == -1)
                {
                    Logger.PrintTranslatedError("该文件尚未编译完成，不能设置为启动行");
                }
                else if (setFlag == -2)
                {
                    Logger.PrintTranslatedError("该行处于函数体外，不能设置为启动行");

                }
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError(ex.Message);
                return false;
            }
            // Reached for `setFlag` -1, -2 or any other nonzero value, after the branch-specific
            // message, if any, has been logged.
            ErrorAnalyser.Parse(PathCode, DTOTools.GTR("设置启动行失败"));
            return false;
        }

        /// <summary>
        /// 调试启动，v2版，请求控制权
        /// </summary>
        /// <returns></returns>
        public bool DebugStartV2()
        {
            // Each check returns false on failure, so no start command is sent unless every check
            // and `PathRecoverCheck` pass.
            try
            {
                //校验通信
                if (!Controller.ConfirmConnected(true, true))
                    return false;
                //检查控制权
                if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, true))
                    return false;
                if (MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_HOMING)
                {
                    Logger.PrintTranslatedMessage("当前处于零点模式中，操作无效");
                    return false;
                }
                //校验使能
                if (!Controller.ConfirmEnable(true, true))
                    return false;
                //校验同步
                if (!Controller.ConfirmNeedSync( false, true))
                    return false;
                //是否解析中
                if (!Controller.ConfirmControllerProjectParsed())
                {
                    Logger.PrintTranslatedMessage("启动失败");
                    return false;
                }
                //运行状态校验，只有运行停止的时候才可以启动
                int mainOrDynTaskId = 0;
                // The task id written through `ref` is not used here; only the combined status of
                // the main or dynamic task decides.
                ETaskStatus mainOrDynTaskState = Controller.GetMainOrDynTaskStatus(ref mainOrDynTaskId);
                if (mainOrDynTaskState == ETaskStatus.Inactived)
                {
                    Logger.PrintTranslatedMessage("没有激活的主任务或者动态任务");
                    return false;
                }
                // For debug start, both `Running` and `Step` count as busy; `RunStartV2` rejects
                // only `Running`.
                if (mainOrDynTaskState == ETaskStatus.Running || mainOrDynTaskState == ETaskStatus.Step)
                {
                    Logger.PrintTranslatedMessage("主任务或动态任务处于运行中，操作无效");
                    return false;
                }
                if (mainOrDynTaskState == ETaskStatus.Finished)
                {
                    Logger.PrintTranslatedMessage("当前状态为结束，如需要重新运行请返回起始行");
                    return false;
                }

                // This may show a modal dialog. Whenever a prompt appears it returns false, so the
                // operator must press start again.
                if (!PathRecoverCheck())
                    return false;

                //发送启动命令，返回成功
                if (CmdStart())
                {
                    // Only the flag is set here; `OnDebugging` is not started by this method.
                    Controller.IsDebugging = true;
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return false;
        }

        /// <summary>
        /// 调试停止，v2版，请求控制权
        /// </summary>
        /// <returns></returns>
        public bool DebugStopV2()
        {
            // Stop skips the enable, sync, parse and task-state checks, so it can be sent whenever
            // the controller is connected, authority is held and homing mode is off.
            try
            {
                //校验通信
                if (!Controller.ConfirmConnected(true, true))
                    return false;

                //检查控制权
                if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, true))
                    return false;
                if (MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_HOMING)
                {
                    Logger.PrintTranslatedMessage("当前处于零点模式中，操作无效");
                    return false;
                }

                return CmdStop();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return false;
        }

        /// <summary>
        /// 调试单步，v2版，取控制权，调试模式下
        /// </summary>
        public bool DebugStepAheadV2()
        {
            try
            {
                //校验通信
                if (!Controller.ConfirmConnected(true, true))
                    return false;

                // Unlike `DebugStartV2`, the auto-mode and homing-mode checks run before the
                // authority check, so they can reject first.
                if (Controller.RunMode() == (int)RobotControllerRunMode.Auto)
                {
                    Logger.PrintTranslatedMessage("当前为自动模式，操作无效");
                    return false;
                }
                if (MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_HOMING)
                {
                    Logger.PrintTranslatedMessage("当前处于零点模式中，操作无效");
                    return false;
                }
                //检查控制权
                if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, true))
                    return false;

                //校验使能
                if (!Controller.ConfirmEnable(true, true))
                    return false;
                //校验同步
                if (!Controller.ConfirmNeedSync(false, true))
                    return false;
                //是否解析中
                if (!Controller.ConfirmControllerProjectParsed())
                {
                    Logger.PrintTranslatedMessage("逐语句失败");
                    return false;
                }

                int mainOrDynTaskId = 0;
                ETaskStatus mainOrDynTaskState = Controller.GetMainOrDynTaskStatus(ref mainOrDynTaskId);
                if (mainOrDynTaskState == ETaskStatus.Inactived)
                {
                    Logger.PrintTranslatedMessage("没有激活的主任务或者动态任务");
                    return false;
                }
                if (mainOrDynTaskState == ETaskStatus.Running || mainOrDynTaskState == ETaskStatus.Step)
                {
                    Logger.PrintTranslatedMessage("主任务或动态任务处于运行中，操作无效");
                    return false;
                }
                if (mainOrDynTaskState == ETaskStatus.Finished)
                {
                    Logger.PrintTranslatedMessage("当前状态为结束，如需要重新运行请返回起始行");
                    return false;
                }

                if(!PathRecoverCheck())
                    return false;

                // 发送调试单步命令，返回成功
                if (CmdStepAhead())
                {
                    Controller.IsDebugging = true;
                    return true;
                }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return false;
        }

        /// <summary>
        /// 调试单步停止，v2版，取控制权
        /// </summary>
        public bool DebugStepAheadStop()
        {
            try
            {
                //校验通信
                if (!Controller.ConfirmConnected(true, true))
                    return false;

                //检查控制权
                if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, true))
                    return false;
                if (MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_HOMING)
                {
                    Logger.PrintTranslatedMessage("当前处于零点模式中，操作无效");
                    return false;
                }
                // Sends the same `STOP_PROGRAM_EXCUTE` command as `CmdStop`; only the failure
                // message differs.
                return CmdStepAheadStop();


            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return false;
        }

        /// <summary>
        /// 运行启动，V2版，请求控制权
        /// </summary>
        /// <returns></returns>
        public bool RunStartV2()
        {
            try
            {
                // The identify-state check runs before the connection check, so a start is refused
                // while identify is active even if the controller is offline.
                if(MController.GetInstance().GetIdentifyState())
                {
                    Logger.PrintTranslatedMessage("启动失败");
                    return false;
                }
                //校验通信
                if (!Controller.ConfirmConnected(true, true))
                    return false;

                //检查控制权
                if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, true))
                    return false;
                //校验使能
                if (!Controller.ConfirmEnable(true, true))
                    return false;
                //校验同步
                if (!Controller.ConfirmNeedSync( false, true))
                    return false;
                if (MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_HOMING)
                {
                    Logger.PrintTranslatedMessage("当前处于零点模式中，操作无效");
                    return false;
                }
                //是否解析中
                if (!Controller.ConfirmControllerProjectParsed())
                {
                    Logger.PrintTranslatedMessage("启动失败");
                    return false;
                }
                //运行状态校验，只有运行停止的时候才可以启动
                int mainOrDynTaskId = 0;
                ETaskStatus mainOrDynTaskState = Controller.GetMainOrDynTaskStatus(ref mainOrDynTaskId);
                if (mainOrDynTaskState == ETaskStatus.Inactived)
                {
                    Logger.PrintTranslatedMessage("没有激活的主任务或者动态任务");
                    return false;
                }
                // Only `Running` is refused here; a task in `Step` state can be switched to a full
                // run.
                if (mainOrDynTaskState == ETaskStatus.Running )
                {
                    Logger.PrintTranslatedMessage("主任务或动态任务处于运行中，操作无效");
                    return false;
                }
                if (mainOrDynTaskState == ETaskStatus.Finished)
                {
                    Logger.PrintTranslatedMessage("当前状态为结束，如需要重新运行请返回起始行");
                    return false;
                }

                if (!PathRecoverCheck())
                    return false;

                //发送启动命令，返回成功
                if (CmdStart())
                {
                    // Avoids starting a second `OnRunning` poll when the running flag is already
                    // set.
                    if(!Controller.IsRunning)
                    {
                        Controller.IsRunning = true;
                        // `OnRunning` is async void, so this call returns at its first await and
                        // the method returns true while polling continues in the background.
                        OnRunning();
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return false;
        }

        /// <summary>
        /// 运行停止，V2版，请求控制权
        /// </summary>
        /// <returns></returns>
        public bool RunStopV2()
        {
            try
            {
                //校验通信
                if (!Controller.ConfirmConnected(true, true))
                    return false;
                // Stop normally needs teach-pendant authority. Under either remote-IO authority it
                // is still allowed when `GetRmtIoStopEnableState()` returns 1; any other authority
                // is refused.
                if (MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_HOMING)
                {
                    Logger.PrintTranslatedMessage("当前处于零点模式中，操作无效");
                    return false;
                }
                //检查控制权
                if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, false))
                {
                    M_CTL_AUTHORITY ctlAuthority = MController.GetInstance().GetControlAuthority();
                    if (ctlAuthority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO ||
                        ctlAuthority == M_CTL_AUTHORITY.AUTHORITY_RMT_IO_AUTO)
                    {
                        if (!(MController.GetInstance().GetRmtIoStopEnableState() == 1))
                        {
                            Logger.PrintTranslatedMessage("控制权不符，操作无效");
                            return false;
                        }
                    }
                    else
                    {
                        Logger.PrintTranslatedMessage("控制权不符，操作无效");
                        return false;
                    }

                }

                // Identify-state is checked only after authority; it blocks the stop even when
                // authority is held.
                if(MController.GetInstance().GetIdentifyState())
                {
                    Logger.PrintTranslatedMessage("操作失败");
                    return false;
                }

                //发送停止命令，返回成功
                if (CmdStop())
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return false;
        }

        /// <summary>
        /// Returns true to let the caller send its command, and false to abort it. A nonzero
        /// controller error id skips the recovery query entirely. Flag 1 offers Yes/No/Cancel,
        /// flags 2 and 3 offer OK/Cancel, -1 refuses because the robot is moving, and any other
        /// value passes.
        /// </summary>
        private bool PathRecoverCheck()
        {
            if (MController.GetInstance().GetErrorId() != 0)
            {
                return true;
            }

            _isInRecovery = false;
            int flag = Controller.PathRecoverFlag();
            if (flag == 1)
            {
                // The prompt text is published through `MsgServerEvent` before the blocking
                // `MessageBox` is shown on the caller's thread.
                DralaRaLabBllCore.MsgServerEvent(DTOTools.GTR("MessageBox_YesNoCancel_提示"), DTOTools.GTR("轨迹恢复: 当前位置已经偏离了运动规划位置，是否执行轨迹恢复？;"));
                _isInRecovery = true;
                DialogResult ret = MessageBox.Show(DTOTools.GTR("当前位置已经偏离了运动规划位置，是否执行轨迹恢复？") + "\n"
                                                    + DTOTools.GTR("※ 选择\"否\"，机器人会以当前位置为起点向目标点运动!") + "\n"
                                                    + DTOTools.GTR("在轨迹恢复的过程中，请时刻警惕碰撞的风险并及时规避!"),
                                                    DTOTools.GTR("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (ret == DialogResult.Cancel)
                {
                    return false;
                }

                // Yes requests trajectory recovery (true) and No declines it (false); Cancel has
                // already returned without calling the controller.
                bool sta = Controller.PathRecoverExecute((ret == DialogResult.Yes));
                if (sta)
                {
                    Logger.PrintTranslatedMessage((ret == DialogResult.Yes) ? "已选择轨迹恢复，再次点击启动或者单步时会执行轨迹恢复" : DTOTools.GTR("已放弃轨迹恢复，再次启动或者单步时不会执行轨迹恢复"));
                }
                // Returns false even after a successful choice, so this start or step is not sent;
                // the logged message tells the operator that the next press applies the choice.
                return false;

            }
            else if (flag == 2)
            {
                DralaRaLabBllCore.MsgServerEvent(DTOTools.GTR("MessageBox_OkCancel_提示"), DTOTools.GTR("轨迹恢复: 当前位置已经偏离了运动规划位置，点击\"确定\"将放弃轨迹恢复;"));
                _isInRecovery = true;
                // Publishes the same prompt a second time, this time with the untranslated key and
                // text.
                DralaRaLabBllCore.MsgServerEvent("MessageBox_OkCancel_提示", "轨迹恢复: 当前位置已经偏离了运动规划位置，点击\"确定\"将放弃轨迹恢复;");
                DialogResult ret = MessageBox.Show(DTOTools.GTR("当前位置已经偏离了运动规划位置，点击\"确定\"将放弃轨迹恢复") +
                                                    DTOTools.GTR("\n※ 选择\"确定\"，机器人会以当前位置为起点向黄色光标行对应目标点运动!"), DTOTools.GTR("提示"),
                                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (ret == DialogResult.Cancel)
                {
                    return false;
                }
                else if (ret == DialogResult.OK)
                {
                    // In this branch OK means abandoning recovery, hence the argument false.
                    bool sta = Controller.PathRecoverExecute(false);
                    if (sta)
                    {
                        Logger.PrintTranslatedMessage("已放弃轨迹恢复，再次启动或者单步时不会执行轨迹恢复");
                    }
                }

                return false;
            }
            else if (flag == 3)
            {
                DralaRaLabBllCore.MsgServerEvent(DTOTools.GTR("MessageBox_OkCancel_提示"), DTOTools.GTR("轨迹恢复: 选择\"确定\"，机器人会以当前位置为起点向蓝色机器人光标行对应目标点运动;"));
                _isInRecovery = true;
                DialogResult ret = MessageBox.Show(DTOTools.GTR("选择\"确定\"，机器人会以当前位置为起点向蓝色机器人光标行对应目标点运动，若无法确定后续运动或蓝色光标请设置起始行!"),
                                                    DTOTools.GTR("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (ret == DialogResult.Cancel)
                {
                    return false;
                }
                else if (ret == DialogResult.OK)
                {
                    // In this branch OK accepts moving to the cursor line's target, hence the
                    // argument true.
                    bool sta = Controller.PathRecoverExecute(true);
                    if (sta)
                    {
                        Logger.PrintTranslatedMessage("已确定再次启动或单步以蓝色机器人光标行对应目标点的运动");
                    }
                }

                return false;
            }
            else if (flag == -1)
            {
                Logger.PrintTranslatedMessage("当前机器人处于运动中，启动无效");
                return false;
            }
            else
            {
                // Flag 0, or any value not handled above, lets the command proceed without a
                // prompt.
                return true;
            }
        }

        /// <summary>
        /// 运行功能中退出控制权触发本功能
        /// </summary>
        /// <param name="stopMove"></param>
        public void DebugExit(bool stopMove = true)
        {

            // The stop is wrapped so that `IsDebugging` is always cleared and the UI strategy is
            // always switched, even if stopping throws.
            try
            {
                if (stopMove)
                    DebugStopV2();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            Controller.IsDebugging = false;
            // The service may be unregistered; in that case the UI strategy switch is skipped.
            IMainViewPresenterService service = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            if (null != service)
               service.UpdateUiShowingStrategy("DebugExitMenuStrategy");
        }

        /// <summary>
        /// 运行中，获取变量值刷新变量监控、编程文档行标记
        /// </summary>
        public async void OnRunning()
        {
            // The body runs on a pool thread and loops until `Controller.IsRunning` is cleared
            // elsewhere, then resets the monitor, the work-mode display and `TaskState`, and
            // closes the debugging documents.
            await Task.Run(() =>
            {

                IVariateMonitorPresenterService service = ServiceLocator.Instance().GetService<IVariateMonitorPresenterService>();
                ITabbedControlViewPresenterService tabService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                IMainViewPresenterService mainViewService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                // The first comparisons of `StartLineNum` are made against this freshly
                // constructed snapshot.
                _lastTasksRunInfo = new MTasksRunInfo();
                int preErrId = 0;
                bool openByErrStop = false;
                bool openByStopped = false;
                ReturnToStart = true;
                if (null != mainViewService) mainViewService.IdeWorkModeShow = new object[] { true, ETaskStatus.UnKnow };
                while (Controller.IsRunning)
                {
                    // Sleeping first means the first poll happens about 200 ms after the loop
                    // starts.
                    Thread.Sleep(200);
                    try
                    {
                        MTasksRunInfo taskRunInfo = Controller.GetTasksInfo();
                        int taskId = 0;
                        TaskState = Controller.GetMainOrDynTaskStatus(ref taskId, taskRunInfo);
                        // `IdeWorkModeShow` changes only for statuses listed in
                        // `TaskStatusShowInRepeatDict`; the leading true marks run mode, while the
                        // debug loop passes false.
                        if(TaskType.TaskStatusShowInRepeatDict.ContainsKey(TaskState))
                        {
                            if (null != mainViewService) mainViewService.IdeWorkModeShow = new object[] { true, TaskState };
                        }

                        // While a sync is needed, the rest of the pass is skipped, so neither the
                        // UI nor `_lastTasksRunInfo` is updated on that pass.
                        bool needSync = Controller.ConfirmNeedSync(true, false);
                        if (needSync)
                        {
                            continue;
                        }

                        openByStopped = false;
                        openByErrStop = false;
                        // A free or finished task whose start line changed since the last poll
                        // asks the refresh to open the current document's task file.
                        if(TaskState == ETaskStatus.Free || TaskState == ETaskStatus.Finished)
                        {
                            if(_lastTasksRunInfo.Infos[taskId].StartLineNum != taskRunInfo.Infos[taskId].StartLineNum)
                                openByStopped = true;
                        }
                        // Only a transition of `ErrStopId` from zero to nonzero sets
                        // `openByErrStop`. For example, the sequence 0, 5, 5, 0, 7 sets it on the
                        // first 5 and on the 7.
                        int tmpErrId = Controller.ErrStopId;
                        if (tmpErrId != 0 && preErrId == 0)
                            openByErrStop = true;
                        preErrId = tmpErrId;

                        if (null != service)
                        {
                            // The variable monitor is enabled in every state except `Running`.
                            service.Enable = !(TaskState == ETaskStatus.Running);
                        }
                        if (null != tabService)
                        {
                            // Copies the pass's flags so the posted delegate uses this pass's
                            // values; `taskRunInfo` and `taskId` are already per-iteration locals.
                            bool stoppedNow = openByStopped, errStopNow = openByErrStop;
                            tabService.SynContext.Post(new SendOrPostCallback(delegate (object state)//输出是主线程，同步方式
                            {
                                RefreshProgramDocRunningLineMarks(taskRunInfo, stoppedNow, errStopNow, taskId);
                                // Cleared on the UI thread after the first refresh, so the
                                // return-to-start document opening happens once.
                                ReturnToStart = false;
                            }), null);
                        }

                        // The snapshot is replaced on the worker thread right away; the posted
                        // refresh gets `taskRunInfo` as an argument and does not read this field.
                        _lastTasksRunInfo = taskRunInfo;
                    }
                    catch (Exception) {}
                }
                if (null != service) service.Enable = false;
                TaskState = ETaskStatus.UnKnow;
                if (null != mainViewService)
                {
                    mainViewService.IdeWorkModeShow = new object[] { false, ETaskStatus.UnKnow };
                }

                DocumentOperator.CloseAllDebuggingProgramFileDoc();
            });
        }

        /// <summary>
        /// 运行 状态下刷新编程文档行标记函数
        /// </summary>
        /// <param name="tasksRunInfo"></param>
        /// <param name="openByTaskStopped"></param>
        private void RefreshProgramDocRunningLineMarks(MTasksRunInfo tasksRunInfo, bool openByTaskStopped, bool openByErrStop, int stateTaskId)
        {
            // Runs on the UI thread through `SynContext.Post`. A null snapshot or an empty project
            // skips the whole refresh.
            if (null == tasksRunInfo)
                return;

            RcProject project = Controller.GetDefaultRcProject();
            if (project.IsProjectEmpty())
                return;

            //运行是处于运动状态，设定启动行为实线，单步时处于停止状态是虚线
            bool IsFreezStart = (TaskState == ETaskStatus.Running);

            // An error stop overrides the stopped trigger, so only the failing task is opened.
            if (openByErrStop)
                openByTaskStopped = false;
            // A current-document task id of -1 makes task 0 the one opened while `ReturnToStart`
            // is set.
            int curTaskId = DocumentOperator.GetCurProgramDocTaskId();
            for (int i = 0; i < MaxTaskCount; i++)
            {
                try
                {
                    // Skips a slot only when it is neither an existing task id nor an `IsXqtTask`
                    // slot.
                    if (!project.IsExsitTaskId(i) 
                        && !project.IsXqtTask(i))//调整过 跳过不存在的任务
                        continue;

                    bool isInTask = false;

                    if (openByErrStop)
                    {
                        //任务报错，只处理出错任务
                        isInTask = (i == stateTaskId);
                    }
                    else
                        isInTask
                        = ((openByTaskStopped && curTaskId == i) || (ReturnToStart && curTaskId == i) || (ReturnToStart && curTaskId == -1 && i == 0));

                    //运行行的处理和启动行的处理
                    if (!string.IsNullOrWhiteSpace(tasksRunInfo.Infos[i].RunLineProgram))
                    {
                        //成员->ProgramFile，从控制器获取的字段与成员字段大小写不同，编译环境不支持直接赋值．
                        string runprogramFile = Path.Combine(project.Dir, tasksRunInfo.Infos[i].RunLineProgram);
                        // Run-line marks for task `i` in other files are cleared before the mark
                        // is set in the file now running.
                        DocumentOperator.ClearRunLineMarkExculde(i, runprogramFile);
                        DocumentOperator.SetProgramDocRunLineShow(runprogramFile,
                                                                       i,
                                                                      (int)tasksRunInfo.Infos[i].RunLineNum);
                    }
                    if (!string.IsNullOrWhiteSpace(tasksRunInfo.Infos[i].StartLineProgram))
                    {
                        //成员->ProgramFile，从控制器获取的字段与成员字段大小写不同，编译环境不支持直接赋值．
                        string startrunprogramFile = Path.Combine(project.Dir, tasksRunInfo.Infos[i].StartLineProgram);
                        // `isInTask` is passed along to tell the document operator whether this
                        // task's file is the one to bring up.
                        DocumentOperator.OpenDebuggingProgramFile(project.NodeData.PathCode, startrunprogramFile, i, isInTask);
                        DocumentOperator.ClearStartLineMarkExculde(i, startrunprogramFile);
                        DocumentOperator.SetProgramDocStartLineShow(startrunprogramFile,
                                                                  i,
                                                                (int)tasksRunInfo.Infos[i].StartLineNum,
                                                                IsFreezStart);
                    }
                }
                catch (Exception) { }

            }
        }

        /// <summary>
        /// 调试中，获取变量值刷新变量监控、编程文档行标记
        /// </summary>
        public async void OnDebugging()
        {
            // Like `OnRunning`, with these differences. It sends breakpoints first, skips null
            // snapshots, tracks `IsAtBreakpoint`, has no sync skip, and leaves updating
            // `_lastTasksRunInfo` to the UI-thread refresh.
            await Task.Run(() =>
            {
                IVariateMonitorPresenterService service = ServiceLocator.Instance().GetService<IVariateMonitorPresenterService>();
                ITabbedControlViewPresenterService tabService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                IMainViewPresenterService mainViewService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();

                // Breakpoints are pushed to the controller once, before polling begins.
                Controller.BreakPoints.SendData();
                _lastTasksRunInfo = new MTasksRunInfo();
                bool openByTaskStopped = false;
                bool openByErrStop = false;
                ReturnToStart = true;
                int preErrId = 0;
                while (Controller.IsDebugging)
                {
                    Thread.Sleep(200);

                    try
                    {
                        MTasksRunInfo tasksRunInfo = Controller.GetTasksInfo();
                        if (null == tasksRunInfo)
                            continue;

                        // The setter notifies the UI only when the value changes, so polling it
                        // every pass does not flood the view.
                        IsAtBreakpoint = CheckAtBreakpoint(tasksRunInfo);


                        int taskId = 0;
                        TaskState = Controller.GetMainOrDynTaskStatus(ref taskId, tasksRunInfo);
                        openByTaskStopped = false;
                        openByErrStop = false;
                        if (null != mainViewService)
                        {
                            if (TaskType.TaskStatusShowInDebugDict.ContainsKey(TaskState))
                                mainViewService.IdeWorkModeShow = new object[] { false, TaskState };
                            // The stopped trigger is computed only when the main view service
                            // exists; without it `openByTaskStopped` stays false.
                            if (TaskState == ETaskStatus.Free || TaskState == ETaskStatus.Finished)
                            {
                                if (_lastTasksRunInfo.Infos[taskId].StartLineNum != tasksRunInfo.Infos[taskId].StartLineNum)
                                    openByTaskStopped = true;
                            }
                        }

                        int tmpErrId = Controller.ErrStopId;
                        if (tmpErrId != 0 && preErrId == 0)
                            openByErrStop = true;
                        preErrId = tmpErrId;

                        if (null != service)
                        {
                            service.Enable = !(TaskState == ETaskStatus.Running);
                        }

                        if (null != tabService)
                        {
                            bool stoppedNow = openByTaskStopped, errStopNow = openByErrStop;
                            tabService.SynContext.Post(new SendOrPostCallback(delegate (object state)//输出是主线程，同步方式
                            {
                                // `_lastTasksRunInfo` is read when the delegate runs on the UI
                                // thread, not when it is posted.
                                RefreshProgramDocDebuggingLineMarks(_lastTasksRunInfo, tasksRunInfo, stoppedNow, errStopNow, taskId);
                                ReturnToStart = false;
                            }), null);
                        }
                    }
                    catch (Exception) { }
                }
                // On exit the breakpoint flag is cleared as well, which hides the breakpoint
                // indicator through the property setter.
                if (null != mainViewService)
                {
                    mainViewService.IdeWorkModeShow = new object[] { false, ETaskStatus.UnKnow };
                }
                if (null != service) service.Enable = false;
                TaskState = ETaskStatus.UnKnow;
                IsAtBreakpoint = false;
                DocumentOperator.CloseAllDebuggingProgramFileDoc();
            });
        }
        /// <summary>
        /// True while any task reports a nonzero `BreakpointFlag` in the latest debug poll.
        /// </summary>
        public bool IsAtBreakpoint
        {
            get => _isAtBreakpoint;
            private set
            {
                // Assigning the current value returns early and does not touch the UI.
                if (_isAtBreakpoint == value)
                    return;
                _isAtBreakpoint = value;
                IMainViewPresenterService mainViewService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                //此处不判断Controller.IsDebugging, 前端操作可能初始状态
                if (null != mainViewService)
                    mainViewService.IsShowBreakpointFlag = value;
            }
        }

        /// <summary>
        /// Written by the polling loops and read by both refresh methods and by
        /// `CheckCanChangeBreakPoints` through `Controller.Debugger`.
        /// </summary>
        public ETaskStatus TaskState { get; private set; }

        /// <summary>
        /// 调试状态下刷新编程文档行标记函数
        /// </summary>
        /// <param name="lastInfo"></param>
        /// <param name="curInfo"></param>
        /// <param name="openByTaskStopped"></param>
        private void RefreshProgramDocDebuggingLineMarks(MTasksRunInfo lastInfo, MTasksRunInfo curInfo, bool openByTaskStopped, bool openByErrStop, int taskStateId)
        {
            // Runs on the UI thread. Either snapshot being null, or the project being empty,
            // returns before `_lastTasksRunInfo` is updated.
            if (null == lastInfo || null == curInfo)
                return;
            RcProject project = Controller.GetDefaultRcProject();
            if (project.IsProjectEmpty())
                return;


            if (openByErrStop) 
                openByTaskStopped = false;

            //调试是处于运动状态，设定启动行为实线，单步时处于停止状态是虚线
            bool IsFreezStart = (TaskState == ETaskStatus.Running || TaskState == ETaskStatus.Step);

            int curTaskId = DocumentOperator.GetCurProgramDocTaskId();
            for (int i = 0; i < MaxTaskCount; i++)
            {
                if (!project.IsExsitTaskId(i) 
                    && !project.IsXqtTask(i))//调整过 跳过不存在的任务
                    continue;

                bool isInTask=false;
                // At a breakpoint, a task's file is opened only if its flag went from 0 to nonzero
                // between snapshots. For example, task 2 going from 0 to 1 opens it; a task
                // already at 1 does not.
                if (IsAtBreakpoint)
                {
                    isInTask = (lastInfo.Infos[i].BreakpointFlag == 0 && curInfo.Infos[i].BreakpointFlag != 0);
                }
                else
                {
                    if (openByErrStop)
                    {
                        isInTask = (i == taskStateId);
                    }
                    else
                        isInTask = ((openByTaskStopped && curTaskId == i) || (ReturnToStart && curTaskId == i) || (ReturnToStart && curTaskId == -1 && i == 0));
                }
                try
                {
                    if (!string.IsNullOrWhiteSpace(curInfo.Infos[i].RunLineProgram))
                    {
                        //成员->ProgramFile，从控制器获取的字段与成员字段大小写不同，编译环境不支持直接赋值．
                        string runProgramFileInfo = Path.Combine(project.Dir, curInfo.Infos[i].RunLineProgram);
                        //运行行的处理
                        DocumentOperator.ClearRunLineMarkExculde(i, runProgramFileInfo);
                        DocumentOperator.SetProgramDocRunLineShow(runProgramFileInfo,
                                                                       i,
                                                                      (int)curInfo.Infos[i].RunLineNum);
                    }
                    if (!string.IsNullOrWhiteSpace(curInfo.Infos[i].StartLineProgram))
                    {
                        //成员->ProgramFile，从控制器获取的字段与成员字段大小写不同，编译环境不支持直接赋值．
                        string startRunProgramFileInfo = Path.Combine(project.Dir, curInfo.Infos[i].StartLineProgram);
                        //启动行的处理
                        DocumentOperator.OpenDebuggingProgramFile(project.NodeData.PathCode, startRunProgramFileInfo, i, isInTask);
                        DocumentOperator.ClearStartLineMarkExculde(i, startRunProgramFileInfo);
                        DocumentOperator.SetProgramDocStartLineShow(startRunProgramFileInfo,
                                                                        i,
                                                                (int)curInfo.Infos[i].StartLineNum,
                                                                IsFreezStart);
                    }
                }
                catch (Exception) { }

            }
            // Stores the current snapshot as the baseline for the next debug poll's comparisons.
            _lastTasksRunInfo = curInfo;
        }

        /// <summary>
        /// Returns true if any task's flag is nonzero, and false for an empty `Infos`. A null
        /// `Infos` makes `Any` throw, which the debug loop catches.
        /// </summary>
        public static bool CheckAtBreakpoint(MTasksRunInfo infos)
        {
            return infos.Infos.Any(infoItem => infoItem.BreakpointFlag != 0);
        }

        /// <summary>
        /// 返回起始行
        /// </summary>
        /// <returns>成功：true</returns>
        public bool TaskBackToStart(int taskId = -1)
        {
            // A negative `taskId` returns every task to its start line; otherwise only that task
            // is returned.
            if (!Controller.ConfirmConnected(true, true))
                return false;
            if (MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_HOMING)
            {
                Logger.PrintTranslatedMessage("当前处于零点模式中，操作无效");
                return false;
            }
            if (!Controller.ConfirmNeedSync(false, true))
                return false;
            //检查控制权
            if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, true))
                return false;
            // A stopped task state is required only while debugging; in a run, this check is
            // skipped.
            if (Controller.IsDebugging && !Controller.ConfirmTaskStateIsStop(true, true))
                return false;

            //是否解析中
            if (!Controller.ConfirmControllerProjectParsed())
            {
                Logger.PrintTranslatedMessage("返回起始行失败");
                return false;
            }

            int ret = 0;
            if (taskId < 0)
                ret = Command.SetData(Controller.PathCode, (uint)DralaRaCancoCommand.SET_BACK_TO_START, null, null);
            else
                ret = Command.SetData(Controller.PathCode, (uint)DralaRaCancoCommand.SET_TASK_BACK_START, (byte)taskId, null);

            // A negative result means the command could not be sent; any other nonzero result
            // means the controller refused it.
            if (ret < 0)
            {
                if (taskId < 0)
                {
                    Logger.PrintTranslatedError("设置所有的任务回到起始行，命令下发失败");
                }
                else
                {
                    Logger.PrintTranslatedError("设置任务回到起始行，命令下发失败");
                }
                return false;
            }
            else if (ret != 0)
            {
                if (taskId < 0)
                {
                    Logger.PrintTranslatedError("设置所有的任务回到起始行，控制器执行失败");
                }
                else
                {
                    Logger.PrintTranslatedError("设置任务回到起始行，控制器执行失败");
                }
                return false;
            }
            else
            {
                // On success the interpreter goes back to the main program and `ReturnToStart` is
                // set, so the next refresh opens the start-line file. Outside auto mode, debugging
                // is switched on.
                TelveRia.MInterpreter.MBackToMainPro();
                ReturnToStart = true;
                if (!(Controller.RunMode() == (int)RobotControllerRunMode.Auto))
                {
                    Controller.IsDebugging = true;
                }
                // Old run-line marks are removed because every returned task now sits at its start
                // line.
                DocumentOperator.ClearAllRunLineMarks();
                if (taskId < 0)
                {
                    Logger.PrintTranslatedMessage("设置所有的任务回到起始行，执行成功");
                }
                else
                {
                    Logger.PrintTranslatedMessage("设置任务回到起始行，执行成功");
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false while running, or while debugging with the task in `Running` or `Step`.
        /// `opName` only fills the message; a null or blank name suppresses logging.
        /// </summary>
        public bool CheckCanChangeBreakPoints(string opName = null)
        {
            if (Controller.IsRunning)
            {
                if (!string.IsNullOrWhiteSpace(opName)) Logger.PrintMessage(DTOTools.GTR("自动模式中，不能{0}").Replace("{0}", opName ?? ""));
                return false;
            }
            if (Controller.IsDebugging && (Controller.Debugger.TaskState == ETaskStatus.Running ||
                Controller.Debugger.TaskState == ETaskStatus.Step))
            {
                if (!string.IsNullOrWhiteSpace(opName)) Logger.PrintMessage(DTOTools.GTR("调试运行中，不能{0}，可在调试停止状态下再操作").Replace("{0}", opName ?? ""));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only a negative send result counts as failure; unlike the `SetData` paths, a positive
        /// result is treated as success.
        /// </summary>
        private bool CmdStart()
        {
            int ret = Command.SendCommand(PathCode, (uint)DralaRaCancoCommand.START_PROGRAM_EXCUTE, null);
            if (ret >= 0)
                return true;
            Logger.PrintTranslatedMessage("启动失败");
            return false;
        }

        /// <summary>
        /// Public and called directly by both stop methods; like the other `Cmd` helpers, it runs
        /// no checks of its own.
        /// </summary>
        public bool CmdStop()
        {
            int ret = Command.SendCommand(PathCode, (uint)DralaRaCancoCommand.STOP_PROGRAM_EXCUTE, null);
            if (ret >= 0)
                return true;
            Logger.PrintTranslatedMessage("停止失败");
            return false;
        }

        private bool CmdStepAhead()
        {
            int ret = Command.SendCommand(PathCode, (uint)DralaRaCancoCommand.STEP_PROGRAM_EXCUTE, null);
            if (ret >= 0)
                return true;
            Logger.PrintTranslatedMessage("逐语句失败");
            return false;
        }

        /// <summary>
        /// Uses the stop command, so releasing a step stops execution just as `CmdStop` does.
        /// </summary>
        private bool CmdStepAheadStop()
        {
            int ret = Command.SendCommand(PathCode, (uint)DralaRaCancoCommand.STOP_PROGRAM_EXCUTE, null);
            if (ret >= 0)
                return true;
            Logger.PrintTranslatedMessage("逐语句释放失败");
            return false;
        }
        #endregion
    }
}
