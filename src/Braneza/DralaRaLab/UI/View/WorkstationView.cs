/*
 * A WinForms user control that shows the workstation tree and acts as the view half of a
 * view/presenter pair. The constructor builds the controls, creates WorkstationViewPresenter
 * through an MVVMContext, subscribes the presenter to the view's events, and then binds the tree
 * to the presenter's flat node list. Mouse, keyboard, edit and popup menu actions on the tree are
 * raised as those events, carrying node ids. The presenter calls back through the public methods
 * to show menus, dialogs and wait screens, or to expand, hide or delete nodes. selectRowID,
 * clickRowID and _bShowEditor carry state between handlers when the tree has no focused node or an
 * edit is pending.
 */
using DevExpress.XtraBars;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Blending;
using System.Collections;
using System.IO;
using System.Drawing;
using Braneza.DralaRaLab.UI.View.Properties;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class WorkstationView : DevExpress.XtraEditors.XtraUserControl, IWorkstationView
    {
        /// <summary>
        /// Builds the presenter with this view as its constructor argument; DoAfterDisposed
        /// disposes it together with the control.
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private WorkstationViewPresenter _presenter;
        /// <summary>
        /// One-shot gate for in-place editing: SetNodeEditMode sets it and treeList_ShowingEditor
        /// clears it, so an editor opened any other way is cancelled.
        /// </summary>
        private bool _bShowEditor = false;
        /// <summary>
        /// Scroll position that RefreshEnter saves and RefreshExit restores around a batch update.
        /// </summary>
        private int _topVisibleNodeIndex;
        /// <summary>
        /// The menu data last passed to ShowContextMenu; menuBarBtn_ItemClick searches it by the
        /// clicked item's name, so it must match the menu currently shown.
        /// </summary>
        private IList<ContextData> ContextData { get; set; }
        public event EventHandler<WorkstationNodeEventArgs> TreeListItemDoubleClick;
        public event EventHandler<WorkstationNodeEventArgs> TreeListRequireContext;
        public event EventHandler<WorkstationContextEventArgs> TreeListExecuteContext;
        public event EventHandler<WorkstationNodeRenameEventArgs> TreeViewItemRename;
        public event EventHandler InitTreeListStatus;
        public event EventHandler ViewLoadEvent;
        public event EventHandler DeleteNodeEvent;
        /// <summary>
        /// Created in WorkstationView_Load, where the server message handler is also subscribed.
        /// </summary>
        private IMsgServerResp _msgServerResp = null;

        /// <summary>
        /// Kept while it is open and rebuilt once IsClosed is set, so ShowWaittingView reuses one
        /// window per show/close cycle.
        /// </summary>
        WaittingView _waittingView;
        /// <summary>
        /// These two flags are written only when the input dialog shows its radio buttons;
        /// otherwise they keep the previous dialog's values.
        /// </summary>
        bool _isInterruptPro = false;
        bool _isStartPro = false;

        private DevExpress.XtraBars.BarManager menubarManager;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenMgr_Waiting;
        public InoTreeList treeList;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first so treeList exists; the MVVM context must exist
        /// before DoDataBind and InitTreeList fetch the presenter from it.
        /// </summary>
        public WorkstationView()
        {
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowOnly;

            // Captures the context of the thread that creates the control; SynContext exposes it
            // so other code can post work back to that thread.
            SynContext = SynchronizationContext.Current;
            InitializeComponent();

            InitMvvmContext();
            DoDataBind();

            InitTreeList();
            DoAfterDisposed();

            // Width is taken from the tree only after InitTreeList has bound the data, so it can
            // reflect the loaded nodes.
            this.Width = this.treeList.CurrentBestWith;
        }
        public void InitMvvmContext()
            => this._mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(WorkstationViewPresenter)
            };

        /// <summary>
        /// Subscribes the presenter to every view event. This must precede InitTreeList, which
        /// raises InitTreeListStatus, and Load, which raises ViewLoadEvent.
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<WorkstationViewPresenter>();
            Presenter = _presenter;
            ViewLoadEvent += _presenter.OnViewLoad;
            this.HandleDestroyed += _presenter.OnViewDestroyed;
            TreeListItemDoubleClick += _presenter.OnWorkStationItemDoubleClick;
            TreeListRequireContext += _presenter.OnWorkstationItemRequireContext;
            TreeListExecuteContext += _presenter.OnExecuteWorkstationContext;
            TreeViewItemRename += _presenter.OnWorkStationItemRename;
            InitTreeListStatus += _presenter.OnInitWorkstationStatus;
            DeleteNodeEvent += _presenter.OnDeleteNode;
        }
        public SynchronizationContext SynContext { get; private set; }
        /// <summary>
        /// Raises ViewLoadEvent to the presenter first, then starts receiving server messages that
        /// are routed to MsgServerRespForWorkstationView.
        /// </summary>
        public void WorkstationView_Load(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
            DralaRaLabBllCore.MsgServerRecvied += OnMsgServerRecvied;
            _msgServerResp = new MsgServerRespForWorkstationView(this);
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        /// <summary>
        /// When the window handle is destroyed, the tree is unbound and the static MsgServerRecvied
        /// subscription is removed; without that the static event would keep this view reachable
        /// and keep calling it. Disposal releases the MVVM context and the bold font.
        /// </summary>
        public void DoAfterDisposed()
        {
            this.HandleDestroyed += (sender, args) =>
            {
                if (this.treeList != null) this.treeList.DataSource = null;
                DralaRaLabBllCore.MsgServerRecvied -= OnMsgServerRecvied;
            };
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
                _activeFont?.Dispose();
            };
        }
        public IPresenter<IView> Presenter { get; private set; }
        /// <summary>
        /// The presenter supplies the key, parent and image-index field names, and the tree uses
        /// them to build the hierarchy from a flat list. A row whose parent field holds another
        /// row's key becomes that row's child.
        /// </summary>
        private void InitTreeList()
        {
            this.treeList.OptionsMenu.ShowExpandCollapseItems = false;

            var vmWorkstation = this._mvvmContext.GetViewModel<WorkstationViewPresenter>();
            this.treeList.KeyFieldName = vmWorkstation.KeyFieldName;
            this.treeList.ParentFieldName = vmWorkstation.ParentFieldName;
            this.treeList.ImageIndexFieldName = vmWorkstation.ImageIndexFieldName;
            this.treeList.DataSource = vmWorkstation.WorkstationNodes;
            // The loop starts at 1, so only the first column stays visible and every other bound
            // column is hidden.
            for (int i = 1; i < this.treeList.Columns.Count; i++)
            {
                this.treeList.Columns[i].Visible = false;
            }

            // Image-index values in the data select images from this list by position.
            this.treeList.SelectImageList = this.ImageList;
            this.treeList.OptionsCustomization.AllowFilter = false;
            this.treeList.OptionsBehavior.EnableFiltering = false;

            // Raised only after the data source is bound, so the presenter can set up the initial
            // node status on real nodes.
            EventTrigger.TriggerEvent(this.InitTreeListStatus, this, EventArgs.Empty);
            _bShowEditor = false;
        }

        ImageList _imageList = null;
        /// <summary>
        /// Built lazily on first access and cached. The order of the Add calls defines each image's
        /// index. Inserting or removing an image shifts the index of every later image, which
        /// changes the icons of nodes whose data stores those indexes.
        /// </summary>
        public ImageList ImageList
        {
            get
            {
                if (_imageList != null) return _imageList;

                var imageList = new ImageList();
                imageList.Images.Add(Resources.Workstation);
                imageList.Images.Add(Resources.RobotController);
                imageList.Images.Add(Resources.Project);
                imageList.Images.Add(Resources.Other);
                imageList.Images.Add(Resources.ProgramFile);
                imageList.Images.Add(Resources.Simulator);
                imageList.Images.Add(Resources.AxisControl);
                imageList.Images.Add(Resources.CommunicateManage);
                imageList.Images.Add(Resources.DeviceConnectState);
                imageList.Images.Add(Resources.GlobalPosition);
                imageList.Images.Add(Resources.GlobalPositionLabel);
                imageList.Images.Add(Resources.GluingTech);
                imageList.Images.Add(Resources.IOLabel);
                imageList.Images.Add(Resources.AD标签);
                imageList.Images.Add(Resources.BRD标签);
                imageList.Images.Add(Resources.IOMonitor);
                imageList.Images.Add(Resources.AD监控);
                imageList.Images.Add(Resources.全局变量);
                imageList.Images.Add(Resources.工况监控);
                imageList.Images.Add(Resources.Label);
                imageList.Images.Add(Resources.CraftFollowMonitor);
                imageList.Images.Add(Resources.LockScrewTech);
                imageList.Images.Add(Resources.MacroCommand);
                imageList.Images.Add(Resources.Monitor);
                imageList.Images.Add(Resources.PalletTech);
                imageList.Images.Add(Resources.ParamSet);
                imageList.Images.Add(Resources.Positions);
                imageList.Images.Add(Resources.ProgramFolder);
                imageList.Images.Add(Resources.ProgramManage);
                imageList.Images.Add(Resources.Resource);
                imageList.Images.Add(Resources.ScopeUnworking);
                imageList.Images.Add(Resources.ServoStateMonitor);
                imageList.Images.Add(Resources.Task);
                imageList.Images.Add(Resources.TaskManage);
                imageList.Images.Add(Resources.Tasks);
                imageList.Images.Add(Resources.TechniqueManage);
                imageList.Images.Add(Resources.Tools);
                imageList.Images.Add(Resources.VisionTech);
                imageList.Images.Add(Resources.跟随工艺);
                imageList.Images.Add(Resources.WarningLabel);
                imageList.Images.Add(Resources.ScopeUnworkingBig);
                imageList.Images.Add(Resources.ScopeWorking);
                imageList.Images.Add(Resources.ScopeWorkingBig);
                imageList.Images.Add(Resources.伺服烧录);
                imageList.Images.Add(Resources.CoordParam);
                imageList.Images.Add(Resources.ToolParam);
                imageList.Images.Add(Resources.用户参数);
                imageList.Images.Add(Resources.WorkpieceParam);
                imageList.Images.Add(Resources.多任务入口);
                imageList.Images.Add(Resources.公共程序);
                imageList.Images.Add(Resources.StatusGreen);
                imageList.Images.Add(Resources.StatusRed);
                _imageList = imageList;
                return _imageList;
            }
        }

        public void TreeListRefresh()
        {
            this.treeList.Refresh();
        }

        /// <summary>
        /// Stores the items for the later click lookup, then shows the popup at the current screen
        /// position of the mouse.
        /// </summary>
        public void ShowContextMenu(IList<ContextData> contextMenuData)
        {
            this.ContextData = contextMenuData;
            ContextCreater.ShowContext(this.menubarManager,
                this.popupMenu,
                contextMenuData,
                Control.MousePosition);
        }
        /// <summary>
        /// Also set by double-click; used as the node id whenever the tree has no focused node.
        /// </summary>
        int selectRowID = -1; // 鼠标右击选中的节点Id
        int clickRowID = -1; // 鼠标左键单击选中的节点Id
        /// <summary>
        /// Hit-tests the click point; a double-click outside a node, or any exception during the
        /// hit test, returns without raising an event.
        /// </summary>
        private void treeList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var treeList = (sender as DevExpress.XtraTreeList.TreeList);
            int nodeId = 0;

            if (treeList is null) return;
            try
            {
                var info = this.treeList.CalcHitInfo(e.Location);
                if (info.Node is null) return;
                this.selectRowID = info.Node.Id;
                nodeId = info.Node.Id;
            }
            catch (Exception)
            {
                return;
            }

            var args = new WorkstationNodeEventArgs(nodeId);
            EventTrigger.TriggerEvent(this.TreeListItemDoubleClick, sender, args);
        }

        /// <summary>
        /// Any button released over a node records clickRowID and repaints, so the custom draw
        /// handlers can highlight it. Only the right button goes on to request a context menu. A
        /// click on empty space sends node id -1 to the presenter.
        /// </summary>
        private void treeList_MouseUp(object sender, MouseEventArgs e)
        {
            DevExpress.XtraTreeList.TreeListHitInfo info = this.treeList.CalcHitInfo(e.Location);
            if (info.Node != null)
            {
                this.clickRowID = info.Node.Id;
                this.treeList.Refresh();
            }

            if (e.Button != MouseButtons.Right) return;
            this.treeList.SetFocusedNode(info.Node);

            int nodeId = -1;

            if (info.Node != null)
            {
                this.selectRowID = info.Node.Id; // 鼠标右击选中的节点Id
                nodeId = info.Node.Id;
            }

            var args = new WorkstationNodeEventArgs(nodeId);
            EventTrigger.TriggerEvent(this.TreeListRequireContext, this, args);
        }

        /// <summary>
        /// Maps the clicked popup item back to its context data by item name. With a focused node,
        /// the command always goes to TreeListExecuteContext with that node's id. Without one, the
        /// last right-clicked node id is used, and the two rename commands are handled here by
        /// showing an input dialog.
        /// </summary>
        private void menuBarBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            var item = e.Item;
            var contextData = this._presenter.FindContextData(this.ContextData, item.Name);

            // 将节点Id与数据命令绑定，使数据命令执行语句无需依赖左侧节点树的Focused节点就能工作
            TreeListNode focusedNode = treeList.FocusedNode;
            int nFocusedNodeId = -1;
            if (focusedNode != null)
                nFocusedNodeId = focusedNode.Id;
            else
                nFocusedNodeId = this.selectRowID;

            // Only this branch intercepts the rename commands; it returns quietly when the clicked
            // item is not in the stored menu data.
            if (focusedNode is null)
            {
                if (contextData is null) return;

                if (contextData.CmdName == "ProgramFileXqtChangeToNodeEdittingCmd")
                {
                    string strOldFileName = string.Empty;
                    var rightClickNode = this.treeList.FindNodeByID(nFocusedNodeId);
                    if (rightClickNode != null)
                        strOldFileName = rightClickNode.GetValue("Name").ToString();

                    // The operation is logged only when the node was found and has a non-empty
                    // name.
                    if (strOldFileName.Length > 0)
                        Logger.LogOperation(UITools.GTR("右键重命名[{0}]").Replace("{0}", strOldFileName));

                    // The dialog is prefilled without the extension, so for a node named
                    // "main.prg" it shows "main". An empty result raises no rename.
                    string strFileName = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>().ShowStringInputView(UITools.GTR("请输入文件名称"),
                        "", Path.GetFileNameWithoutExtension(strOldFileName), false);
                    if (strFileName.Length > 0)
                    {
                        var args = new WorkstationNodeRenameEventArgs(nFocusedNodeId, strFileName);
                        EventTrigger.TriggerEvent(this.TreeViewItemRename, this, args);
                    }
                }
                else if (contextData.CmdName == "RcProjectXqtRenameCmd")
                {
                    string strOldFileName = string.Empty;
                    var rightClickNode = this.treeList.FindNodeByID(nFocusedNodeId);
                    if (rightClickNode != null)
                        strOldFileName = rightClickNode.GetValue("Name").ToString();

                    if (strOldFileName.Length > 0)
                        Logger.LogOperation(UITools.GTR("右键重命名[{0}]").Replace("{0}", strOldFileName));

                    // Project names are prefilled whole, with nothing stripped.
                    string strFileName = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>().ShowStringInputView(UITools.GTR("请输入工程名称"),
                        "", strOldFileName, false);
                    if (strFileName.Length > 0)
                    {
                        var args = new WorkstationNodeRenameEventArgs(nFocusedNodeId, strFileName);
                        EventTrigger.TriggerEvent(this.TreeViewItemRename, this, args);
                    }
                }
                else
                {
                    // Every other command executes against the fallback node id, which is -1 if no
                    // node was ever right-clicked.
                    var args = new WorkstationContextEventArgs(contextData, nFocusedNodeId);
                    EventTrigger.TriggerEvent(this.TreeListExecuteContext, this, args);
                }
            }
            else
            {
                var args = new WorkstationContextEventArgs(contextData, nFocusedNodeId);
                EventTrigger.TriggerEvent(this.TreeListExecuteContext, this, args);
            }
        }

        /// <summary>
        /// Opens the editor on the focused cell; setting the gate first lets treeList_ShowingEditor
        /// accept this single request.
        /// </summary>
        public void SetNodeEditMode()
        {
            this._bShowEditor = true;
            this.treeList.ShowEditor();
        }

        /// <summary>
        /// Editing is allowed only when the gate is set, and the gate is reset at once, so the next
        /// attempt is cancelled again. The "NodeType" cell must hold a boxed uint, because unboxing
        /// another numeric type throws. Only program files, projects, global robot point files and
        /// main tasks can be renamed in place.
        /// </summary>
        private void treeList_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (!this._bShowEditor)
            {
                e.Cancel = true;
                return;
            }

            this._bShowEditor = false;

            var selectedNode = this.treeList.FocusedNode;
            if (selectedNode == null)
                selectedNode = treeList.FindNodeByID(this.selectRowID);


            if (selectedNode is null) return;

            uint nodeType = (uint)selectedNode.GetValue("NodeType");

            switch (nodeType)
            {
                case (uint)NodeItemType.PROGRAM_FILE:
                case (uint)NodeItemType.PROJECT:
                case (uint)NodeItemType.GLOBAL_ROBOT_POINTS_FILE:
                case (uint)NodeItemType.MAIN_TASK:
                    e.Cancel = false;
                    break;
                default:
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Commits an in-place edit as a rename of the focused node, or of the last right-clicked
        /// node when none is focused. e.Value is forwarded as edited.
        /// </summary>
        private void treeList_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var selectedNode = this.treeList.FocusedNode;
            if (selectedNode == null)
                selectedNode = treeList.FindNodeByID(this.selectRowID);
            if (selectedNode is null) return;

            int nNodeId = selectedNode.Id;

            var args = new WorkstationNodeRenameEventArgs(nNodeId, e.Value);
            EventTrigger.TriggerEvent(this.TreeViewItemRename, this, args);
        }

        /// <summary>
        /// Looks the node up by its data key (SelfId), not by the tree's internal Node.Id.
        /// </summary>
        public void DeleteTreeListNode(WorkstationNodeData nodeData)
        {
            var nodeById = this.treeList.FindNodeByKeyID(nodeData.SelfId);
            this.treeList.DeleteNode(nodeById);
        }

        /// <summary>
        /// Expands only a collapsed node that has children; an unknown or null node is ignored.
        /// </summary>
        public void SetNodeExpanded(WorkstationNodeData nodeData)
        {
            if (nodeData == null) return;
            var view = this.treeList.FindNodeByKeyID(nodeData.SelfId);
            if (view == null) return;
            if (!view.Expanded && view.HasChildren)
            {
                view.Expanded = true;
            }
        }

        public void SetNodeCollapse(WorkstationNodeData nodeData)
        {
            if (nodeData == null) return;
            var view = this.treeList.FindNodeByKeyID(nodeData.SelfId);
            if (view == null) return;
            view.Collapse();
        }

        /// <summary>
        /// The wait form is opened only if it is not already visible, so repeated calls update the
        /// caption and description of the same form. Any failure is swallowed.
        /// </summary>
        public void ShowFrameWaiting(string caption, string description)
        {
            if (splashScreenMgr_Waiting == null) return;

            try
            {
                WinApi.SetForegroundWindow();
                if (!this.splashScreenMgr_Waiting.IsSplashFormVisible)
                    this.splashScreenMgr_Waiting.ShowWaitForm();

                this.splashScreenMgr_Waiting.SetWaitFormCaption(caption);
                this.splashScreenMgr_Waiting.SetWaitFormDescription(description);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Blocks until the form has closed; the manager's ClosingDelay of 500 ms is set in
        /// InitializeComponent.
        /// </summary>
        public void CloseFrameWaiting()
        {
            if (this.splashScreenMgr_Waiting == null) return;

            try
            {
                if (this.splashScreenMgr_Waiting.IsSplashFormVisible)
                {
                    this.splashScreenMgr_Waiting.CloseWaitForm();
                    this.splashScreenMgr_Waiting.WaitForSplashFormClose();
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Creates a new waiting window when none is open, or updates the open one with the new
        /// model.
        /// </summary>
        public void ShowWaittingView(ShowWaittingModel showWaittingModel)
        {
            try
            {
                if (this._waittingView == null || this._waittingView.IsClosed)
                {
                    this._waittingView = new WaittingView(true, showWaittingModel);
                }
                else
                {
                    this._waittingView.SetViewInfo(showWaittingModel);
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// IsClosed is set before End, so later show calls create a fresh window instead of
        /// updating this one.
        /// </summary>
        public void CloseWaittingView()
        {
            try
            {
                if (this._waittingView != null && !this._waittingView.IsClosed)
                {
                    this._waittingView.IsClosed = true;
                    this._waittingView.End();
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        public void UpdateWaittingViewDescription(string description)
        {
            try
            {
                if (this._waittingView == null || this._waittingView.IsClosed)
                {
                    return;
                }
                this._waittingView.UpdateDescription(description);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// 弹出字符串输入对话窗
        /// <para>isShowRadioBtn为true表示界面需保存为模块文件时使用</para>
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="mask"></param>
        /// <param name="text"></param>
        /// <param name="isShowRadioBtn"></param>
        /// <returns></returns>
        public string ShowStringInputView(string caption, string mask, string text = "", bool isShowRadioBtn = false)
        {
            // Results are read before the using block disposes the dialog. With radio buttons,
            // each flag is true only for its own program type, so choosing any other type clears
            // both.
            using (StringInputView view = new StringInputView(caption, mask, text, isShowRadioBtn))
            {
                view.ShowDialog();

                if (isShowRadioBtn)
                {
                    _isInterruptPro = view.ProgramType == (int)ProgramType.InterruptProgram ? true : false;
                    _isStartPro = view.ProgramType == (int)ProgramType.StartUpProgram ? true : false;
                }

                return view.EditContent;
            }
        }

        public bool IsInterruptProFromShowStringInputView()
        {
            return _isInterruptPro;
        }

        public bool IsStartProFromShowStringInputView()
        {
            return _isStartPro;
        }

        /// <summary>
        /// Returns false when the key is not found or setting visibility throws (the error is
        /// logged), and true otherwise.
        /// </summary>
        public bool SetNodeVisible(Guid nodeId, bool flag)
        {
            try
            {
                var view = this.treeList.FindNodeByKeyID(nodeId);
                if (view == null)
                {
                    return false;
                }

                view.Visible = flag;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Falls back to the last right-clicked or double-clicked node id, which starts at -1.
        /// </summary>
        public int FocusRowIndex
        {
            get
            {
                if (this.treeList.FocusedNode == null)
                    return this.selectRowID;
                return this.treeList.FocusedNode.Id;
            }
        }

        private Font _activeFont;

        /// <summary>
        /// Draws only the "Name" column, and each node's "ID" cell must be a Guid. Active
        /// controllers and task nodes are drawn bold, using one font created on first use and
        /// disposed with the control. While no node is focused, the last left-clicked node gets a
        /// fixed highlight color and all others a transparent background.
        /// </summary>
        private void treeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Column != this.treeList.Columns["Name"]) return;

            if (_presenter.IsActivedController((Guid)e.Node["ID"]) ||
                _presenter.IsActivedTaskNode((Guid)e.Node["ID"]))
                e.Appearance.Font = _activeFont ?? (_activeFont = new Font("", 8, FontStyle.Bold));

            if (this.treeList.FocusedNode == null)
            {
                if (e.Node.Id == this.clickRowID)
                    e.Appearance.BackColor = Color.FromArgb(205, 230, 247);
                else
                    e.Appearance.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Applies the same highlight rule to the indent area so the whole row matches
        /// (ShowIndentAsRowStyle is on).
        /// </summary>
        private void treeList_CustomDrawNodeIndent(object sender, CustomDrawNodeIndentEventArgs e)
        {
            if (this.treeList.FocusedNode == null)
            {
                if (e.Node.Id == this.clickRowID)
                    e.Appearance.BackColor = Color.FromArgb(205, 230, 247);
                else
                    e.Appearance.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Returns "name,path" joined by a comma, e.g. "Demo,C:\work\Demo", or null when the dialog
        /// is invalid or either part is blank.
        /// </summary>
        public string GetPrjFromController(Controller controller)
        {
            using (GetProjectFromControllerView view = new GetProjectFromControllerView(controller))
            {
                view.ShowDialog();
                if (!view.IsValid) return null;

                if (string.IsNullOrWhiteSpace(view.ProjectName) || string.IsNullOrWhiteSpace(view.LocalFullName)) return null;

                return $"{view.ProjectName},{view.LocalFullName}";
            }
        }

        /// <summary>
        /// Returns the dialog's FileName however the dialog was closed.
        /// </summary>
        public string GetProgramFormController(string controllerPathCode, string fileExt)
        {
            using (BrowseControllerFilesView view = new BrowseControllerFilesView { RcPathCode = controllerPathCode, FileExt = fileExt })
            {
                view.ShowDialog();
                return view.FileName;
            }
        }

        /// <summary>
        /// KeyData must equal Delete exactly, so Shift+Delete or Ctrl+Delete do nothing. The
        /// presenter decides which node to delete.
        /// </summary>
        private void treeList_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete) EventTrigger.TriggerEvent(this.DeleteNodeEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// Must be paired with RefreshExit; BeginUpdate suspends redraw until the matching
        /// EndUpdate.
        /// </summary>
        public void RefreshEnter()
        {
            _topVisibleNodeIndex = this.treeList.TopVisibleNodeIndex;
            this.treeList.BeginUpdate();
        }

        /// <summary>
        /// The top visible index is restored after EndUpdate, because the rebuild during the update
        /// can reset the scroll position.
        /// </summary>
        public void RefreshExit()
        {
            this.treeList.EndUpdate();
            this.treeList.TopVisibleNodeIndex = _topVisibleNodeIndex;
        }

        public void CloseEditor()
        {
            this.treeList.CloseEditor();
        }

        /// <summary>
        /// The sender carries the message as a Tuple&lt;string, object&gt;; a sender of any other
        /// type arrives at DoResp as null.
        /// </summary>
        private void OnMsgServerRecvied(object sender, EventArgs e)
        {
            _msgServerResp.DoResp(sender as Tuple<string, object>);
        }

        private void treeList_EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (treeList.ActiveEditor == null && !((Control)treeList.ActiveEditor).Focused)
            {
                return;
            }

            // The in-place editor is cast to TextEdit, so the shortcuts assume a text editor.
            // Ctrl+Z calls Reset on the editor and the others use its clipboard and selection
            // commands.
            var editor = (DevExpress.XtraEditors.TextEdit)treeList.ActiveEditor;

            if (e.Control && e.KeyCode == Keys.Z)
            {
                editor.Reset();
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                editor.Cut();
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                editor.Copy();
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                editor.Paste();
            }
            else if (e.Control && e.KeyCode == Keys.A)
            {
                editor.SelectAll();
            }
            else
            {
                return;
            }

            // Handled shortcuts are suppressed so the tree does not also act on the same keys.
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// The components container disposes the bar manager and popup menu; the other cleanup runs
        /// in the handlers added by DoAfterDisposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides building the controls, this wires every tree handler and routes every popup item
        /// click through menubarManager.ItemClick to menuBarBtn_ItemClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menubarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.splashScreenMgr_Waiting = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(FrameWaiting), true, true, typeof(System.Windows.Forms.UserControl));
            this.treeList = new InoTreeList();
            ((System.ComponentModel.ISupportInitialize)(this.menubarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.SuspendLayout();
            // 
            // menubarManager
            // 
            this.menubarManager.DockControls.Add(this.barDockControl1);
            this.menubarManager.DockControls.Add(this.barDockControl2);
            this.menubarManager.DockControls.Add(this.barDockControl3);
            this.menubarManager.DockControls.Add(this.barDockControl4);
            this.menubarManager.Form = this;
            this.menubarManager.MaxItemId = 2;
            this.menubarManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuBarBtn_ItemClick);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Manager = this.menubarManager;
            this.barDockControl1.Size = new System.Drawing.Size(194, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 332);
            this.barDockControl2.Manager = this.menubarManager;
            this.barDockControl2.Size = new System.Drawing.Size(194, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Manager = this.menubarManager;
            this.barDockControl3.Size = new System.Drawing.Size(0, 332);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(194, 0);
            this.barDockControl4.Manager = this.menubarManager;
            this.barDockControl4.Size = new System.Drawing.Size(0, 332);
            // 
            // popupMenu
            // 
            this.popupMenu.Manager = this.menubarManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = UITools.GTR("barButtonItem2");
            this.barButtonItem2.Id = 0;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = UITools.GTR("barButtonItem3");
            this.barButtonItem3.Id = 1;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // splashScreenMgr_Waiting
            // 
            this.splashScreenMgr_Waiting.ClosingDelay = 500;
            // 
            // treeList
            // 
            this.treeList.Appearance.FocusedCell.BorderColor = System.Drawing.Color.FromArgb(41, 153, 255);
            this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Margin = new System.Windows.Forms.Padding(0);
            this.treeList.Name = "treeList";
            this.treeList.OptionsCustomization.AllowFilter = false;
            this.treeList.OptionsFind.AllowFindPanel = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsMenu.EnableNodeMenu = false;
            this.treeList.OptionsView.AutoWidth = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.treeList.Size = new System.Drawing.Size(194, 332);
            this.treeList.TabIndex = 1;
            this.treeList.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeList_CustomDrawNodeCell);
            this.treeList.CustomDrawNodeIndent += new DevExpress.XtraTreeList.CustomDrawNodeIndentEventHandler(this.treeList_CustomDrawNodeIndent);
            this.treeList.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_CellValueChanged);
            this.treeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
            this.treeList.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.treeList_EditorKeyDown);
            this.treeList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeList_KeyUp);
            this.treeList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseDoubleClick);
            this.treeList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseUp);
            // 
            // WorkstationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.DoubleBuffered = true;
            this.Name = "WorkstationView";
            this.Size = new System.Drawing.Size(194, 332);
            ((System.ComponentModel.ISupportInitialize)(this.menubarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
