/*
 * Presents the workstation tree as a DataTable of nodes: each row holds an ID, a parent ID, a
 * display name, a numeric node type, a controller path code, an image index and a tag object. The
 * view binds to that table through the key, parent and image field names, and reports double
 * clicks, context requests, renames and deletes back to this presenter by focused row index. The
 * presenter turns each index into a node, climbs parent links to the owning ROBOT_CONTROLLER node,
 * and uses the controller from ControllerManager to open documents, rename files or run context
 * commands. It also tracks which controller is active through its path code, relabels controller
 * nodes with address and connection state, and forwards wait dialogs to the UI thread through the
 * main view's synchronization context.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.PluginManager.ControllerService;
using Braneza.DralaRaLab.UI.Presenter;
using System.Threading;
using System.Threading.Tasks;
using System.IO;


namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Registered in ServiceLocator as IWorkstationViewPresenterService, so other parts of the
    /// program reach the tree through this object, and it is also registered as an IViewShowRefresh
    /// listener while its view is loaded.
    /// </summary>
    public class WorkstationViewPresenter : Presenter<IWorkstationView>, IWorkstationViewPresenterService, IViewShowRefresh
    {
        /// <summary>
        /// Tab control service fetched lazily by HaveService; only the double click handler goes
        /// through that check.
        /// </summary>
        private ITabbedControlViewPresenterService _tabControlService;
        /// <summary>
        /// Caches the outcome of HaveService so the ServiceLocator lookup runs only until it first
        /// succeeds.
        /// </summary>
        private bool _haveService;

        /// <summary>
        /// Backing store for the tree; rows are found by position (focused row index), by primary
        /// key (Rows.Find on ID) or by Select filter expressions.
        /// </summary>
        public DataTable WorkstationNodes { get; private set; }
        /// <summary>
        /// Column names handed to the tree view so it can build the hierarchy from ID and ParentID;
        /// they must match the columns created in CustomWorkstationNode.
        /// </summary>
        public string KeyFieldName { get; private set; }
        public string ParentFieldName { get; private set; }
        public string ImageIndexFieldName { get; private set; }
        /// <summary>
        /// Path code of the active controller; empty or null until AddRobotController or
        /// SetActivedRcPathCode assigns one, and compared with node PathCode values to find the
        /// active controller node.
        /// </summary>
        public string CurActivatedRcPathCode { get; private set; }

        /// <summary>
        /// Builds the node table before registering the service, so any caller that obtains the
        /// service already finds WorkstationNodes and the field names set.
        /// </summary>
        public WorkstationViewPresenter(IWorkstationView view)
            : base(view)
        {
            CustomWorkstationNode();
            ServiceLocator.Instance().AddService<IWorkstationViewPresenterService>(this);
            _haveService = false;
            // Subscribes to IdeConfig.SolutionChanged, which sends the new solution path as the
            // sender; OnSolutionChanged relies on that to cast it to a string.
            RegisterCallBacks();

            //注册解决方案的改变回调函数
            IdeConfig.SolutionChanged += OnSolutionChanged;
        }

        ~WorkstationViewPresenter()
        {
            CancelCallBacks();
        }
        /// <summary>
        /// Joins the main view's refresh list when the view loads; if the main view service is
        /// missing or throws, the failure is swallowed and this presenter receives no refresh
        /// notifications.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            try
            {
                var mainView = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                mainView.AddViewShowRefresh(this);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Counterpart of OnViewLoad; leaves the main view's refresh list so no further
        /// OnViewShowRefresh calls reach this presenter, with errors swallowed the same way.
        /// </summary>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            try
            {
                var mainView = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                mainView.RemoveViewShowRefresh(this);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Only the two connection refresh codes relabel the active controller node; every other
        /// refresh type is ignored here.
        /// </summary>
        public void OnViewShowRefresh(object controller, uint refreshType)
        {
            //连接状态变化时
            if (0x00000004 == refreshType || 0x00000008 == refreshType)
                OnRcConnectStatusChanged();
        }
        /// <summary>
        /// Defines the table schema once; the column order here is the positional order
        /// AddWorkstationNode and AddWorkstationMultiNode rely on when they add object arrays (ID,
        /// ParentID, Name, NodeType, PathCode, image index, Tag).
        /// </summary>
        private void CustomWorkstationNode()
        {
            WorkstationNodes = new DataTable();
            WorkstationNodes.Columns.Add("ID", WorkstationNodeCustom.KeyFielldType);
            WorkstationNodes.Columns.Add("ParentID", WorkstationNodeCustom.ParentFieldType);
            WorkstationNodes.Columns.Add("Name", WorkstationNodeCustom.SelfNameType);
            WorkstationNodes.Columns.Add("NodeType", WorkstationNodeCustom.NodeTypeType);
            WorkstationNodes.Columns.Add("PathCode", WorkstationNodeCustom.PathCodeType);
            WorkstationNodes.Columns.Add("ImageIndexFieldName", WorkstationNodeCustom.SelectImageIndexType);
            WorkstationNodes.Columns.Add("Tag", WorkstationNodeCustom.TagType);

            // Making ID the primary key lets Rows.Find look up nodes by their SelfId, and makes
            // DataTable reject a second row with the same ID by throwing a constraint exception.
            WorkstationNodes.PrimaryKey = new DataColumn[] { WorkstationNodes.Columns["ID"] };

            KeyFieldName = "ID";
            ParentFieldName = "ParentID";
            ImageIndexFieldName = "ImageIndexFieldName";
        }
        private void RegisterCallBacks()
        {

        }
        private void CancelCallBacks()
        {

        }
        public void StartUp()
        {

        }
        public void TearDown()
        {

        }
        /// <summary>
        /// Once the lookup has been attempted, _haveService is set and later calls return at once
        /// without asking ServiceLocator again.
        /// </summary>
        private bool HaveService()
        {
            if (_haveService)
                return true;
            else
            {
                _tabControlService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                if (null == _tabControlService)
                {
                    _haveService = false;
                }
                _haveService = true;
                return _haveService;
            }
        }

        /// <summary>
        /// Adds one row for the node, asks the view to expand its parent, then marks the owning
        /// controller as needing a download; a null node is ignored.
        /// </summary>
        public void AddWorkstationNode(WorkstationNodeData workstationNodeData)
        {
            if (null == workstationNodeData)
                return;

            // Values are placed positionally, so they must follow the column order from
            // CustomWorkstationNode; a duplicate SelfId makes Rows.Add throw before the view is
            // touched.
            WorkstationNodes.Rows.Add(new object[]{
                workstationNodeData.SelfId,
                workstationNodeData.ParentId,
                workstationNodeData.Name,
                workstationNodeData.NodeType,
                workstationNodeData.PathCode,
                workstationNodeData.ImageIndex,
                workstationNodeData.Tag});

            //展开树节点
            WorkstationNodeData parentNode = GetParentNodeData(workstationNodeData);
            // The parent is looked up from the table by ParentId; when no single row matches (for
            // a root node), null is what the view receives.
            View.SetNodeExpanded(parentNode);

            //触发请下载程序
            TriggerRobotControllerModified(workstationNodeData);
        }
        /// <summary>
        /// Flags the controller identified by the node's path code with the value 1 for
        /// synchronisation; any exception from the operator is swallowed so adding, deleting or
        /// renaming a node still completes.
        /// </summary>
        private static void TriggerRobotControllerModified(WorkstationNodeData node)
        {
            try
            {
                RobotControllerOperator.SetRobotControllerNeedSync(node.PathCode, 1);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Passes the prepared menu entries straight to the view without filtering.
        /// </summary>
        public void ShowWorkstationNodeContext(IList<ContextData> contextData)
        {
            View.ShowContextMenu(contextData);
        }
        /// <summary>
        /// Batch form of AddWorkstationNode: rows are added and each parent expanded in list order,
        /// but no controller is flagged for synchronisation, so a parent must come before its
        /// children if it is to be found when they are expanded.
        /// </summary>
        public void AddWorkstationMultiNode(IList<WorkstationNodeData> nodeList)
        {
            foreach (var node in nodeList)
            {
                WorkstationNodes.Rows.Add(new object[]{
                node.SelfId,
                node.ParentId,
                node.Name,
                node.NodeType,
                node.PathCode,
                node.ImageIndex,
                node.Tag});
                //展开树节点
                WorkstationNodeData parentNode = GetParentNodeData(node);
                View.SetNodeExpanded(parentNode);
            }
        }
        /// <summary>
        /// Opens the editor or tool that belongs to the double clicked node, choosing by node type
        /// and logging the action; unknown types do nothing.
        /// </summary>
        public void OnWorkStationItemDoubleClick(object sender, EventArgs e)
        {
            // The whole handler returns early while HaveService reports false.
            if (!HaveService())
                return;
            // The event args must be a WorkstationNodeEventArgs; any other type makes the cast
            // throw.
            WorkstationNodeEventArgs arg = (WorkstationNodeEventArgs)e;
            // An index that is negative or outside the table gives null, and the double click is
            // ignored.
            WorkstationNodeData nodeData = GetWorkstationNodeDataFrom(arg.FocusedRowIndex);
            if (null == nodeData)
                return;
            // Most cases resolve the controller by climbing from the clicked node to its
            // ROBOT_CONTROLLER ancestor, so a node opens tools for its own controller even when
            // another controller is active.
            switch (nodeData.NodeType)
            {
                case (uint)NodeItemType.PROGRAM_FILE:
                    OpenProgramFile(nodeData);
                    Logger.LogTranslatedOperation("双击 工作站->打开程序文件");
                    break;
                case (uint)NodeItemType.SYS_CONFIG:
                    // Controller parameters open as a floating document with a fixed 1170 by 780
                    // size; the two false flags are passed on to OpenOnlyOneDocumentFloat
                    // unchanged.
                    GetControllerBy(nodeData).OpenOnlyOneDocumentFloat("ParameterSettingsView",
                        DTOTools.GTR("控制器参数设置"), 1170, 780, false, false);
                    Logger.LogTranslatedOperation("双击 工作站->控制器参数设置");
                    break;
                case (uint)NodeItemType.TOOL_PROJECTS_MANAGER:
                    OpenProjectManager(nodeData);
                    Logger.LogTranslatedOperation("双击 工作站->工程管理");
                    break;
                case (uint)NodeItemType.TOOL_TASK_MANAGER:
                    GetControllerBy(nodeData).OpenTaskMgrView();
                    Logger.LogTranslatedOperation("双击 工作站->任务管理");
                    break;
                case (uint)NodeItemType.LABEL_BRD:
                    GetControllerBy(nodeData).GetDefaultRcProject()
                        .OpenOnlyOneDocumentInTabView("BRDLabelView", DTOTools.GTR("BRD标签"));
                    Logger.LogTranslatedOperation("双击 工作站->双击BRD标签");
                    break;
                case (uint)NodeItemType.LABEL_IO:
                    Logger.LogTranslatedOperation("双击 工作站->双击I/O标签");
                    GetControllerBy(nodeData).GetDefaultRcProject()
                        .OpenOnlyOneDocumentInTabView("IoLabelView", DTOTools.GTR("I/O标签"));
                    break;
                case (uint)NodeItemType.LABEL_AD:
                    GetControllerBy(nodeData).GetDefaultRcProject()
                        .OpenOnlyOneDocumentInTabView("AdLabelView", DTOTools.GTR("AD标签"));
                    Logger.LogTranslatedOperation("双击 工作站->AD标签");
                    break;
                case (uint)NodeItemType.LABEL_WARNING_USER_DEFINE:
                    GetControllerBy(nodeData).GetDefaultRcProject()
                        .OpenOnlyOneDocumentInTabView("UserDefineWarningView", DTOTools.GTR("用户自定义报警"));
                    Logger.LogTranslatedOperation("双击 工作站->用户自定义报警");
                    break;
                case (uint)NodeItemType.MONITOR_IO:
                    Logger.LogTranslatedOperation("双击 工作站->I/O监控");
                    GetControllerBy(nodeData).OpenOnlyOneDocumentInTabView("MonitorIoView", DTOTools.GTR("I/O监控"), false);
                    break;
                case (uint)NodeItemType.MONITOR_AD:
                    GetControllerBy(nodeData).OpenOnlyOneDocumentInTabView("MonitorAdView", DTOTools.GTR("AD监控"), false);
                    Logger.LogTranslatedOperation("双击 工作站->AD监控");
                    break;
                case (uint)NodeItemType.MonitorGlobalVar:
                    GetControllerBy(nodeData).OpenOnlyOneDocumentInTabView("MonitorGlobalVarView", DTOTools.GTR("全局变量监控"), false);
                    Logger.LogTranslatedOperation("双击 工作站->全局变量监控");
                    break;
                case (uint)NodeItemType.MONITOR_SERVO:
                    GetControllerBy(nodeData).OpenOnlyOneDocumentInTabView("MonitorServoStatusView", DTOTools.GTR("伺服状态监控"), false);
                    Logger.LogTranslatedOperation("双击 工作站->伺服状态监控");
                    break;
                case (uint)NodeItemType.MONITOR_DEVICE_CONNECT_STATUS:
                    GetControllerBy(nodeData).OpenOnlyOneDocumentInTabView("MonitorCommunicationStatusView", DTOTools.GTR("设备连接状态"), false);
                    Logger.LogTranslatedOperation("双击 工作站->设备连接状态");
                    break;
                case (uint)NodeItemType.MONITOR_BUS_CONNECT_STATUS:
                    GetControllerBy(nodeData).OpenOnlyOneDocumentInTabView("MonitorBusConnStatusView", DTOTools.GTR("总线连接状态"), false);
                    Logger.LogTranslatedOperation("双击 工作站->总线连接状态");
                    break;
                case (uint)NodeItemType.MONITOR_WORKING_CONDITION:
                    GetControllerBy(nodeData).OpenOnlyOneDocumentInTabView("MonitorCurrentWorkingConditionView", DTOTools.GTR("工况监控"), false);
                    Logger.LogTranslatedOperation("双击 工作站->工况监控");
                    break;
                case (uint)NodeItemType.MONITOR_LOAD:
                    GetControllerBy(nodeData).OpenOnlyOneDocumentInTabView("MonitorLoadView", DTOTools.GTR("查询"), false);
                    Logger.LogTranslatedOperation("双击 工作站->查询");
                    break;
                case (uint)NodeItemType.MONITOR_CRAFTFOLLOW:
                    GetControllerBy(nodeData).OpenOnlyOneDocumentInTabView("MonitorCraftFollowView", DTOTools.GTR("传送带监控"), true);
                    Logger.LogTranslatedOperation("双击 工作站->传送带监控");
                    break;
                case (uint)NodeItemType.TOOL_AXIS_CONTROL_PANEL:
                    // Unlike the other cases, the axis panel opens on the active controller from
                    // ControllerManager, not on the clicked node's ancestor controller.
                    ControllerManager.GetActiveController().OpenOnlyOneDocumentInTabView("AxisControlViewV22", DTOTools.GTR("轴控制面板"), false);
                    Logger.LogTranslatedOperation("双击 工作站->轴操作面板");
                    break;
                case (uint)NodeItemType.SIMULATOR:
                    // The simulator is opened through WorkstationManager and needs no controller,
                    // so it works for a node under any controller.
                    OnOpenSimulator();
                    Logger.LogTranslatedOperation("双击 工作站->模拟器");
                    break;
                case (uint)NodeItemType.TOOL_COMMUNICATION_MANAGER:
                    OpenCommunicationManager(nodeData);
                    Logger.LogTranslatedOperation("双击 工作站->通讯服务管理");
                    break;
                case (uint)NodeItemType.GLOBAL_ROBOT_POINTS_FILE:
                    OpenPointDocumentView(nodeData);
                    // The log text is translated first and then {0} is replaced by the node name,
                    // with an empty string for a null name.
                    Logger.LogOperation(DTOTools.GTR("双击工作站->{0}").Replace("{0}", nodeData.Name ?? ""));
                    break;
                case (uint)NodeItemType.GLOBAL_JOINT_POINTS_FILE:
                    GetControllerBy(nodeData).GetDefaultRcProject()
                        .OpenOnlyOneDocumentInTabView("GlobalJPosVarView", "JP.pts");
                    Logger.LogTranslatedOperation("双击 工作站->JP.pts");
                    break;
                case (uint)NodeItemType.TOOL_PARAM:
                    GetControllerBy(nodeData).GetDefaultRcProject().OpenOnlyOneDocumentInTabView(
                        "ToolCsParamView", DTOTools.GTR("工具参数"));
                    Logger.LogTranslatedOperation("双击 工作站->工具参数");
                    break;
                case (uint)NodeItemType.USER_PARAM:
                    GetControllerBy(nodeData).GetDefaultRcProject().OpenOnlyOneDocumentInTabView(
                        "UserCsParamView", DTOTools.GTR("用户参数"));
                    Logger.LogTranslatedOperation("双击 工作站->用户参数");
                    break;
                case (uint)NodeItemType.GRIP_LOAD_PARAM:
                    GetControllerBy(nodeData).GetDefaultRcProject().OpenOnlyOneDocumentInTabView(
                        "WorkpieceCsParamView", DTOTools.GTR("夹持负载参数"));
                    Logger.LogTranslatedOperation("双击 工作站->夹持负载参数");
                    break;
                case (uint)NodeItemType.TOOL_SCOPE_VIEW:
                    // Servo debugging starts the controller's oscilloscope directly instead of
                    // opening a document view.
                    GetControllerBy(nodeData).Oscilloscope.Start();
                    Logger.LogTranslatedOperation("双击 工作站->伺服调试");
                    break;
                case (uint)NodeItemType.TOOL_SERVO_BURN:
                    GetControllerBy(nodeData).OpenOnlyOneDocumentInTabView("ServoBurnView", DTOTools.GTR("伺服烧录"), false);
                    Logger.LogTranslatedOperation("双击 工作站->伺服烧录");
                    break;
                case (uint)NodeItemType.CraftFollow:
                    GetControllerBy(nodeData).OpenOnlyOneDocumentInTabView("CraftFollowView", DTOTools.GTR("跟随工艺"), true);
                    Logger.LogTranslatedOperation("双击 工作站->跟随工艺");
                    break;
                // HMI_EDITOR shares the default label, so it and every unlisted node type do
                // nothing; C# allows the further cases after default, and CRAFT_FOLLOW_CFG is
                // likewise a no-op.
                case (uint)NodeItemType.HMI_EDITOR:
                default:
                    break;

                case (uint)NodeItemType.CRAFT_FOLLOW_CFG:
                    break;
                case (uint)NodeItemType.CRAFT_VISION_CALIB:
                    GetControllerBy(nodeData).OpenOnlyOneDocumentInTabView("VisionCalibrationView", DTOTools.GTR("视觉标定"), true);
                    Logger.LogTranslatedOperation("双击 工作站->视觉标定");
                    break;
            }
        }
        /// <summary>
        /// Returns null when the node has no ROBOT_CONTROLLER ancestor (itself included); otherwise
        /// ControllerManager is asked for the controller whose path code matches that node's
        /// PathCode.
        /// </summary>
        private Controller GetControllerBy(WorkstationNodeData node)
        {
            WorkstationNodeData RcNode = GetAncestorNodeData(node, (uint)NodeItemType.ROBOT_CONTROLLER);
            if (null == RcNode)
                return null;
            return ControllerManager.GetController(RcNode.PathCode);
        }
        /// <summary>
        /// Gives null both when no ancestor controller node exists and when ControllerManager has
        /// no controller for its path code.
        /// </summary>
        public string GetControllerPathCodeBy(WorkstationNodeData node)
        {
            Controller controller = GetControllerBy(node);
            return controller == null ? null : controller.PathCode;
        }
        /// <summary>
        /// Exceptions while opening the floating project manager are logged, not shown to the user.
        /// </summary>
        private void OpenProjectManager(WorkstationNodeData node)
        {
            try
            {
                GetControllerBy(node).OpenOnlyOneDocumentFloat(
                    "ProjectsManagerView", DTOTools.GTR("工程管理"));

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Opens the communication manager only after the controller confirms a connection;
        /// otherwise a translated message is printed and nothing opens.
        /// </summary>
        private void OpenCommunicationManager(WorkstationNodeData node)
        {
            Controller con = GetControllerBy(node);
            if (!con.ConfirmConnected()) { Logger.PrintTranslatedMessage("控制器尚未连接，本次操作无效"); return; }
            con.OpenOnlyOneDocumentInTabView(DTOTools.GTR("CommunicationManagerView"), DTOTools.GTR("通讯服务管理"), false);
        }
        /// <summary>
        /// Builds the file path by combining the default project's Dir with the node Name, so the
        /// node name has to be the file name relative to the project folder.
        /// </summary>
        private void OpenProgramFile(WorkstationNodeData node)
        {
            try
            {
                WorkstationNodeData RcNode = GetAncestorNodeData(node, (uint)NodeItemType.ROBOT_CONTROLLER);
                if (null != RcNode)
                {
                    Controller controller = ControllerManager.GetController(RcNode.PathCode);
                    string strProjDir = controller.GetDefaultRcProject().Dir;
                    // The node itself is handed to DocumentOperator along with the path; any
                    // failure in this chain prints one translated message and drops the exception.
                    DocumentOperator.OpenProgramFile(Path.Combine(strProjDir, node.Name), node);
                }
            }
            catch (Exception)
            {
                Logger.PrintTranslatedMessage("打开程序文件失败");
            }
        }
        /// <summary>
        /// Opens the point file named by the node inside the controller's default project; a node
        /// without a controller ancestor does nothing, and failures print a translated message.
        /// </summary>
        private void OpenPointDocumentView(WorkstationNodeData node)
        {
            try
            {
                WorkstationNodeData RcNode = GetAncestorNodeData(node, (uint)NodeItemType.ROBOT_CONTROLLER);
                if (null != RcNode)
                {
                    Controller controller = ControllerManager.GetController(RcNode.PathCode);
                    controller.GetDefaultRcProject().OpenPointDocumentView(node.Name);
                }
            }
            catch (Exception)
            {
                Logger.PrintTranslatedMessage("打开点位文件失败");
            }
        }

        /// <summary>
        /// Failure prints a translated error for the user and also logs the full exception.
        /// </summary>
        private void OnOpenSimulator()
        {
            try
            {
                WorkstationManager.OpenSimulator();
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("打开仿真器失败");
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Walks up the ParentID links until it meets a node of the given type; the starting node
        /// counts, so a controller node asked for ROBOT_CONTROLLER returns itself.
        /// </summary>
        public WorkstationNodeData GetAncestorNodeData(WorkstationNodeData node, uint nodeType)
        {
            if (null == node)
                return null;
            if (node.NodeType == nodeType)
            {
                return node;
            }
            WorkstationNodeData parentNodeData = null;
            WorkstationNodeData tempNode = node;
            // Example: for a node whose parent is a project node that sits under a controller
            // node, the first step finds the project and moves on, the second finds the controller
            // and stops; reaching a node without a parent row gives null. The parent chain must
            // not loop, or this never ends.
            while (true)
            {
                WorkstationNodeData tempParent = GetParentNodeData(tempNode);
                if (null == tempParent)
                {
                    break;
                }
                if (tempParent.NodeType == nodeType)
                {
                    parentNodeData = tempParent;
                    break;
                }
                tempNode = tempParent;
            }
            return parentNodeData;
        }
        /// <summary>
        /// Builds the context menu for the right clicked node by asking the context manager that
        /// matches its node type for its operations.
        /// </summary>
        public void OnWorkstationItemRequireContext(object sender, WorkstationNodeEventArgs e)
        {
            var nodeData = GetWorkstationNodeDataFrom(e.FocusedRowIndex);
            if (null == nodeData)
                return;

            IDictionary<string, ContextData> contextDatas = null;

            // Solution nodes use the workstation-wide context manager; every other listed type
            // uses a manager on its controller or on that controller's default project.
            switch (nodeData.NodeType)
            {
                //工作站上下文
                case (uint)NodeItemType.SOLUTION:
                    contextDatas = WorkstationManager.ContextManager.GetOperation(null);
                    break;
                //控制器上下文
                case (uint)NodeItemType.ROBOT_CONTROLLER:
                    contextDatas = GetControllerBy(nodeData).ContextManager.GetOperation(null);
                    break;
                //工程遍历上下文
                case (uint)NodeItemType.PROJECT_COLLECT:
                    var contextManager = GetControllerBy(nodeData).ProjectCollectContextMgr;
                    contextDatas = contextManager.GetOperation(null);
                    break;               
                //工程上下文
                case (uint)NodeItemType.PROJECT:
                    contextDatas = GetControllerBy(nodeData).GetDefaultRcProject().ProjectContext.GetOperation(null);
                    break;
                //程序文件上下文
                case (uint)NodeItemType.PROGRAM_FILE:
                    contextDatas = GetControllerBy(nodeData).GetDefaultRcProject().ProgramFileContext.GetOperation(null);
                    break;
                //点位文件上下文
                case (uint)NodeItemType.GLOBAL_ROBOT_POINTS_FILE:
                    contextDatas = GetControllerBy(nodeData).GetDefaultRcProject().PointFileContext.GetOperation(null);
                    break;
                //任务组上下文
                case (uint)NodeItemType.PLC_TASK:
                    contextDatas = GetControllerBy(nodeData).GetDefaultRcProject().MultiTaskContext.GetOperation(null);
                    break;
                //任务上下文
                case (uint)NodeItemType.PLC_TASK_SUB:
                    contextDatas = GetControllerBy(nodeData).GetDefaultRcProject().MainTaskContext.GetOperation(null);
                    break;
                //模块文件夹上下文
                case (uint)NodeItemType.MODULES:
                    contextDatas = GetControllerBy(nodeData).GetDefaultRcProject().ModulesContext.GetOperation(null);
                    break;
                //大地坐标系上下文
                case (uint)NodeItemType.GLOBAL_ROBOT_POINTS:
                    contextDatas = GetControllerBy(nodeData).GetDefaultRcProject().PointContext.GetOperation(null);
                    break;
                // Types without a context manager return here, so no menu is shown for them.
                default:
                    return;
            }
            // A manager returning null also means no menu; otherwise the dictionary's values are
            // shown in its enumeration order.
            if (null != contextDatas)
                View.ShowContextMenu(contextDatas.Values.ToList());
        }
        /// <summary>
        /// Startup sequence: create the workstation and first controller, then switch project nodes
        /// for the start up solution, then collapse the monitor, tool and craft module groups; the
        /// order matters because the later steps look up nodes the first step adds.
        /// </summary>
        public void OnInitWorkstationStatus(object sender, EventArgs e)
        {
            AutoAddFirstWorkstationAndController();
            SetSolutionChangeShow(EnvironmentInitializer.StartUpRcSolution);
            CollapseNodesByType(new NodeItemType[]{
                NodeItemType.MONITOR,
                NodeItemType.TOOL,
                NodeItemType.CRAFT_MODULE
            });
        }
        /// <summary>
        /// Collapses every node of each listed type, not only the first one found.
        /// </summary>
        private void CollapseNodesByType(NodeItemType[] nodeTypes)
        {
            foreach (NodeItemType type in nodeTypes)
            {
                IList<WorkstationNodeData> nodeDataList = GetNodeDatasByType((uint)type);
                foreach (WorkstationNodeData node in nodeDataList)
                    View.SetNodeCollapse(node);
            }
        }
        /// <summary>
        /// Treats the view's focused row index as a position in WorkstationNodes.Rows and wraps
        /// that row in a new WorkstationNodeData.
        /// </summary>
        private WorkstationNodeData GetWorkstationNodeDataFrom(int focusedRowIndex)
        {
            // Negative indexes, which the view may report when nothing is focused, map to null
            // without touching the table.
            if (focusedRowIndex < 0)
                return null;
            try
            {
                // An index past the end throws inside the try and is turned into null, so callers
                // only have to check for null.
                DataRow dataRow = WorkstationNodes.Rows[focusedRowIndex];
                WorkstationNodeData workstationNodeData = new WorkstationNodeData(dataRow);
                return workstationNodeData;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Runs the chosen context menu command on the focused node; a missing command name,
        /// executor or node makes it return silently.
        /// </summary>
        public void OnExecuteWorkstationContext(object sender, WorkstationContextEventArgs e)
        {
            if (e == null || e.ContextData == null)
                return;
            string cmdName = e.ContextData.CmdName;
            if (string.IsNullOrEmpty(cmdName))
                return;

            // The node is resolved by row index at execution time, so it is the row at that
            // position when the command runs.
            var nodeData = GetWorkstationNodeDataFrom(e.FocusedRowIndex);

            if (e.ContextData.Executor == null || null == nodeData)
                return;
            e.ContextData.Executor.Execute(nodeData);
        }
        /// <summary>
        /// Applies a rename typed into the tree; only project, program file and robot point file
        /// nodes pass it on to the project, other types keep the new text without further action.
        /// </summary>
        public void OnWorkStationItemRename(object sender, WorkstationNodeRenameEventArgs e)
        {
            var nodeData = GetWorkstationNodeDataFrom(e.FocusedRowIndex);
            if (null != nodeData)
            {
                // The new name goes on the node object built from the row, while its Tag still
                // carries the previous name, which the rename helpers use as the old name and as
                // the value to restore.
                nodeData.Name = e.Value.ToString();
                switch (nodeData.NodeType)
                {
                    case (uint)NodeItemType.PROJECT:
                        RenameProject(nodeData);
                        break;
                    case (uint)NodeItemType.PROGRAM_FILE:
                        RenameProgramFile(nodeData);
                        break;
                    case (uint)NodeItemType.GLOBAL_ROBOT_POINTS_FILE:
                        RenameRobPointFile(nodeData);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Renames the default project of the node's controller; on any error the message is
        /// printed, the node text goes back to Tag.Name and the tree is redrawn.
        /// </summary>
        private void RenameProject(WorkstationNodeData projNode)
        {
            try
            {
                Controller controller = GetControllerBy(projNode);
                string name = projNode.Name;
                // Strips the translated project marker from the displayed text so only the bare
                // project name reaches Rename; for example "Demo" followed by the marker becomes
                // "Demo".
                if (name.Contains(DTOTools.GTR("[工程]")))
                    name = name.Replace(DTOTools.GTR("[工程]"), DTOTools.GTR(""));

                controller.GetDefaultRcProject().Rename(name);
            }
            catch (Exception ex)
            {
                Logger.PrintError(ex.Message);
                ResetWorkstationNodeName(projNode);
                //刷新树视图
                View.TreeListRefresh();
            }
        }
        /// <summary>
        /// Renames the program file from Tag.Name to the new node Name in the controller's default
        /// project, restoring the displayed name if that throws.
        /// </summary>
        private void RenameProgramFile(WorkstationNodeData progNode)
        {
            try
            {
                Controller controller = GetControllerBy(progNode);
                controller.GetDefaultRcProject().ProgramFileRename(progNode.Tag.Name, progNode.Name);
            }
            catch (Exception ex)
            {
                Logger.PrintError(ex.Message);
                ResetWorkstationNodeName(progNode);
                //刷新树视图
                View.TreeListRefresh();
            }
        }
        /// <summary>
        /// Same pattern as RenameProgramFile for robot point files: old name from the tag, new name
        /// from the node, reset and redraw on failure.
        /// </summary>
        private void RenameRobPointFile(WorkstationNodeData node)
        {
            try
            {
                Controller controller = GetControllerBy(node);
                controller.GetDefaultRcProject().RenameRobPointFile(node.Tag.Name, node.Name);
            }
            catch (Exception ex)
            {
                Logger.PrintError(ex.Message);
                ResetWorkstationNodeName(node);
                //刷新树视图
                View.TreeListRefresh();
            }
        }
        /// <summary>
        /// Asks the view to delete the tree node, then flags the node's controller for a download.
        /// </summary>
        public void DeleteWorkstationNode(WorkstationNodeData nodeData)
        {
            View.DeleteTreeListNode(nodeData);
            //触发请下载程序
            TriggerRobotControllerModified(nodeData);
        }
        
        /// <summary>
        /// Returns the direct children only, in table order; a null node gives null instead of an
        /// empty list.
        /// </summary>
        public IList<WorkstationNodeData> GetChildNodeDatas(WorkstationNodeData nodeData)
        {
            if (null == nodeData)
                return null;
            // The parent's id is written into the filter as a quoted literal, for example ParentID
            // = '<id>', and DataTable.Select compares it with the ParentID column.
            string key = string.Format("{0} = '{1}'", ParentFieldName, nodeData.SelfId);
            DataRow[] rows = WorkstationNodes.Select(key);
            IList<WorkstationNodeData> childDataList = rows.Select(dr => new WorkstationNodeData(dr)).ToList();
            return childDataList;
        }
        /// <summary>
        /// Looks up the row whose ID equals the node's ParentId; zero matches (a root node) or
        /// anything but exactly one row gives null.
        /// </summary>
        public WorkstationNodeData GetParentNodeData(WorkstationNodeData nodeData)
        {
            string key = string.Format("{0} = '{1}'", KeyFieldName, nodeData.ParentId);
            DataRow[] rows = WorkstationNodes.Select(key);
            if (1 != rows.Length)
                return null;
            return new WorkstationNodeData(rows[0]);
        }

        /// <summary>
        /// Creates the default workstation, then the first controller under the first SOLUTION
        /// node, and opens a start up project if one was given.
        /// </summary>
        private void AutoAddFirstWorkstationAndController()
        {
            // Blocks the calling thread for 200 ms before the workstation is created.
            Thread.Sleep(200);
            WorkstationManager.CreateWorkstation();
            // If creating the workstation adds no SOLUTION node, no controller is created and the
            // start up project is not opened.
            IList<WorkstationNodeData> nodeDataList = GetNodeDatasByType((uint)NodeItemType.SOLUTION);
            if (nodeDataList.Count > 0)
            {
                ControllerManager.CreateRobotController(nodeDataList[0], "");

                // The newly created controller is taken as the active one and stored in the
                // factory's controller info before the project is opened.
                ControllerFactory.GetInstance().GetControllerInfo().SetController(ControllerManager.GetActiveController());

                AutoAddStartUpProject();
            }
        }

        /// <summary>
        /// Opens the start up project only when the path is not blank, ends with ".prj" (case
        /// sensitive) and exists on disk.
        /// </summary>
        private async void AutoAddStartUpProject()
        {
            string projFullName = EnvironmentInitializer.StartUpRcSolution;
            if (string.IsNullOrWhiteSpace(projFullName))
                return;
            if (!projFullName.EndsWith(".prj"))
                return;
            if (!File.Exists(projFullName))
                return;

            // Waits 200 ms on a pool thread, so the UI thread is not blocked, then posts the open
            // to the view's synchronization context, because opening a project touches the UI.
            await Task.Run(() =>
            {
                Thread.Sleep(200);
                View.SynContext.Post(OnOpenStartUpProject, null);
            });
        }

        /// <summary>
        /// Runs on the UI thread through the post above and opens the start up path in the active
        /// controller's default project.
        /// </summary>
        private void OnOpenStartUpProject(object state)
        {
            ControllerManager.GetActiveController().GetDefaultRcProject().Open(
                EnvironmentInitializer.StartUpRcSolution);
        }

        /// <summary>
        /// Puts a node's displayed text back to the name stored in its Tag, which holds the last
        /// accepted name; nodes without an id or without a row are ignored.
        /// </summary>
        public void ResetWorkstationNodeName(WorkstationNodeData nodeData)
        {
            if (null == nodeData.SelfId)
                return;
            DataRow dataRow = WorkstationNodes.Rows.Find(nodeData.SelfId);
            if (null == dataRow)
                return;
            dataRow["Name"] = nodeData.Tag.Name;
            View.TreeListRefresh();
        }
        /// <summary>
        /// Direct call to the view, with no thread switch, so it expects the caller to be on the UI
        /// thread.
        /// </summary>
        public void ShowFrameWaiting(string caption, string description)
        {
            View.ShowFrameWaiting(caption, description);
        }
        /// <summary>
        /// Closes the frame wait dialog through the main view's context with Send, which blocks
        /// until the view has closed it.
        /// </summary>
        public void CloseFrameWaiting()
        {
            try
            {
                var presenter = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                if (presenter != null && presenter.SyncContext != null)
                {
                    // If the main view service or its context is null, nothing is closed.
                    presenter.SyncContext.Send(state =>
                    {
                        View.CloseFrameWaiting();
                    }, null);
                }
            }
            catch (Exception)
            {
                // Any exception from the lookup or the Send falls back to closing the dialog on
                // the current thread.
                View.CloseFrameWaiting();
            }
        }
        /// <summary>
        /// Queues the wait view on the main view's context with Post, so this returns before the
        /// view is shown; the main view service must exist.
        /// </summary>
        public void ShowWaittingView(ShowWaittingModel showWaittingModel)
        {
            var presenter = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            presenter.SyncContext.Post(state => {
                View.ShowWaittingView(showWaittingModel);

            }, null);
          
           

        }
        /// <summary>
        /// Posted like ShowWaittingView, so several description updates are applied on the UI
        /// thread in the order they were posted.
        /// </summary>
        public void UpdateWaittingViewDescription(string description)
        {
            var presenter = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            presenter.SyncContext.Post(state => {
                View.UpdateWaittingViewDescription(description);

            }, null);

           
        }
        /// <summary>
        /// Closes the wait view directly on the calling thread, not through the synchronization
        /// context.
        /// </summary>
        public void CloseWaittingView()
        {
            View.CloseWaittingView();
        }
        /// <summary>
        /// Only the first controller added becomes active; later additions keep the current one.
        /// </summary>
        public void AddRobotController(string pathCode)
        {
            //当没有控制器时，添加了一个，将设此控制器为活动控制器
            if (string.IsNullOrEmpty(CurActivatedRcPathCode))
            {
                SetActivedRcPathCode(pathCode);
            }
        }
        /// <summary>
        /// Removing a controller that is not active changes nothing.
        /// </summary>
        public void DeleteRobotController(string pathCode)
        {
            if (CurActivatedRcPathCode != pathCode)
                return;

            // When the active one is removed, the first ROBOT_CONTROLLER node still in the table
            // becomes active.
            IList<WorkstationNodeData> nodeDataList = GetNodeDatasByType((uint)NodeItemType.ROBOT_CONTROLLER);
            if (nodeDataList.Count > 0)
            {
                SetActivedRcPathCode(nodeDataList[0].PathCode);
            }
        }
        /// <summary>
        /// Returns the first row whose PathCode equals the given value, or null when none matches.
        /// </summary>
        public WorkstationNodeData GetNodeDataByPathCode(string pathCode)
        {
            string key = string.Format("{0} = '{1}'", "PathCode", pathCode);
            DataRow[] rows = WorkstationNodes.Select(key);
            if (rows.Length < 1)
                return null;
            else
                return new WorkstationNodeData(rows[0]);
        }
        /// <summary>
        /// With no active controller this is null; asking for ROBOT_CONTROLLER returns the active
        /// controller node itself, any other type the first matching descendant in depth-first
        /// order.
        /// </summary>
        public WorkstationNodeData GetActivedRcOrSubNodeData(uint nodeType)
        {
            if (string.IsNullOrEmpty(CurActivatedRcPathCode))
                return null;
            if ((uint)NodeItemType.ROBOT_CONTROLLER == nodeType)
                return GetNodeDataByPathCode(CurActivatedRcPathCode);

            WorkstationNodeData RcNode = GetNodeDataByPathCode(CurActivatedRcPathCode);
            IList<WorkstationNodeData> nodes = GetAllNodesFromRoot(RcNode);
            return nodes.FirstOrDefault(node => node.NodeType == nodeType);
        }
        /// <summary>
        /// Collects every descendant of the node, children before their own subtrees, excluding the
        /// node itself; example: children A (with child A1) and B give [A, A1, B]. A null node
        /// gives null.
        /// </summary>
        public IList<WorkstationNodeData> GetAllNodesFromRoot(WorkstationNodeData node)
        {
            List<WorkstationNodeData> daList = new List<WorkstationNodeData>();
            if (null == node)
                return null;
            // Recursion depth follows the depth of the tree, and each level runs its own Select
            // over the table.
            IList<WorkstationNodeData> subNodeDataList = this.GetChildNodeDatas(node);

            foreach (WorkstationNodeData subData in subNodeDataList)
            {
                daList.Add(subData);
                IList<WorkstationNodeData> list = this.GetAllNodesFromRoot(subData);
                daList.AddRange(list);
            }

            return daList;
        }
        /// <summary>
        /// Overwrites every column except ID and ParentID for the row with the node's SelfId, so
        /// the row must already exist.
        /// </summary>
        public void ModifyNodeData(WorkstationNodeData node)
        {
            DataRow dataRow = WorkstationNodes.Rows.Find(node.SelfId);
            dataRow["Name"] = node.Name;
            dataRow["NodeType"] = node.NodeType;
            dataRow["PathCode"] = node.PathCode;
            dataRow["ImageIndexFieldName"] = node.ImageIndex;
            dataRow["Tag"] = node.Tag;
        }
        /// <summary>
        /// True when any project or main task node under the same controller has the same name once
        /// attributes are stripped from both names.
        /// </summary>
        public bool HaveSameProjecNameWith(WorkstationNodeData node)
        {
            WorkstationNodeData RcNode = this.GetAncestorNodeData(node, (uint)NodeItemType.ROBOT_CONTROLLER);
            IList<WorkstationNodeData> nodes = this.GetAllNodesFromRoot(RcNode);
            string name = StringHelper.GetNameFromNameWithAttr(node.Name);
            foreach (WorkstationNodeData n in nodes)
            {
                // Only PROJECT and MAIN_TASK_SUB nodes take part; other node types with the same
                // name are not counted.
                if (n.NodeType == (uint)NodeItemType.PROJECT || n.NodeType == (uint)NodeItemType.MAIN_TASK_SUB)
                {
                    string itName = StringHelper.GetNameFromNameWithAttr(n.Name);
                    if (itName == name)
                        return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Compares the attribute-free name with every child of the node's parent, and turns any
        /// exception along the way into false.
        /// </summary>
        public bool IsSameNameWithBrother(WorkstationNodeData node)
        {
            try
            {
                WorkstationNodeData parentNode = GetParentNodeData(node);
                IList<WorkstationNodeData> brotherNodes = GetChildNodeDatas(parentNode);
                string name = StringHelper.GetNameFromNameWithAttr(node.Name);

                foreach (WorkstationNodeData brNode in brotherNodes)
                {
                    string brName = StringHelper.GetNameFromNameWithAttr(brNode.Name);
                    if (brName == name)
                        return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// First node of the type in table order, or null when there is none.
        /// </summary>
        public WorkstationNodeData GetFirstNodeDataByType(uint nodeType)
        {
            IList<WorkstationNodeData> nodeDataList = GetNodeDatasByType(nodeType);
            return nodeDataList.Count > 0 ? nodeDataList[0] : null;
        }
        /// <summary>
        /// Node types are numbers, so the filter is unquoted, for example NodeType = 7.
        /// </summary>
        public IList<WorkstationNodeData> GetNodeDatasByType(uint nodeType)
        {
            string key = string.Format("{0} = {1}", "NodeType", nodeType);
            DataRow[] rows = WorkstationNodes.Select(key);
            return rows.Select(dr => new WorkstationNodeData(dr)).ToList();
        }
        /// <summary>
        /// Setting the code that is already active returns at once, without relabelling or sending
        /// a command.
        /// </summary>
        public void SetActivedRcPathCode(string pathCode)
        {
            // Every controller node is first relabelled with its address and the not connected
            // state, so no node keeps a stale connected label from the old active controller.
            if (CurActivatedRcPathCode == pathCode)
                return;

            IList<WorkstationNodeData> nodes = GetNodeDatasByType((uint)NodeItemType.ROBOT_CONTROLLER);
            foreach (WorkstationNodeData n in nodes)
            {
                // GetData fills this reference with the controller's address; anything that is not
                // a string ends up as an empty address in the label.
                object RcIp = new object();
                Braneza.DralaRaLab.BLL.Core.Command.GetData(n.PathCode, (uint)RobotControllerParaType.IP_ADDR,
                    ref RcIp, null);
                if (null != n.SelfId)
                {
                    WorkstationNodes.Rows.Find(n.SelfId)["Name"]
                        = "控制器[{0};未连接]".Replace("{0}", RcIp as string ?? "");
                }
            }

            // The controller is told it is active before CurActivatedRcPathCode changes, so the
            // new path code is stored only if SendCommand returns normally.
            Braneza.DralaRaLab.BLL.Core.Command.SendCommand(pathCode, (uint)Braneza.DralaRaLab.BLL.Core.CommandType.ACTIVE_CONTROLLER, true);

            CurActivatedRcPathCode = pathCode;
        }
        /// <summary>
        /// Relabels the active controller node with its address and connection state, for example
        /// "控制器[192.0.2.10;已连接]" (the address that the node's 连接 reads back). A negative result
        /// from the address query leaves the label unchanged.
        /// </summary>
        private void OnRcConnectStatusChanged()
        {
            // Reads the active path code once so the node lookup and the address query use the
            // same value.
            string activedRcPathCode = CurActivatedRcPathCode;
            WorkstationNodeData node = GetNodeDataByPathCode(activedRcPathCode);
            if (null == node)
                return;
            // Connection state comes from ControllerManager's active controller, while the address
            // is read by path code.
            String isConnected = ControllerManager.GetActiveController().IsConnected() ? "已连接" : "未连接";
            object oRcIp = new object();
            int iRet = Braneza.DralaRaLab.BLL.Core.Command.GetData(activedRcPathCode, (uint)RobotControllerParaType.IP_ADDR, ref oRcIp, null);
            if (iRet < 0)
                return;
            string strRcIp = (string)oRcIp;
            string text = "控制器[{0};{1}]".Replace("{0}", strRcIp ?? "").Replace("{1}", isConnected ?? "");
            //support simu ctrl
            if (RobotController.IsVritualController)
            {
                // For a virtual controller the label carries the project name instead of the
                // address, with the same connection state.
                text = $"虚拟控制器[{RobotController.VCProjetName};{isConnected}]";
            }
            if (null == node || null == node.SelfId) return;
            WorkstationNodes.Rows.Find(node.SelfId)["Name"] = text;
        }
        /// <summary>
        /// Compares the full displayed name, attributes included, so a name that differs only by an
        /// attribute does not count as existing.
        /// </summary>
        public bool IsExsitProjectName(string projectName)
        {
            IList<WorkstationNodeData> projList = GetNodeDatasByType((uint)NodeItemType.PROJECT);
            return projList.Any(node => node.Name == projectName);
        }
        /// <summary>
        /// Looks only at the direct children of projects whose name matches exactly, so files
        /// nested deeper are not found.
        /// </summary>
        public bool IsExsitProgramFileInTheProject(string projectName, string fileName)
        {
            var projList = GetNodeDatasByType((uint)NodeItemType.PROJECT);
            foreach (WorkstationNodeData node in projList)
            {
                if (node.Name != projectName)
                    continue;
                IList<WorkstationNodeData> childNodes = GetChildNodeDatas(node);
                if (childNodes.Any(fileNode => fileNode.Name == fileName))
                    return true;
            }
            return false;
        }
        public void WorkstationNodeSwitchToEditMode()
        {
            View.SetNodeEditMode();
        }
        /// <summary>
        /// Stores the new name in both the row and its Tag, making it the name
        /// ResetWorkstationNodeName restores, then flags the controller for download and redraws
        /// the tree.
        /// </summary>
        public void SetWorkstationNodeName(WorkstationNodeData nodeData)
        {
            if (null == nodeData.SelfId)
                return;
            DataRow dataRow = WorkstationNodes.Rows.Find(nodeData.SelfId);
            dataRow["Name"] = nodeData.Name;
            ((WorkstationNodeDataTag)dataRow["Tag"]).Name = nodeData.Name;
            // The Tag column must hold a WorkstationNodeDataTag, or the cast on the line above
            // throws before this point.
            TriggerRobotControllerModified(nodeData);
            View.TreeListRefresh();
        }
        public string ShowStringInputView(string caption, string mask, string text = "", bool isShowRadioBtn = false)
        {
            return View.ShowStringInputView(caption, mask, text, isShowRadioBtn);
        }
        public bool IsInterruptProFromShowStringInputView()
        {
            return View.IsInterruptProFromShowStringInputView();
        }
        public bool IsStartProFromShowStringInputView()
        {
            return View.IsStartProFromShowStringInputView();
        }
        /// <summary>
        /// First direct child of the given type, or null when the parent is null or has no such
        /// child.
        /// </summary>
        public WorkstationNodeData GetChildNodeDataBy(WorkstationNodeData parentNode, uint type)
        {
            IList<WorkstationNodeData> childNodeList = GetChildNodeDatas(parentNode);
            if (childNodeList == null || childNodeList.Count == 0) return null;
            return childNodeList.FirstOrDefault(node => node.NodeType == type);

        }
        /// <summary>
        /// Resolves the view's current focus through the same row index mapping as the event
        /// handlers.
        /// </summary>
        public WorkstationNodeData GetFocusNodeData()
        {
            return GetWorkstationNodeDataFrom(View.FocusRowIndex);
        }
        /// <summary>
        /// The sender carries the new solution path as a string, not the object that raised the
        /// event.
        /// </summary>
        private void OnSolutionChanged(object sender, EventArgs e)
        {
            string solFullPath = (string)sender;
            SetSolutionChangeShow(solFullPath);
        }
        /// <summary>
        /// Shows either the project collection node or the project node under the active
        /// controller, depending on whether a solution name is given.
        /// </summary>
        private void SetSolutionChangeShow(string solutionName)
        {
            try
            {
                var activeRcNode = GetActivedRcOrSubNodeData((uint)NodeItemType.ROBOT_CONTROLLER);
                var prjColNode = GetChildNodeDataBy(activeRcNode, (uint)NodeItemType.PROJECT_COLLECT);
                var prjNode = GetChildNodeDataBy(activeRcNode, (uint)NodeItemType.PROJECT);
                // Example: a blank name shows the project collection and hides the project; a name
                // like "a.prj" does the reverse and also expands the project.
                bool bFlag = string.IsNullOrWhiteSpace(solutionName);
                View.SetNodeVisible(prjColNode.SelfId.Value, bFlag);
                View.SetNodeVisible(prjNode.SelfId.Value, !bFlag);
                if (!bFlag)
                {
                    View.SetNodeExpanded(prjNode);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Null when no controller has the path code; otherwise the view reads the project for that
        /// controller.
        /// </summary>
        public string GetPrjFromControllerByView(string controllerPathCode)
        {
            var ctrl = ControllerManager.GetController(controllerPathCode);
            if (ctrl == null)
                return null;
            return View.GetPrjFromController(ctrl);
        }
        public string GetProgramFormControllerByView(string controllerPathCode, string fileExt)
        {
            return View.GetProgramFormController(controllerPathCode, fileExt);
        }

        /// <summary>
        /// Exposes the view's image list so callers can choose valid image indexes for nodes.
        /// </summary>
        public ImageList ImageList => View.ImageList;

        /// <summary>
        /// Matches the full display name of direct children; a null parent makes GetChildNodeDatas
        /// return null, and this call then throws.
        /// </summary>
        public WorkstationNodeData GetChildNodeByName(WorkstationNodeData parentNode, string nodeName)
        {
            IList<WorkstationNodeData> childNodeList = GetChildNodeDatas(parentNode);
            return childNodeList.FirstOrDefault(node => node.Name == nodeName);
        }

        public void SetNodeVisble(Guid nodeId, bool flag)
        {
            View.SetNodeVisible(nodeId, flag);
        }

        /// <summary>
        /// Primary key lookup; null when no row has that id.
        /// </summary>
        public WorkstationNodeData GetNodeDataByGuid(Guid guid)
        {
            DataRow dataRow = WorkstationNodes.Rows.Find(guid);
            return dataRow == null ? null : new WorkstationNodeData(dataRow);
        }
        /// <summary>
        /// Updates the row and its Tag like SetWorkstationNodeName, but without flagging the
        /// controller or redrawing; a missing row is ignored.
        /// </summary>
        public void SetNodeName(Guid nodeId, string name)
        {
            DataRow dataRow = WorkstationNodes.Rows.Find(nodeId);
            if (null == dataRow)
                return;
            dataRow["Name"] = name;
            ((WorkstationNodeDataTag)dataRow["Tag"]).Name = name;
        }
        /// <summary>
        /// Only changes the image column; the view shows it after its next refresh.
        /// </summary>
        public void SetNodeImageByImageIndex(Guid nodeId, int nImageIndex)
        {
            var dataRow = WorkstationNodes.Rows.Find(nodeId);
            if (dataRow == null)
                return;
            dataRow["ImageIndexFieldName"] = nImageIndex;
        }
        /// <summary>
        /// True only for an existing ROBOT_CONTROLLER node whose PathCode equals the active path
        /// code.
        /// </summary>
        public bool IsActivedController(Guid nodeId)
        {
            WorkstationNodeData node = GetNodeDataByGuid(nodeId);
            if (null == node)
            {
                return false;
            }
            if (node.NodeType != (uint)NodeItemType.ROBOT_CONTROLLER)
                return false;
            if (node.PathCode == CurActivatedRcPathCode)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Decides whether a task node is running by comparing its task id with the ids the
        /// controller's default project reports as active.
        /// </summary>
        public bool IsActivedTaskNode(Guid nodeId)
        {
            var dataRow = WorkstationNodes.Rows.Find(nodeId);
            // The row must exist, since the type is read from it before any check.
            uint nodeType = (uint)dataRow["NodeType"];
            if (nodeType != (uint)NodeItemType.PLC_TASK_SUB && nodeType != (uint)NodeItemType.PLC_TASK)
                return false;

            var node = GetNodeDataByGuid(nodeId);
            var ctrl = GetControllerBy(node);
            IList<int> activeTaskIds = ctrl.GetDefaultRcProject().GetActiveTaskIds();
            // A PLC_TASK_SUB node counts as active when task id 0 is in the active list.
            if (nodeType == (uint)NodeItemType.PLC_TASK_SUB)
            {
                if (activeTaskIds.Contains(0))
                    return true;
            }
            else if (nodeType == (uint)NodeItemType.PLC_TASK)
            {
                // PLC_TASK names carry the task id, for example "Task_3[...]" becomes "3[...]" and
                // then "3" after cutting at the first bracket.
                string txt = dataRow["Name"] as string;
                string expr = "";
                // A name without the "Task_" prefix leaves the expression empty, so the node is
                // reported as inactive.
                if (txt.StartsWith("Task_"))
                    expr = txt.Replace("Task_", "");
                if (expr.Contains("["))
                    expr = expr.Remove(expr.IndexOf('['));

                if (string.IsNullOrWhiteSpace(expr))
                    return false;
                // Convert.ToInt32 throws when the remaining text is not a number; there is no
                // catch here.
                int taskId = Convert.ToInt32(expr);
                if (activeTaskIds.Contains(taskId))
                    return true;
            }

            return false;
        }

        public void Refresh()
        {
            this.View.TreeListRefresh();
        }

        /// <summary>
        /// Deletes the focused node only if it is a program file, and only while its controller is
        /// neither debugging nor running.
        /// </summary>
        public void OnDeleteNode(object sender, EventArgs e)
        {
            WorkstationNodeData node = GetFocusNodeData();
            if (null == node)
                return;
            Controller ctrl = GetControllerBy(node);
            if (node.NodeType == (uint)NodeItemType.PROGRAM_FILE)
            {
                if (!ctrl.IsDebugging && !ctrl.IsRunning)
                    ctrl.GetDefaultRcProject().ProgramFileDelete(node);
            }
        }

        public void RefreshEnter()
        {
            View.RefreshEnter();
        }

        public void RefreshExit()
        {
            View.RefreshExit();
        }

        public void CloseEditor()
        {
            View.CloseEditor();
        }
        /// <summary>
        /// Searches the menu tree depth first and returns the first entry whose Name matches,
        /// checking an entry before its sub entries.
        /// </summary>
        public ContextData FindContextData(IList<ContextData> contextDatas, string name)
        {
            ContextData result = new ContextData();
            ContextData tempResult = new ContextData();
            foreach (ContextData contextData in contextDatas)
            {
                if(contextData.Name == name)
                {
                    result = contextData;
                    return result;
                }
                // Sub entries are searched only when the entry itself does not match; a hit there
                // ends the search at once.
                if(contextData.SubContextData !=null && contextData.SubContextData.Count > 0)
                {
                    var datas = contextData.SubContextData.Values.ToList();
                    tempResult = FindContextData(datas, name);
                    if (tempResult != null)
                    {
                        result = tempResult;
                        return result;
                    }
                }
            }
            // Null means no entry at any depth had the name.
            return null;
        }
    }
}
