/*
 * Maintains a fixed sixteen-row task table for one controller and keeps its status, active flag,
 * entry program and type columns in step with the controller and the open project. The constructor
 * builds the rows and binds them to the view. OnViewLoadEvent fills in project data, refreshes
 * status once, then starts a background loop that every 500 ms posts OnRefreshStatusShow to the
 * view's synchronization context, until OnViewDestroyed sets _exitWorkProcess. The start, stop and
 * activation handlers act on the row at View.FocusTaskId. Throughout, a row's index equals its
 * task number, so task ids index TaskDt.Rows directly.
 */
using log4net;
using MelraLia;
using System;
using System.Data;
using System.Threading.Tasks;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using static Braneza.DralaRaLab.BLL.Log.Logger;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using System.Threading;
using Braneza.DralaRaLab.BLL.Framework;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class TaskManagerPresenter: Presenter<ITaskManagerView>, IViewShowRefresh
    {
        /// <summary>
        /// Each column name is the translated text of its key, computed once when the type is first
        /// used; every cell access in this class goes through these names, so they must match the
        /// columns added in InitTaskDataTable.
        /// </summary>
        public static string TaskNumFieldName = DTOTools.GTR("任务号");
        public static string TaskNameFieldName = DTOTools.GTR("任务名");
        public static string ActiveFieldName = DTOTools.GTR("激活");
        public static string StatusFieldName = DTOTools.GTR("状态");
        public static string ProgramNameFieldName = DTOTools.GTR("入口程序名");
        public static string TaskTypeFieldName = DTOTools.GTR("类型");

        /// <summary>
        /// Latest task snapshot, written by InitTaskDataTable and RefreshTaskStatus and read by
        /// OnActiveStatusChange; it may be null when the controller returned nothing.
        /// </summary>
        private MTasksRunInfo _taskRunInfo;

        public Controller Controller { get; set; }

        /// <summary>
        /// Bound to the view; rows 0 to 15 are created once and never added or removed afterwards,
        /// only their cells change.
        /// </summary>
        public DataTable TaskDt = new DataTable();
        /// <summary>
        /// Stop flag for the polling loop in OnAsynWorkProcess; only OnViewDestroyed sets it.
        /// </summary>
        private bool _exitWorkProcess;
        /// <summary>
        /// Reentrancy guard for RefreshTaskStatus, which is started on every polling tick.
        /// </summary>
        private bool _isRefreshing = false;

        public TaskManagerPresenter(ITaskManagerView view) : base(view)
        {
            Controller = View.Controller;
            // The closed project is passed as the sender; the handler closes the task manager form
            // if it is open.
            Controller.GetDefaultRcProject().ProjectClosedEvent += p => OnProjectClosedHandler(p, EventArgs.Empty);
            InitTaskDataTable();
            // Bound only after InitTaskDataTable, so the view receives all sixteen rows with
            // whatever statuses the initial snapshot supplied.
            View.BindDt(TaskDt);
        }

        private MTasksRunInfo TaskRunInfo
        {
            // Yields null while disconnected, so an old snapshot is not read through this
            // property.
            get => Controller.IsConnected() ? _taskRunInfo : null;
            set => _taskRunInfo = value;
        }

        private string SysConfigPath => Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);//获取系统配置对象路径码

        /// <summary>
        /// 初始化任务表格
        /// </summary>
        private void InitTaskDataTable()
        {
            TaskDt.Columns.Add(TaskNumFieldName, typeof(uint));
            TaskDt.Columns.Add(TaskNameFieldName, typeof(string));
            TaskDt.Columns.Add(ActiveFieldName, typeof(bool));
            TaskDt.Columns.Add(StatusFieldName, typeof(string));
            TaskDt.Columns.Add(ProgramNameFieldName, typeof(string));
            TaskDt.Columns.Add(TaskTypeFieldName, typeof(string));
            // Row 0 uses type key 0, rows 1 to 14 use key 2, and row 15 (Xqt_3) uses key 3; every
            // status starts as UnKnow and every entry program as empty.
            TaskDt.Rows.Add(0, "MainTask", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[0]);
            TaskDt.Rows.Add(1, "Task_1", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[2]);
            TaskDt.Rows.Add(2, "Task_2", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[2]);
            TaskDt.Rows.Add(3, "Task_3", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[2]);
            TaskDt.Rows.Add(4, "Task_4", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[2]);
            TaskDt.Rows.Add(5, "Task_5", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[2]);
            TaskDt.Rows.Add(6, "Task_6", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[2]);
            TaskDt.Rows.Add(7, "Task_7", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[2]);
            TaskDt.Rows.Add(8, "Task_8", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[2]);
            TaskDt.Rows.Add(9, "Task_9", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[2]);
            TaskDt.Rows.Add(10, "Task_10", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[2]);
            TaskDt.Rows.Add(11, "Task_11", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[2]);
            TaskDt.Rows.Add(12, "Task_12", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[2]);
            TaskDt.Rows.Add(13, "Task_13", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[2]);
            TaskDt.Rows.Add(14, "Task_14", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[2]);
            TaskDt.Rows.Add(15, "Xqt_3", true, TaskType.TaskStatusDict[ETaskStatus.UnKnow], "", TaskType.TaskTypeDict[3]);
            // If no snapshot is available, all statuses stay UnKnow until the first refresh.
            _taskRunInfo = Controller.GetTasksInfoNear();
            if (_taskRunInfo == null)
                return;

            // Infos entries map to rows by position. A state code missing from TaskStatusDict is
            // shown as UnKnow instead of failing the dictionary lookup.
            for (var i=0;i<_taskRunInfo.Infos.Length;i++)
            {
                ETaskStatus status = (ETaskStatus)_taskRunInfo.Infos[i].State;
                if (!TaskType.TaskStatusDict.ContainsKey(status)) 
                    TaskDt.Rows[i][StatusFieldName] = TaskType.TaskStatusDict[ETaskStatus.UnKnow];
                else
                    TaskDt.Rows[i][StatusFieldName] = TaskType.TaskStatusDict[status];
            }
        }

        /// <summary>
        /// Reverse lookup over TaskTypeDict: returns the key of the first entry whose display text
        /// equals taskStr, cast to ETaskType, and ETaskType.Unknown when nothing matches, for
        /// example for an empty string.
        /// </summary>
        public ETaskType GetTaskTypeByStr(string taskStr)
        {
            try
            {
                foreach (var item in TaskType.TaskTypeDict)
                {
                    if (item.Value == taskStr)
                    {
                        return (ETaskType)item.Key;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.Message);
            }
            return ETaskType.Unknown;
        }

        /// <summary>
        /// 工程关闭处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnProjectClosedHandler(object sender, EventArgs e)
        {
            var mainViewService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            // Without a registered main view service there is no form to close.
            if (mainViewService == null) return;

            if (mainViewService.HasForm("任务管理", true))
            {
                mainViewService.CloseForm("任务管理");
            }
        }

        #region 响应事件

        /// <summary>
        /// 任务启动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnStartClick(object sender, EventArgs e)
        {


            // Starting proceeds only once the sync confirmation passes.
            if (!Controller.ConfirmNeedSync(false, true))
                return;

            var runTasksInfo = Controller.GetTasksInfo();
            // Reads a fresh snapshot rather than _taskRunInfo, and refuses to start a task that is
            // already running.
            if (runTasksInfo.Infos[View.FocusTaskId].State == (int)ETaskStatus.Running)
            {
                // 当被操作的任务状态已经是运行时，无法执行启动
                PrintTranslatedMessage("所选任务处于运行中，启动操作无效");
                return;
            }

            // Dynamic and background tasks are started by a multi-task command carrying the
            // focused task id; a non-zero return is handed to ErrorAnalyser. Every other type goes
            // through the debugger.
            var taskType = GetTaskTypeByStr(View.FocusTypeStr);
            if (taskType == ETaskType.DynamicTask || taskType == ETaskType.BackGroundTask)
            {
                var ret = Command.SendCommand(Controller.PathCode, (uint)BLL.Core.CommandType.MultiTaskStartOrContinue, View.FocusTaskId, 0u);
                if (ret != 0)
                    ErrorAnalyser.Parse(Controller.PathCode, DTOTools.GTR("执行任务开始操作失败"));
            }
            else
            {
                // Auto mode uses RunStartV2; any other mode uses DebugStartV2.
                if (Controller.RunMode() == (int)RobotControllerRunMode.Auto)
                    RunStart();
                else
                    DebugStart();
            }

        }

        private void DebugStart()
        {
            try
            {
                // Uses the active controller from ControllerManager instead of the Controller
                // property. Failures are shown as a translated error and logged, and are not
                // passed back to the click handler.
                ControllerManager.GetActiveController().Debugger.DebugStartV2();
            }
            catch (Exception ex)
            {
                PrintTranslatedError("启动调试失败");
                LogException(ex);
            }
        }

        private void RunStart()
        {
            try
            {
                ControllerManager.GetActiveController().Debugger.RunStartV2();
            }
            catch (Exception ex)
            {
                PrintTranslatedError("运行模式启动失败");
                LogException(ex);
            }
        }

        /// <summary>
        /// 任务停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnStopClick(object sender, EventArgs e)
        {
            // Only DynamicTask rows get the multi-task stop command; every other type, background
            // tasks included, goes to the debugger stop chosen by run mode.
            var taskType = GetTaskTypeByStr(View.FocusTypeStr);
            if (taskType == ETaskType.DynamicTask)
            {
                var ret = Command.SendCommand(Controller.PathCode, (uint)BLL.Core.CommandType.MultiTaskStop, View.FocusTaskId, 0u);
                if (ret != 0)
                    ErrorAnalyser.Parse(Controller.PathCode, DTOTools.GTR("执行任务停止操作失败"));
            }
            else
            {
                if (Controller.RunMode() == (int)RobotControllerRunMode.Auto)
                    RunStop();
                else
                    DebugStop();
            }

        }

        private void DebugStop()
        {
            try
            {
                // Exceptions are reported and logged here, so OnStopClick never sees them.
                Controller.Debugger.DebugStopV2();
            }
            catch (Exception ex)
            {
                PrintTranslatedError("停止命令执行失败");
                LogException(ex);
            }
        }

        private void RunStop()
        {
            try
            {
                Controller.Debugger.RunStopV2();
            }
            catch (Exception ex)
            {
                PrintTranslatedError("停止命令执行失败");
                LogException(ex);
            }
        }

        /// <summary>
        /// 视图加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoadEvent(object sender, EventArgs e)
        {
            try
            {
                // Controls are set up before any data is written, and one synchronous refresh runs
                // before polling starts so the first view is not blank; any exception is logged
                // and the load continues.
                View.InitControls();
                RefreshRcProjectInfoShow();
                OnRefreshStatusShow(null);
                OnAsynWorkProcess();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.Message);
            }
        }

        /// <summary>
        /// 刷新任务状态显示
        /// </summary>
        private async void RefreshTaskStatus() 
        {
            // 在异步操作执行期间，防止被重入运行，发生异步线程的资源冲突(Run For Ethercat_pci、BLL\Command的m_cmdbuffer)
            if (_isRefreshing)
                return;

            // Set before the await so that a tick arriving while GetTasksInfo runs returns at the
            // check above. Every exit path below clears it, including the one after a swallowed
            // exception.
            _isRefreshing = true;

            // 启动独立线程
            try
            {
                // The controller query runs on a pool thread; the local variable shadows the field
                // of the same name.
                MTasksRunInfo _taskRunInfo = await Task.Run(() =>
                {
                    return Controller.GetTasksInfo(); //获取多任务信息
                });

                // Stored even when null, so later readers of the field see that no snapshot
                // exists.
                this._taskRunInfo = _taskRunInfo;

                if (_taskRunInfo == null)
                {
                    _isRefreshing = false;
                    return;
                }

                // CheckVRCVersion picks the branch. The first branch maps every Infos entry to the
                // row with the same index.
                var rcVersion = FileHelper.GetControllerVersion("");
                rcVersion = FileHelper.GetVRCVersion(rcVersion, true);
                // 控制器版本小于4.25.02
                if (FileHelper.CheckVRCVersion(rcVersion, 4024, 2))
                {
                    //更新任务列表
                    for (int i = 0; i < _taskRunInfo.Infos.Length; i++)
                    {
                        var taskStatus = (ETaskStatus)_taskRunInfo.Infos[i].State;

                        if (!TaskType.TaskStatusDict.ContainsKey(taskStatus)) TaskDt.Rows[i][StatusFieldName] = TaskType.TaskStatusDict[ETaskStatus.UnKnow];
                        else TaskDt.Rows[i][StatusFieldName] = TaskType.TaskStatusDict[taskStatus];

                        // State 255 or 100 marks the row inactive and any other state marks it
                        // active, e.g. 100 gives false and 2 gives true.
                        if (_taskRunInfo.Infos[i].State == 255)
                            TaskDt.Rows[i][ActiveFieldName] = false;
                        else
                            TaskDt.Rows[i][ActiveFieldName] = _taskRunInfo.Infos[i].State != 100;
                    }
                }
                // 控制器版本大于等于4.25.02
                else
                {
                    // In this branch the last row (Xqt_3) takes its status and active flag from
                    // Infos[3].
                    var taskStatus = (ETaskStatus)_taskRunInfo.Infos[3].State; // 任务3为动态任务1，动态任务1与Xqt3共用MCD任务缓冲区，TASK_STATUS_ACTIVE为Xqt任务状态
                    if (!TaskType.TaskStatusDict.ContainsKey(taskStatus)) TaskDt.Rows[TaskDt.Rows.Count - 1][StatusFieldName] = TaskType.TaskStatusDict[ETaskStatus.UnKnow];
                    else TaskDt.Rows[TaskDt.Rows.Count - 1][StatusFieldName] = TaskType.TaskStatusDict[taskStatus];
                    if (_taskRunInfo.Infos[3].State == 255)
                        TaskDt.Rows[TaskDt.Rows.Count - 1][ActiveFieldName] = false;
                    else
                        TaskDt.Rows[TaskDt.Rows.Count - 1][ActiveFieldName] = _taskRunInfo.Infos[3].State != 100;

                    // Overwrites entries 3 through Length-2 of the stored snapshot with 100. With
                    // 16 entries, indices 3 to 14 become 100, so those rows show as inactive, and
                    // OnActiveStatusChange later reads these altered values through _taskRunInfo.
                    for (var i = 3; i < _taskRunInfo.Infos.Length - 1; i++)
                    {
                        _taskRunInfo.Infos[i].State = 100;
                    }

                    for (var i = 0; i < _taskRunInfo.Infos.Length; i++)
                    {
                        // The last entry is skipped so the Xqt_3 row filled from Infos[3] above is
                        // not overwritten.
                        if (i != _taskRunInfo.Infos.Length - 1)
                        {
                            taskStatus = (ETaskStatus)_taskRunInfo.Infos[i].State;
                            if (!TaskType.TaskStatusDict.ContainsKey(taskStatus)) TaskDt.Rows[i][StatusFieldName] = TaskType.TaskStatusDict[ETaskStatus.UnKnow];
                            else TaskDt.Rows[i][StatusFieldName] = TaskType.TaskStatusDict[taskStatus];

                            if (_taskRunInfo.Infos[i].State == 255)
                                TaskDt.Rows[i][ActiveFieldName] = false;
                            else
                                TaskDt.Rows[i][ActiveFieldName] = _taskRunInfo.Infos[i].State != 100;
                        }
                    }
                }

                rcVersion = null;
            }
            catch (Exception)
            {
                // ignored
            }
            // Cleared after the catch, so a failed refresh does not block later ticks.
            _isRefreshing = false;

        }

        /// <summary>
        /// 刷新工程任务显示
        /// </summary>
        public void RefreshRcProjectInfoShow()
        {
            try
            {
                var curProject = Controller.GetDefaultRcProject();
                // An empty project leaves the table unchanged.
                if (curProject.IsProjectEmpty()) return;

                // Row 0 always shows main.pro and takes its active flag from IsMainActive.
                TaskDt.Rows[0][ProgramNameFieldName] = @"main.pro";
                TaskDt.Rows[0][ActiveFieldName] = curProject.Data.IsMainActive;
                // Each TaskId is used directly as a row index, and its type text comes from
                // TaskTypeDict[item.TaskType].
                foreach (var item in curProject.Data.MultiTaskInfos)
                {
                    TaskDt.Rows[item.TaskId][ProgramNameFieldName] = item.EnterProgramFile;
                    TaskDt.Rows[item.TaskId][ActiveFieldName] = item.IsActive;
                    TaskDt.Rows[item.TaskId][TaskTypeFieldName] = TaskType.TaskTypeDict[item.TaskType];
                }
                // The Xqt row's entry program comes from the interpreter. A blank name is stored
                // as "", which also makes OnActiveStatusChange ignore that row.
                const int xqt3TaskId = 15;
                string xqtEntryName = RcInterpreter.GetTaskEnterProg(xqt3TaskId);
                if (!string.IsNullOrWhiteSpace(xqtEntryName)) 
                    TaskDt.Rows[xqt3TaskId][ProgramNameFieldName] = xqtEntryName;  // enter program name
                else 
                    TaskDt.Rows[xqt3TaskId][ProgramNameFieldName] = ""; // enter program is not exist

            }
            catch (Exception ex)
            {
                // Failures are logged as messages, not errors.
                Logger.LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// 清空工程任务显示
        /// </summary>
        private void ClearRcProjectInfoShow()
        {
            // Resets all sixteen rows but keeps their task names and types.
            for (var i = 0; i <= 15; i++)
            {
                TaskDt.Rows[i][ActiveFieldName] = false;
                TaskDt.Rows[i][StatusFieldName] = TaskType.TaskStatusDict[ETaskStatus.UnKnow];
                TaskDt.Rows[i][ProgramNameFieldName] = "";
            }
        }

        /// <summary>
        /// 任务激活状态变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnActiveStatusChange(object sender, EventArgs e)
        {
            try
            {
                // Each guard shows its own prompt and ends the handler before any state changes.
                if (!Controller.ConfirmConnected()) return; // 未连接控制器提示
                if (!Controller.ConfirmNeedSync(false)) return; // 未同步工程提示
                if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)) return; // 不具备相关权限提示
                if (Controller.RunMode() == (int)RobotControllerRunMode.Auto)
                {
                    PrintTranslatedMessage("自动模式中，不允许手动切换激活状态");
                    return;
                }

                var focusTaskId = View.FocusTaskId;
                // An empty entry program marks a row with no task, and toggling it does nothing.
                if (string.IsNullOrWhiteSpace(TaskDt.Rows[focusTaskId][ProgramNameFieldName] as string))
                {
                    return; // 焦点行无任务时直接返回
                }

                if (View.FocusTypeStr == DTOTools.GTR("Xqt任务"))
                {
                    PrintTranslatedMessage("Xqt任务不允许手动切换激活状态");
                    return;
                }

                //------------------ 在主任务或者动态任务处于运行模式时，禁止手动切换激活状态 ------------------
                int taskIdMmdTask = 0;
                // Reads the stored snapshot, not a fresh one; the ref argument receives the id of
                // the task it reports on.
                var taskStatuOfMmdTask = Controller.GetMainOrDynTaskStatus(ref taskIdMmdTask, _taskRunInfo);
                if (taskStatuOfMmdTask == ETaskStatus.Running || taskStatuOfMmdTask == ETaskStatus.Paused)
                {
                    // Id 0 selects the main task message; any other id fills {0} by plain
                    // replacement, e.g. id 3 gives "Task_3".
                    var runningTaskName = taskIdMmdTask == 0 ? DTOTools.GTR("主任务处于运行状态，不允许手动切换激活状态") : 
                        DTOTools.GTR("动态任务(Task_{0})处于运行状态，不允许手动切换激活状态")
                            .Replace("{0}", taskIdMmdTask.ToString());
                    PrintTranslatedMessage(runningTaskName);  
                    return;
                }

                // Every return above happens before the waiting form opens, so the form is only
                // created on the path that reaches the Sleep and CloseWaitingForm below.
                FormsManage.CreateWaitingForm(DTOTools.GTR("任务激活操作"), DTOTools.GTR("正在进行中，请稍候!"));
                var isActive = (bool)TaskDt.Rows[focusTaskId][ActiveFieldName];
                // The table cell flips only when the project accepts the new state.
                if (Controller.GetDefaultRcProject().SetTaskActive(focusTaskId, !isActive))
                    TaskDt.Rows[focusTaskId][ActiveFieldName] = !isActive;

                RefreshBtnEnableShow();
            }
            catch (Exception exp)
            {
                Logger.LogError(exp.Message);
            }

            // Blocks the calling thread for 200 ms before closing the waiting form, and runs even
            // after a logged exception.
            Thread.Sleep(200);
            FormsManage.CloseWaitingForm();
        }

        /// <summary>
        /// 异步工作进程
        /// </summary>
        private async void OnAsynWorkProcess()
        {
            // The loop sleeps on a pool thread and posts each refresh instead of calling it, so
            // the table and buttons are touched only through the view's synchronization context.
            await Task.Run(() =>
            {
                while (!_exitWorkProcess)
                {
                    Thread.Sleep(500);
                    View.SyncContext.Post(OnRefreshStatusShow, null);
                }
            });
        }

        /// <summary>
        /// 刷新任务状态
        /// </summary>
        /// <param name="state"></param>
        private void OnRefreshStatusShow(object state)
        {

            // While disconnected, only the start button is disabled and the stop button keeps its
            // last state.
            if (!Controller.IsConnected())
            {
                View.BtnStartEnable = false;
                return;
            }

            RefreshTaskStatus();
            RefreshBtnEnableShow();
        }

        public void OnRefreshBtnEnableShow(object sender, EventArgs e)
        {
            RefreshBtnEnableShow();
        }

        /// <summary>
        /// Both buttons are disabled when the controller is disconnected, lacks teach pendant
        /// authority, has no focused row (-1), has the Xqt row focused, or the focused row is
        /// inactive. An active type-2 row whose live state is Stop enables start only; every other
        /// case enables both buttons.
        /// </summary>
        private void RefreshBtnEnableShow()
        {
            if (!Controller.IsConnected() || Controller.CtrlAuthority.Authority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                View.BtnStartEnable = false;
                View.BtnStopEnable = false;
                return;
            }

            if (View.FocusTaskId == -1)
            {
                View.BtnStartEnable = false;
                View.BtnStopEnable = false;
                return;
            }

            if (View.FocusTypeStr == "Xqt任务")
            {
                View.BtnStartEnable = false;
                View.BtnStopEnable = false;
                return;
            }

            if (!(bool)TaskDt.Rows[View.FocusTaskId][ActiveFieldName])
            {
                View.BtnStartEnable = false;
                View.BtnStopEnable = false;
                return;
            }

            if ((bool)TaskDt.Rows[View.FocusTaskId][ActiveFieldName] && TaskDt.Rows[View.FocusTaskId][TaskTypeFieldName] as string == TaskType.TaskTypeDict[2])
            {
                // Queries the controller directly, and this runs on every 500 ms polling tick.
                var runningTasksInfo = Controller.GetTasksInfo();
                if (runningTasksInfo.Infos[View.FocusTaskId].State == (int)ETaskStatus.Stop)
                {
                    View.BtnStartEnable = true;
                    View.BtnStopEnable = false;
                    return;
                }
            }

            //手动触发启动、停止按钮可用状态
            View.BtnStartEnable = true;
            View.BtnStopEnable = true;
        }

        /// <summary>
        /// Form激活状态变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnFormActivateChanged(object sender, EventArgs e)
        {
            // Project data is refreshed even while disconnected; controller status is refreshed
            // only when connected.
            RefreshRcProjectInfoShow();

            if (!Controller.IsConnected())
                return;

            RefreshTaskStatus();
        }

        #endregion

        /// <summary>
        /// 界面刷新
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            Controller.IsTaskManagerOpen = true;
            // Paired with RemoveShowRefresh in OnViewDestroyed.
            AddShowRefresh(this);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            Controller.IsTaskManagerOpen = false;
            // The loop notices the flag only after its current 500 ms sleep, so one more refresh
            // may still be posted.
            _exitWorkProcess = true;
            RemoveShowRefresh(this);
        }
    }
}
