using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// The controller's members that the main window, the workstation tree, the task manager and the
    /// monitors call.
    /// </summary>
    public partial class Controller
    {
        private OscilloscopeManager _oscilloscope;
        private ControllerContextManager _contextManager;
        private ProjectCollectContextMgr _projectCollectContextMgr;
        private MonitorGlobalVarDataFile _monitorGlobalVarDataFile;

        /// <summary>The servo-debugging tool of this controller (started on demand).</summary>
        public OscilloscopeManager Oscilloscope => _oscilloscope ?? (_oscilloscope = new OscilloscopeManager(this));

        /// <summary>The context menu of the controller node.</summary>
        public ControllerContextManager ContextManager => _contextManager ?? (_contextManager = new ControllerContextManager(this));

        /// <summary>The context menu of the project-collection node.</summary>
        public ProjectCollectContextMgr ProjectCollectContextMgr => _projectCollectContextMgr ?? (_projectCollectContextMgr = new ProjectCollectContextMgr(this));

        /// <summary>The root names that the global-variable monitor keeps per project.</summary>
        public MonitorGlobalVarDataFile MonitorGlobalVarDataFile => _monitorGlobalVarDataFile ?? (_monitorGlobalVarDataFile = new MonitorGlobalVarDataFile(this));

        /// <summary>Set while the task manager view is open.</summary>
        public bool IsTaskManagerOpen { get; set; }

        /// <summary>True while the safety door is open (read from the controller).</summary>
        public bool SafeDoorState => ReadValue<bool>(RobotControllerParaType.SAFE_DOOR_STATE);

        /// <summary>The controller's hardware version as text.</summary>
        public string HardWareVer => ReadValue<uint>(RobotControllerParaType.HARDWAREVERSION).ToString();

        /// <summary>True when the robot parameters come as a PF file (then no parameter version is shown).</summary>
        public bool IsRobotParamPFfile => ReadValue<bool>(RobotControllerParaType.ROBOT_PARAM_TYPE);

        /// <summary>The tasks' run state as the controller reports it now.</summary>
        public MTasksRunInfo GetTasksInfoNear()
        {
            return GetTasksInfo();
        }

        public void OpenTaskMgrView()
        {
            OpenOnlyOneDocumentInTabView("TaskManagerView", DTOTools.GTR("任务管理"), false);
        }

        /// <summary>Opens the view in a floating window of its own size.</summary>
        public void OpenOnlyOneDocumentFloat(string viewName, string caption)
        {
            OpenOnlyOneDocumentFloat(viewName, caption, 0, 0);
        }

        /// <summary>Subscribes the variables named in objStr; the subscriber receives their values under id.</summary>
        public void SubscribeData(uint id, string objStr, ISubscriber subscriber, ushort type)
        {
            Command.SendCommand(PathCode, (uint)CommandType.VarSubscribe, new object[] { id, objStr, subscriber, type });
        }

        public void UnsubscribeData(uint id)
        {
            Command.SendCommand(PathCode, (uint)CommandType.VarUnsubscribe, id);
        }
    }
}
