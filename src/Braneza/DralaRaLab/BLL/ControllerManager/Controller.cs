using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// A robot controller of the workstation, known by the path code of its tree node
    /// (ControllerManager.RobotControllers). Connection and address come from the core's
    /// RobotController item on that path; authority is checked against the controller.
    /// State the controller reports is read through the core's data item tree (Command.GetData /
    /// SetData / SendCommand on PathCode); debugging and running are what this IDE started.
    /// </summary>
    public partial class Controller
    {
        public Controller(string pathCode)
        {
            PathCode = pathCode;
            RobotCollect = new RobotCollect(this);
            CraftManager = new CraftManager(this);
            UserAuthority = new UserAuthority(this);
            CtrlAuthority = new CtrlAuthority(this);
            Debugger = new ControllerDebugger(this);
            BreakPoints = new BreakPoints(this);
            MachineLock = new MachineLock(this);
            ModbusSlaveManager = new ModbusSlaveSettingManager(this);
            TasksFileList = new List<List<string>>();
            var msgServerResp = new MsgServerRespForController(this);
            DralaRaLabBllCore.MsgServerRecvied += (sender, e) => msgServerResp.DoResp(sender as Tuple<string, object>);
            new RobotControllerBusinessEvent(this);
        }

        /// <summary>Most tasks a controller runs (the main task and the extra ones).</summary>
        private const int MaxTaskCount = 16;

        public ControllerDebugger Debugger { get; private set; }

        public BreakPoints BreakPoints { get; private set; }

        public MachineLock MachineLock { get; private set; }

        public ModbusSlaveSettingManager ModbusSlaveManager { get; private set; }

        public VisionCaliManager VisionCaliManager => VisionCaliManager.Instance;

        /// <summary>Set while this IDE debugs the controller's program (ControllerDebugger).</summary>
        public bool IsDebugging
        {
            get => _isDebugging;
            // Turning on starts the debugger's poll of the tasks (OnDebugging), which ends when it turns off; a change
            // has the main window refresh its views (a point file is read-only while debugging).
            set
            {
                bool changed = value != _isDebugging, start = value && !_isDebugging;
                _isDebugging = value;
                if (start) Debugger.OnDebugging();
                if (changed && ServiceLocator.Instance().ContainsService<IMainViewPresenterService>())
                    ServiceLocator.Instance().GetService<IMainViewPresenterService>().ViewShowRefresh(this, (uint)ViewShowRefreshType.Types.DebuggingStatus);
            }
        }
        private bool _isDebugging;

        /// <summary>Set while this IDE runs the controller's program (ControllerDebugger).</summary>
        public bool IsRunning { get; set; }

        /// <summary>Last enable (servo) state the controller reported (EnableStatusChangeHandler).</summary>
        public bool EnableState { get; set; }

        /// <summary>Last error stop id reported (ErrorStopHandler); 0 when none.</summary>
        public int ErrStopId { get; set; }

        /// <summary>Last warning id reported (WarningEventHandler); 0 when none.</summary>
        public int WarningId { get; set; }

        /// <summary>The program files of each task, by task id (filled by GetTasksInfo's callers).</summary>
        public List<List<string>> TasksFileList { get; private set; }

        /// <summary>
        /// The robot body model; writing it reaches the controller item only while disconnected.
        /// </summary>
        public string RobotStructName
        {
            get { return string.IsNullOrEmpty(_robotStructName) ? IdeConfig.Data.RobotStructName : _robotStructName; }
            set
            {
                _robotStructName = value;
                Command.SetData(PathCode, (uint)RobotControllerParaType.ROBOT_STRUCT_TYPE, value);
            }
        }

        private string _robotStructName;

        /// <summary>The type of the electric control cabinet as the controller reports it.</summary>
        public ushort ElectricControlCabinetType => ReadValue<ushort>(RobotControllerParaType.ECABINET_TYPE);

        public bool IsInMotion => ReadValue<int>(RobotControllerParaType.IN_MOTION) != 0;

        private T ReadValue<T>(RobotControllerParaType type, object extParameters = null)
        {
            object data = null;
            if (Command.GetData(PathCode, (uint)type, ref data, extParameters) != 0 || !(data is T))
                return default(T);
            return (T)data;
        }

        /// <summary>
        /// Connects to the controller at the address given; on success the debugger and the project
        /// follow the new connection. showTips logs a failure, waitConnected waits up to 10 s for the
        /// connection to come up (without blocking the caller's thread; the callers await it).
        /// </summary>
        public async Task<bool> Connect(ConnectParameters parameters, bool showTips = true, bool waitConnected = false)
        {
            if (Command.SendCommand(PathCode, (uint)CommandType.CONNECT, parameters) != 0)
            {
                if (showTips) Logger.PrintTranslatedError("连接控制器失败");
                return false;
            }
            if (!waitConnected) return true;
            Stopwatch watch = Stopwatch.StartNew();
            while (!IsConnected() && watch.ElapsedMilliseconds < 10000)
                await Task.Delay(100);
            if (!IsConnected() && showTips) Logger.PrintTranslatedError("连接控制器失败");
            return IsConnected();
        }

        /// <summary>
        /// Disconnects; a debug or run this IDE started ends with it.
        /// </summary>
        public bool Disconnect(bool showTips = true)
        {
            if (!IsConnected()) return true;
            if (IsDebugging) Debugger.DebugExit(false);
            IsDebugging = false;
            IsRunning = false;
            if (Command.SendCommand(PathCode, (uint)CommandType.DISCONNECT, null) != 0)
            {
                if (showTips) Logger.PrintTranslatedError("断开控制器失败");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The user's own disconnect: the controller is told that the break is wanted, so that it
        /// raises no communication error.
        /// </summary>
        public bool DisConnectByUser(bool showTips = true)
        {
            DataSerManage dataService = RobotController.GetDataSvrManage(PathCode);
            dataService?.MSetMaunalDisconect(true);
            return Disconnect(showTips);
        }

        /// <summary>
        /// True when connected. checkTempMode refuses while the controller runs in its test mode,
        /// checkAutoMode refuses in automatic (play-back) mode. showTips logs the refusal.
        /// </summary>
        public bool ConfirmConnected(bool showTips = true, bool checkTempMode = false, bool checkAutoMode = false)
        {
            if (!IsConnected())
            {
                if (showTips) Logger.PrintTranslatedMessage("控制器未连接");
                return false;
            }
            if (checkTempMode && ReadValue<int>(RobotControllerParaType.ROBOT_TESTMODE) != 0)
            {
                if (showTips) Logger.PrintTranslatedMessage("控制器处于测试模式");
                return false;
            }
            if (checkAutoMode && RunMode() == (int)M_RunMode.RUN_MODE_REAPPEAR)
            {
                if (showTips) Logger.PrintTranslatedMessage("控制器处于自动模式");
                return false;
            }
            return true;
        }

        /// <summary>Run state of the controller's program: 1 running, 0 stopped (also without a controller node).</summary>
        public int RunStatus => RobotControllerStateReader.GetRobotControllerRunStatus(PathCode);

        /// <summary>The run mode (M_RunMode value) the controller reports; 0 while disconnected.</summary>
        public int RunMode()
        {
            if (!IsConnected()) return (int)M_RunMode.RUN_MODE_UNKNOW;
            return ReadValue<int>(RobotControllerParaType.RUNMODE);
        }

        /// <summary>Teach and play-back through the mode switch (CHANGE_MODE takes only those); the other run modes
        /// (homing, ...) are set as they are (MODE).</summary>
        public bool SetRunMode(int mode)
        {
            var command = mode > (int)M_RunMode.RUN_MODE_REAPPEAR ? CommandType.MODE : CommandType.CHANGE_MODE;
            return Command.SendCommand(PathCode, (uint)command, mode) == 0;
        }

        public bool ConfirmRunMode(M_RunMode mode, bool showTips = true)
        {
            if (RunMode() == (int)mode) return true;
            if (showTips) Logger.PrintTranslatedMessage("控制器运行模式不符");
            return false;
        }

        public bool IsEnabled()
        {
            return ReadValue<int>(RobotControllerParaType.ENABLE) != 0;
        }

        /// <summary>Toggles the servo enable (the controller's enable key).</summary>
        public bool SetEnable()
        {
            return Command.SendCommand(PathCode, (uint)CommandType.MACHINE_ENABLE, null) == 0;
        }

        /// <summary>
        /// True when the enable state is the one asked for; showTips logs the refusal.
        /// </summary>
        public bool ConfirmEnable(bool enabled, bool showTips = true)
        {
            if (IsEnabled() == enabled) return true;
            if (showTips) Logger.PrintTranslatedMessage(enabled ? "请先使能" : "请先断开使能");
            return false;
        }

        /// <summary>1 while the emergency stop is on, otherwise 0.</summary>
        public int GetEmergenceState()
        {
            return ReadValue<int>(RobotControllerParaType.EMERGENCE);
        }

        /// <summary>Toggles the emergency stop.</summary>
        public bool SetEmergencyStop()
        {
            return Command.SendCommand(PathCode, (uint)CommandType.EMERGENCE_STOP, null) == 0;
        }

        public bool ClearWarning()
        {
            bool ok = Command.SendCommand(PathCode, (uint)CommandType.CLEAR_WARNING, M_PRESS_STATE.BTN_DOWN) == 0;
            Command.SendCommand(PathCode, (uint)CommandType.CLEAR_WARNING, M_PRESS_STATE.BTN_UP);
            if (ok) WarningId = 0;
            return ok;
        }

        public bool SetSpeed(int speed)
        {
            return Command.SetData(PathCode, (uint)RobotControllerParaType.SPEED_GRADE, speed) == 0;
        }

        /// <summary>True while the project must be synchronised to the controller first.</summary>
        public bool NeedSync()
        {
            return ReadValue<int>(RobotControllerParaType.NEED_SYNC) != 0;
        }

        public bool ConfirmNeedSync(bool needSync, bool showTips = true)
        {
            if (NeedSync() == needSync) return true;
            if (showTips) Logger.PrintTranslatedMessage(needSync ? "工程无需同步" : "请先同步工程");
            return false;
        }

        /// <summary>The name of the project the controller has active; empty when none.</summary>
        public string GetActiveProjectInRc()
        {
            return ReadValue<string>(RobotControllerParaType.ActiveProjectDir) ?? string.Empty;
        }

        /// <summary>The controller's parser state of its project: 1 done, -1 failed, else busy.</summary>
        public sbyte GetProjectParserInfo()
        {
            return ReadValue<sbyte>(RobotControllerParaType.ProjectPaserFlag);
        }

        /// <summary>
        /// True when the controller has an active project and finished parsing it.
        /// </summary>
        public bool ConfirmControllerProjectParsed()
        {
            if (string.IsNullOrWhiteSpace(GetActiveProjectInRc()))
            {
                Logger.PrintTranslatedMessage("当前控制器激活工程为空");
                return false;
            }
            sbyte parsed = GetProjectParserInfo();
            if (parsed == 1) return true;
            Logger.PrintTranslatedMessage(parsed == -1 ? "控制器解析工程失败" : "当前控制器解析工程未完成");
            return false;
        }

        public MTasksRunInfo GetTasksInfo()
        {
            return ReadValue<MTasksRunInfo>(RobotControllerParaType.TasksRunInfo) ?? new MTasksRunInfo();
        }

        /// <summary>
        /// The state of the main task, or of the first running dynamic task when the main task
        /// stands; taskId gets that task's id.
        /// </summary>
        public ETaskStatus GetMainOrDynTaskStatus(ref int taskId, MTasksRunInfo tasksInfo = null)
        {
            MTasksRunInfo info = tasksInfo ?? GetTasksInfo();
            taskId = 0;
            ETaskStatus main = (ETaskStatus)info.Infos[0].State;
            if (main != ETaskStatus.Stop && main != ETaskStatus.Inactived) return main;
            for (int i = 1; i < info.Infos.Length && i < MaxTaskCount; i++)
            {
                ETaskStatus state = (ETaskStatus)info.Infos[i].State;
                if (state == ETaskStatus.Running || state == ETaskStatus.Step || state == ETaskStatus.Paused)
                {
                    taskId = i;
                    return state;
                }
            }
            return main;
        }

        public bool ConfirmTaskStateIsStop(bool showTips = true, bool checkAllTasks = true)
        {
            MTasksRunInfo info = GetTasksInfo();
            int count = checkAllTasks ? info.Infos.Length : 1;
            for (int i = 0; i < count; i++)
            {
                ETaskStatus state = (ETaskStatus)info.Infos[i].State;
                if (state == ETaskStatus.Running || state == ETaskStatus.Step)
                {
                    if (showTips) Logger.PrintTranslatedMessage("请先停止任务");
                    return false;
                }
            }
            return true;
        }

        /// <summary>Asks the controller to save its parameter files.</summary>
        public bool SaveFlieCommand()
        {
            DataSerManage dataService = RobotController.GetDataSvrManage(PathCode);
            return dataService != null && dataService.MWriteFileSaveFlag(1) == 0;
        }

        /// <summary>
        /// True when the controller is not busy saving (its save flag is not 1..10).
        /// </summary>
        public bool ConfirmCanWriteAndSaveParamFlag()
        {
            int flag = ReadValue<int>(RobotControllerParaType.WriteAndSaveParamFlag);
            if (flag < 1 || flag > 10) return true;
            Logger.PrintTranslatedMessage("控制器正在保存参数，请稍后");
            return false;
        }

        /// <summary>Waits (at most 10 s) until the controller finished saving; false when it did not in time.</summary>
        public bool WaitCanWriteAndSaveParam()
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 10000)
            {
                int flag = ReadValue<int>(RobotControllerParaType.WriteAndSaveParamFlag);
                if (flag < 1 || flag > 10) return true;
                Thread.Sleep(200);
            }
            return false;
        }

        /// <summary>The controller's path-recover flag: 1 while a path can be recovered.</summary>
        public int PathRecoverFlag()
        {
            return ReadValue<int>(RobotControllerParaType.PATH_RECOVER);
        }

        /// <summary>Recovers (execute) or drops the interrupted path.</summary>
        public bool PathRecoverExecute(bool execute)
        {
            return Command.SetData(PathCode, (uint)RobotControllerParaType.PATH_RECOVER, execute ? 1 : 0) == 0;
        }

        /// <summary>
        /// Programs and parameters may be edited only while this IDE neither debugs nor runs the
        /// controller's program; showTips logs the refusal.
        /// </summary>
        public bool ConfirmEditable(bool showTips = true)
        {
            if (!IsDebugging && !IsRunning) return true;
            if (showTips) Logger.PrintTranslatedMessage("调试或运行中，不能编辑");
            return false;
        }

        /// <summary>
        /// Opens the view in a floating window of the given size, unless a window with that caption
        /// is open already.
        /// </summary>
        public void OpenOnlyOneDocumentFloat(string viewName, string caption, int formWidth, int formHeight, bool isModal = false, bool isTop = false)
        {
            var mainView = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            var documents = ServiceLocator.Instance().GetService<IDocumentService>();
            if (mainView == null || documents == null || mainView.HasForm(caption)) return;
            object view = documents.CreateDocumentBy(viewName, new DocumentInfo { Name = viewName, Text = caption, Tag = this });
            mainView.ShowForm(view, caption, formWidth, formHeight, isModal, isTop);
        }

        /// <summary>
        /// Opens the view as a tab named PathCode\viewName (the name its callers look it up by), or activates the tab
        /// when it is open already.
        /// </summary>
        public void OpenOnlyOneDocumentInTabView(string viewName, string caption, bool isFloat)
        {
            var tabs = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            var documents = ServiceLocator.Instance().GetService<IDocumentService>();
            if (tabs == null || documents == null) return;
            string name = PathCode + "\\" + viewName;
            if (tabs.HasName(name))
            {
                tabs.SetDocumentActivate(name);
                return;
            }
            object view = documents.CreateDocumentBy(viewName, new DocumentInfo { Name = name, Text = caption, Tag = this });
            tabs.AddDocument(view, isFloat, true);
        }

        public string PathCode { get; private set; }

        /// <summary>
        /// Set from the IDE configuration when the robot type is refreshed (Robot.RefreshRobotTypeName).
        /// </summary>
        public string RobotName { get; set; }

        public int AxisCount { get; set; }

        public RobotCollect RobotCollect { get; private set; }

        public CraftManager CraftManager { get; private set; }

        public UserAuthority UserAuthority { get; private set; }

        public CtrlAuthority CtrlAuthority { get; private set; }

        private RcProject _defaultRcProject;

        /// <summary>
        /// The project this controller works with; created on first use.
        /// </summary>
        public RcProject GetDefaultRcProject()
        {
            return _defaultRcProject ?? (_defaultRcProject = new RcProject(this));
        }

        public bool IsConnected()
        {
            RobotController item = RobotController.GetControllerItemOnPath(PathCode);
            return item != null && item.IsConnected();
        }

        /// <summary>
        /// The address the controller was connected with; empty when there is no controller item.
        /// </summary>
        public string Ip()
        {
            RobotController item = RobotController.GetControllerItemOnPath(PathCode);
            return item == null ? string.Empty : item.GetCurIpAddr();
        }

        /// <summary>
        /// True when the logged-in user mode is at least the one asked for; otherwise the refusal is
        /// logged when showTips is set.
        /// </summary>
        public bool ConfirmUserAuthority(M_EUSER_MODE authority, bool showTips = true)
        {
            if (UserAuthority.Authority >= authority) return true;
            if (showTips) Logger.PrintTranslatedMessage("用户权限不足");
            return false;
        }

        /// <summary>
        /// True when the controller reports the asked control authority; otherwise the refusal is
        /// logged when showTips is set.
        /// </summary>
        public bool ConfirmCtrlAuthority(M_CTL_AUTHORITY authority, bool showTips = true)
        {
            if (CtrlAuthority.GetAuthority() == authority) return true;
            if (showTips) Logger.PrintTranslatedMessage("控制权不符");
            return false;
        }
    }
}
