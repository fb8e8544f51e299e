/*
 * Shows a controller's diagnostic status data as a DevExpress user control, with a parameter tree
 * on the left and a panel area on the right that the presenter fills with sub-views. The
 * constructor builds a ControllerStatusViewPresenter through an MVVMContext and links the view's
 * private events and the tree, button, Load and HandleDestroyed events to it. It then fills the
 * header fields and raises DataInitEvent. Focusing a tree node raises ShowTrackEvent or
 * ShowPanelEvent, and the presenter answers through AddPanel, ShowPanel, RefreshPanel and
 * ClearPanel. Close and BringToTop act on the hosting form by posting to the
 * SynchronizationContext captured during construction.
 */
#region using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.DTO.Core;

using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using DevExpress.XtraTreeList;
using Braneza.DralaRaLab.BLL.Log;
using SyvaTia.Business;
#endregion

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ControllerStatusView : DevExpress.XtraEditors.XtraUserControl, IControllerStatusView, IView
    {
        #region 申明

        /// <summary>
        /// Owned by this view: created in InitMvvmContext and disposed in the Disposed handler
        /// registered by DoAfterDisposed.
        /// </summary>
        private MVVMContext _mvvmContext;
        private ControllerStatusViewPresenter _presenter;
        /// <summary>
        /// Empty until a non-container node has been focused; while it is empty, focusing a
        /// VirtualContainer node moves focus to its first child.
        /// </summary>
        private string _curNodeName;

        public IPresenter<IView> Presenter { get; private set; }

        public Controller Controller { get; set; }

        public ControlItemShowStrategy ControlItemShowStrategyObj { get; set; }

        /// <summary>
        /// These private events are subscribed to presenter handlers in DoDataBind and raised only
        /// through EventTrigger.TriggerEvent.
        /// </summary>
        private event EventHandler DataInitEvent;

        private event EventHandler ShowPanelEvent;

        private event EventHandler ShowTrackEvent;

        /// <summary>
        /// Captured in InitData while the constructor runs; Close and BringToTop post their work
        /// through it.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }

        public ControllerStatusDirInfo ControllerStatusDirInfo { get; set; }

        public string CurrentSelectPath { get; set; }
        #endregion

        #region 控制器中心构造方法

        /// <summary>
        /// 构函数
        /// </summary>
        /// <param name="param">相关参数</param>
        public ControllerStatusView(DocumentInfo param)
        {
            // Both values are read before the other setup steps because DoDataBind passes
            // Controller to the presenter and InitControls reads ControllerStatusDirInfo; a Tag of
            // another type makes this direct cast throw.
            Controller = (Controller)param.Tag;
            ControllerStatusDirInfo = (ControllerStatusDirInfo)param.ControllerStatusInfo;
            InitializeComponent();
            // Order matters: the presenter must exist (DoDataBind) before InitControls assigns
            // _presenter.SystemDiagnoseCfg, and the events must be wired before InitData raises
            // DataInitEvent.
            InitMvvmContext();
            DoDataBind();
            InitControls();
            InitData(param);
            DoAfterDisposed();
        }

        private void treeList_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.FromArgb(171, 171, 171), 1f))
            {
                // Bounds is used only for its size, and X and Y are reset to 0 because painting
                // uses client coordinates. Width and height are reduced by 1 so the right and
                // bottom edges fall inside the surface; a 180 x 554 tree gets a 0,0,179,553
                // border.
                Rectangle Clip = (sender as Control).Bounds;
                Clip.Width -= 1;
                Clip.Height -= 1;
                Clip.X = 0;
                Clip.Y = 0;
                e.Graphics.DrawRectangle(p, Clip);
            }
        }
        #endregion

        public void InitMvvmContext()
        {
            // Passing this as the constructor parameter gives the presenter a reference back to
            // the view.
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ControllerStatusViewPresenter),
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<ControllerStatusViewPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;

            DataInitEvent += _presenter.OnDataInit;
            ShowPanelEvent += _presenter.OnShowPanel;
            ShowTrackEvent += _presenter.OnShowTrack;
            // InitializeComponent already subscribed ControllerStatusView_Load, so that handler
            // runs before the presenter's OnViewLoad.
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;

            // The tree and button handlers are attached here rather than in InitializeComponent.
            treeList.FocusedNodeChanged += treeList_FocusedNodeChanged;
            treeList.ShowingEditor += treeList_ShowingEditor;
            treeList.MouseDoubleClick += treeList_MouseDoubleClick;
            treeList.Paint += treeList_Paint;
            simpleButtonOpenDir.Click += simpleButtonOpenDir_Click;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            // Clearing DataSource when the handle is destroyed detaches the tree from the
            // presenter's ParameterNodes; the presenter's OnViewDestroyed, subscribed earlier,
            // runs first.
            this.HandleDestroyed += (sender, args) =>
            {
                if (treeList != null)
                    treeList.DataSource = null;
            };


            // The field is nulled after disposal so that any later access sees that the context is
            // gone.
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                {
                    _mvvmContext.Dispose();
                }
                _mvvmContext = null;
            };

        }

        /// <summary>
        ///  初始化控件设定
        /// </summary>
        public void InitControls()
        {
            // These texts overwrite the ones set in InitializeComponent; for labelControlTime a
            // different key is used here.
            labelControlDirPath.Text = UITools.GTR("诊断文件夹");

            simpleButtonOpenDir.Text = UITools.GTR("选择文件夹");
            labelControlTime.Text = UITools.GTR("状态数据时间");

            // Without directory info the path and time boxes stay empty and the presenter gets no
            // SystemDiagnoseCfg.
            if (ControllerStatusDirInfo != null)
            {
                this.textEditDirPath.Text = this.ControllerStatusDirInfo.DirPath;
                this.CurrentSelectPath = this.ControllerStatusDirInfo.DirPath;
                this.textEditFileTime.Text = this.ControllerStatusDirInfo.FileUpdateTime;
                // The as cast leaves SystemDiagnoseCfg null when the stored folder object is of
                // another type.
                this._presenter.SystemDiagnoseCfg = this.ControllerStatusDirInfo.SystemDiagnoseFileFolder as SystemDiagnoseFileFolder;
                // SysVersion is a static value shared through ControllerStatusVars, so a later
                // view overwrites it.
                ControllerStatusVars.SysVersion = _presenter.GetSysVersion();
            }
        }

       
        /// <summary>
        /// 初始化数据绑定
        /// </summary>
        /// <param name="param">相关参数</param>
        private void InitData(DocumentInfo param)
        {
            // The as cast gives null instead of throwing; this controller is sent as the sender of
            // DataInitEvent.
            var controller = param.Tag as Controller;

            this.Name = param.Name;
            this.Text = param.Text;


            // If no synchronization context is current here, SyncContext is null and the Post
            // calls in Close and BringToTop throw; their catch blocks log the exception.
            SyncContext = SynchronizationContext.Current;
            // Resetting the name re-enables the redirect from container nodes to their first child
            // for the first selection.
            _curNodeName = string.Empty;
            EventTrigger.TriggerEvent(DataInitEvent, controller, EventArgs.Empty);
        }

        /// <summary>
        /// 初始化参数界面列表
        /// </summary>
        public void InitTreeList()
        {
            // The key and parent field names let the tree build its hierarchy from the presenter's
            // flat ParameterNodes list.
            treeList.KeyFieldName = _presenter.KeyFieldName;
            treeList.ParentFieldName = _presenter.ParentFieldName;
            treeList.DataSource = _presenter.ParameterNodes;

            // The loop starts at 1, so only the first column stays visible; with 4 columns,
            // columns 1 to 3 are hidden.
            for (int i = 1; i < treeList.Columns.Count; i++)
            {
                treeList.Columns[i].Visible = false;
            }

        }

        private void simpleButtonOpenDir_Click(object sender, EventArgs e)
        {
            // The presenter's OpenDir is invoked with a null sender and null args.
            EventTrigger.TriggerEvent(new EventHandler(_presenter.OpenDir), null, null);
        }

        private void treeList_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Every edit attempt is cancelled, so the tree is read-only.
            e.Cancel = true;
        }

        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {

            var treeListNode = this.treeList.FocusedNode;
            if (treeListNode == null)
            {
                return;
            }

            // The unboxing cast needs the NodeType value to be a boxed uint; any other type throws
            // InvalidCastException.
            var nodeType = (uint)treeListNode.GetValue("NodeType");
            if (string.IsNullOrWhiteSpace(_curNodeName))
            {
                // 控制器中心已禁用父节点
                if (nodeType == (uint)ParameterNodeType.VirtualContainer)
                {
                    if (!treeListNode.HasChildren)
                    {
                        return;
                    }

                    // Only the first child is checked; if it is also a container, nothing is
                    // shown.
                    nodeType = (uint)treeListNode.Nodes.FirstNode.GetValue("NodeType");
                    if (nodeType == (uint)ParameterNodeType.VirtualContainer)
                    {
                        return;
                    }

                    // Setting FocusedNode raises this handler again for the child. On that pass
                    // _curNodeName is still empty, but the node is not a container, so processing
                    // continues to the panel or track branch.
                    this.treeList.FocusedNode = treeListNode.Nodes.FirstNode;
                    return;
                }
            }

            // After the first selection, focusing a container does nothing, and the panel shown
            // before stays visible.
            if (nodeType == (uint)ParameterNodeType.VirtualContainer)
            {
                return;
            }

            var nodeName = (this.treeList.FocusedNode.GetValue("Name")) as string;
            // From here on the first-selection redirect is off, unless Name was null or blank, in
            // which case it stays on.
            _curNodeName = nodeName;
            if (nodeType == (uint)ParameterNodeType.DSPTrack)
            {
                EventTrigger.TriggerEvent(ShowTrackEvent, sender, e);
            }
            else
            {
                // Tag becomes null when it is not an XtraUserControl, and ParameterNodeData then
                // carries a null Tag.
                var item = this.treeList.FocusedNode.GetValue("Tag");
                item = item as XtraUserControl;

                // The node data travels as the event's sender, not in the EventArgs.
                EventTrigger.TriggerEvent(ShowPanelEvent, new ParameterNodeData
                {
                    ParameterType = nodeType,
                    Caption = nodeName,
                    Tag = item
                }, EventArgs.Empty);
            }
        }

        public void Retrigger()
        {
            var treeListNode = this.treeList.FocusedNode;
            // Re-runs the focus logic for the current node with null args; a null focused node
            // returns at once, and a DSPTrack node raises ShowTrackEvent with null args.
            treeList_FocusedNodeChanged(treeListNode, null);
        }

        private void treeList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeListHitInfo treelistHitInfo = this.treeList.CalcHitInfo(e.Location);
            // Only double-clicks on a cell count. This reopens a track even when its node is
            // already focused, because FocusedNodeChanged does not fire for the same node.
            if (treelistHitInfo.Node != null && treelistHitInfo.HitInfoType == HitInfoType.Cell)
            {
                var node = treelistHitInfo.Node;
                uint nodeType = (uint)node.GetValue("NodeType");

                if (nodeType == (uint)ParameterNodeType.DSPTrack)
                {
                    EventTrigger.TriggerEvent(ShowTrackEvent, sender, e);
                    return;
                }
            }
        }

        /// <summary>
        /// 设置UI初始化位置
        /// </summary>
        private void ControllerStatusView_Load(object sender, EventArgs e)
        {
            this.ParentForm.Location = GetPopupLocation(this.ParentForm.Width, this.ParentForm.Height);
            // The presenter's CloseEvent runs when the hosting form starts closing.
            this.ParentForm.FormClosing += _presenter.CloseEvent;
        }

        /// <summary>
        ///  设置UI初始化位置
        /// </summary>
        /// <param name="width">设置宽度</param>
        /// <param name="height">设置高度</param>
        private Point GetPopupLocation(int width, int height)
        {
            // 获取鼠标的坐标
            Point cousorPoint = MousePosition;
            // 获取显示器屏幕大小
            Rectangle rect = Screen.GetWorkingArea(cousorPoint);

            // Centres the form horizontally in the working area of the screen under the cursor and
            // places it 50 px below the top. For a working area at X=0 with width 1920 and a form
            // width of 920, the result is X=500 and Y=50.
            return new Point
            {
                X = rect.X + (rect.Width - width) / 2,
                Y = rect.Y + 50
            };
        }

        #region 接口实现

        /// <summary>
        /// 显示用户界面
        /// </summary>
        /// <param name="tag">用户界面的标识</param>
        public void ShowPanel(object tag)
        {
            // All panels are hidden first and then the one matching by reference is shown; a tag
            // that matches no child leaves all of them hidden.
            foreach (Control control in this.panelMain.Controls)
            {
                control.Visible = false;
            }
            foreach (Control control in this.panelMain.Controls)
            {
                if (control == tag)
                {
                    control.Visible = true;
                    ParamSetBaseView view = control as ParamSetBaseView;
                    if (view != null)
                    {
                        view.GridViewBestFit();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 添加用户界面
        /// </summary>
        /// <param name="document">用户界面</param>
        public void AddPanel(object document)
        {
            XtraUserControl userControl = document as XtraUserControl;

            if (userControl == null)
            {
                return;
            }

            // Adding the same instance again is ignored. Every panel fills panelMain, so only the
            // visibility set by ShowPanel decides which one is seen.
            if (panelMain.Controls.Contains(userControl))
            {
                return;
            }
            userControl.Dock = DockStyle.Fill;
            this.panelMain.Controls.Add(userControl);
            
        }

        /// <summary>
        /// 刷新用户界面
        /// </summary>
        /// <param name="tag">用户界面</param>
        /// <param name="info">数据参数</param>
        public void RefreshPanel(object tag, object info)
        {
            foreach (Control control in this.panelMain.Controls)
            {
                if (control == tag)
                {
                    // Only a panel that implements IComSystemDiagnoseView is refreshed; other
                    // matches are left as they are.
                    IComSystemDiagnoseView view = control as IComSystemDiagnoseView;
                    if (view != null)
                    {
                        view.RefreshControls(info);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 隐藏指定的用户界面
        /// </summary>
        public void ClearPanel(object tag)
        {
            foreach (Control control in this.panelMain.Controls)
            {
                if (control == tag)
                {
                    // The loop breaks right after Remove, so enumeration never continues over the
                    // changed collection. Removing the panel before disposing it keeps a disposed
                    // control out of panelMain.
                    this.panelMain.Controls.Remove(control);
                    control.Visible = false;
                    control.Dispose();
                    break;
                }
            }
        }

        /// <summary>
        /// 关闭视图
        /// </summary>
        public void Close()
        {
            try
            {
                // Post queues the close on the captured context and returns at once. It closes the
                // hosting form, not only this control.
                SyncContext.Post((object state) =>
                {
                    // 开发人员注意
                    // 此处注意view和parentForm的区别
                    if (this.ParentForm != null)
                        this.ParentForm.Close();
                }, null);
            }
            catch (Exception ex)
            {
                // Only failures of the Post call are caught here; exceptions inside the posted
                // lambda are raised later on the UI thread.
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 指定聚焦
        /// </summary>
        public void FocusNode(uint tgtNodeType)
        {
            // Root nodes are checked in order; a matching root gets focus directly, otherwise
            // FindNode searches its subtree. Only that root is expanded before the found node is
            // focused.
            foreach (TreeListNode node in treeList.Nodes)
            {
                if (((uint)node.GetValue("NodeType")).Equals(tgtNodeType))
                {
                    this.treeList.FocusedNode = node;
                    return;
                }
                var targetNode = this.FindNode(node, tgtNodeType);
                if (targetNode == null)
                {
                    continue;
                }

                node.Expand();
                this.treeList.FocusedNode = targetNode;
                return;
            }
        }

        /// <summary>
        /// 查找诊断目录下指定的节点
        /// </summary>
        private TreeListNode FindNode(TreeListNode parentNode, uint tgtNodeType)
        {
            // A depth-first pre-order search that returns the first node with the wanted type, or
            // null when none is found.
            if (!parentNode.HasChildren)
            {
                return null;
            }

            foreach(TreeListNode node in parentNode.Nodes)
            {
                if (((uint)node.GetValue("NodeType")).Equals(tgtNodeType))
                {
                    return node;
                }
                var targetNode = this.FindNode(node, tgtNodeType);
                if (targetNode == null)
                {
                    continue;
                }
                return targetNode;
            }

            return null;
        }

        /// <summary>
        /// 界面置顶
        /// </summary>
        public void BringToTop()
        {
            try
            {
                // Same posting pattern as Close, but it brings the hosting form to the front.
                SyncContext.Post((object state) =>
                {
                    // 开发人员注意
                    // 此处注意view和parentForm的区别
                    if (this.ParentForm != null)
                        this.ParentForm.BringToFront();
                }, null);
            }
            catch (Exception ex)
            {
                // 记录日志
                Logger.LogException(ex);
            }
        }


        /// <summary>
        /// 弹出提示窗
        /// </summary>
        /// <param name="tipMsg">提示内容</param>
        public void PopupTipMessage(string tipMsg)
        {
            // A modal box that blocks the caller until OK is pressed.
            XtraMessageBox.Show(tipMsg, UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public MelraLia.M_EUSER_MODE CurNodeAccessMode
        {
            // Relies on the caller assigning ControlItemShowStrategyObj beforehand, because this
            // class never sets it.
            get { return ControlItemShowStrategyObj.UserMode; }
        }

        /// <summary>
        /// The explicit IView.Name forwards to Control.Name, which InitData sets from param.Name.
        /// </summary>
        string IView.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }
        #endregion

        #region 组件设计器生成的代码

        private InoTextEdit textEditFileTime;
        private InoLabelControl labelControlTime;
        private InoSimpleButton simpleButtonOpenDir;
        private InoLabelControl labelControlDirPath;
        private InoTextEdit textEditDirPath;
        private System.Windows.Forms.Panel panelBelow;
        private InoTreeList treeList;
        private DevExpress.XtraEditors.SplitterControl splitterControl;
        private System.Windows.Forms.Panel panelMain;
        private InoTableLayoutPanel evbevioTableLayoutPanel1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only the base disposal does
            // work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 0 of the table holds the path label, path box, folder button, time label and time
        /// box; row 1 is panelBelow, spanning six columns. WinForms docks children in reverse order
        /// of adding, so treeList docks left first at 180 px, then the splitter, and panelMain
        /// fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEditDirPath = new InoTextEdit();
            this.textEditFileTime = new InoTextEdit();
            this.labelControlTime = new InoLabelControl();
            this.simpleButtonOpenDir = new InoSimpleButton();
            this.labelControlDirPath = new InoLabelControl();
            this.panelBelow = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.splitterControl = new DevExpress.XtraEditors.SplitterControl();
            this.treeList = new InoTreeList();
            this.evbevioTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDirPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFileTime.Properties)).BeginInit();
            this.panelBelow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textEditDirPath
            // 
            this.textEditDirPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEditDirPath.Location = new System.Drawing.Point(75, 7);
            this.textEditDirPath.Margin = new System.Windows.Forms.Padding(5);
            this.textEditDirPath.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEditDirPath.Name = "textEditDirPath";
            this.textEditDirPath.Properties.ReadOnly = true;
            this.textEditDirPath.Size = new System.Drawing.Size(286, 20);
            this.textEditDirPath.TabIndex = 6;
            // 
            // textEditFileTime
            // 
            this.textEditFileTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEditFileTime.Location = new System.Drawing.Point(553, 7);
            this.textEditFileTime.Margin = new System.Windows.Forms.Padding(5);
            this.textEditFileTime.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEditFileTime.Name = "textEditFileTime";
            this.textEditFileTime.Properties.ReadOnly = true;
            this.textEditFileTime.Size = new System.Drawing.Size(193, 20);
            this.textEditFileTime.TabIndex = 4;
            // 
            // labelControlTime
            // 
            this.labelControlTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControlTime.Location = new System.Drawing.Point(466, 10);
            this.labelControlTime.Margin = new System.Windows.Forms.Padding(5);
            this.labelControlTime.Name = "labelControlTime";
            this.labelControlTime.Size = new System.Drawing.Size(77, 14);
            this.labelControlTime.TabIndex = 3;
            this.labelControlTime.Text = UITools.GTR("状态数据/时间");
            // 
            // simpleButtonOpenDir
            // 
            this.simpleButtonOpenDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.simpleButtonOpenDir.AutoSize = true;
            this.simpleButtonOpenDir.Location = new System.Drawing.Point(371, 5);
            this.simpleButtonOpenDir.Margin = new System.Windows.Forms.Padding(5);
            this.simpleButtonOpenDir.MinimumSize = new System.Drawing.Size(80, 25);
            this.simpleButtonOpenDir.Name = "simpleButtonOpenDir";
            this.simpleButtonOpenDir.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.simpleButtonOpenDir.Size = new System.Drawing.Size(85, 25);
            this.simpleButtonOpenDir.TabIndex = 2;
            this.simpleButtonOpenDir.Text = UITools.GTR("选择文件夹");
            // 
            // labelControlDirPath
            // 
            this.labelControlDirPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControlDirPath.Location = new System.Drawing.Point(5, 10);
            this.labelControlDirPath.Margin = new System.Windows.Forms.Padding(5);
            this.labelControlDirPath.Name = "labelControlDirPath";
            this.labelControlDirPath.Size = new System.Drawing.Size(60, 14);
            this.labelControlDirPath.TabIndex = 0;
            this.labelControlDirPath.Text = UITools.GTR("诊断文件夹");
            // 
            // panelBelow
            // 
            this.evbevioTableLayoutPanel1.SetColumnSpan(this.panelBelow, 6);
            this.panelBelow.Controls.Add(this.panelMain);
            this.panelBelow.Controls.Add(this.splitterControl);
            this.panelBelow.Controls.Add(this.treeList);
            this.panelBelow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBelow.Location = new System.Drawing.Point(3, 38);
            this.panelBelow.Name = "panelBelow";
            this.panelBelow.Size = new System.Drawing.Size(894, 554);
            this.panelBelow.TabIndex = 5;
            // 
            // panelMain
            // 
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(192, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(702, 554);
            this.panelMain.TabIndex = 5;
            // 
            // splitterControl
            // 
            this.splitterControl.Location = new System.Drawing.Point(180, 0);
            this.splitterControl.Name = "splitterControl";
            this.splitterControl.Size = new System.Drawing.Size(12, 554);
            this.splitterControl.TabIndex = 4;
            this.splitterControl.TabStop = false;
            // 
            // treeList
            // 
            this.treeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(0, 140, 207);
            this.treeList.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.FromArgb(0, 140, 207);
            this.treeList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
            this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeList.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Margin = new System.Windows.Forms.Padding(0);
            this.treeList.Name = "treeList";
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsMenu.EnableNodeMenu = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList.OptionsView.AutoWidth = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.treeList.Size = new System.Drawing.Size(180, 554);
            this.treeList.TabIndex = 1;
            // 
            // evbevioTableLayoutPanel1
            // 
            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel1.ColumnCount = 6;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.evbevioTableLayoutPanel1.Controls.Add(this.panelBelow, 0, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.textEditFileTime, 4, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.textEditDirPath, 1, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelControlTime, 3, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.simpleButtonOpenDir, 2, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelControlDirPath, 0, 0);
            this.evbevioTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.evbevioTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.RowCount = 2;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(900, 595);
            this.evbevioTableLayoutPanel1.TabIndex = 6;
            // 
            // ControllerStatusView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.evbevioTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ControllerStatusView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(910, 605);
            this.Load += new System.EventHandler(this.ControllerStatusView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEditDirPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFileTime.Properties)).EndInit();
            this.panelBelow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

}
