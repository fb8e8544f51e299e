/*
 * Hosts the controller parameter settings window: a tree of parameter nodes on the left, a title
 * and button bar on top, and a main panel whose child pages are swapped as the focused tree node
 * changes. The view builds its presenter through an MVVMContext and hands data init, panel
 * display, child-page handling and save-permission checks to it through private events, while
 * public methods such as InitTreeList, AddPanel, ShowPanel and FocusNode fill and drive the view.
 * On each node change the page type decides which buttons show and which access rules the
 * ControlItemShowStrategy applies, and the save button's enabled state sets its colors and the
 * overlay button. Save, refresh and field-bus upload/download act on the visible child page in
 * panelMain. Static server-message and virtualization events are subscribed in the constructor and
 * removed again when the control is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System.Threading;
using DevExpress.Utils.MVVM;
using Newtonsoft.Json;
using System.Security;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ParameterSettingsView : XtraUserControl, IParameterSettingsView
    {
        #region 私有成员
        /// <summary>
        /// MVVM上下文
        /// </summary>
        private MVVMContext _mvvmContext;

        /// <summary>
        /// Presenter对象
        /// </summary>
        private ParameterSettingsViewPresenter _presenter;

        /// <summary>
        /// 当前选中节点的名称
        /// </summary>
        private string _curNodeName;
        
        /// <summary>
        /// 文档信息
        /// </summary>
        private DocumentInfo documentInfo;

        /// <summary>
        /// 服务器应答统一处理类
        /// </summary>
        private IMsgServerResp _msgServerResp = null;

        #region 解决控制项的简单显示逻辑
        /// <summary>
        /// 显示模式权限控制
        /// </summary>
        public ControlItemShowStrategy ControlItemShowStrategyObj { get; set; }
        #endregion

        #endregion

        #region 事件
        /// <summary>
        /// Raised by InitData with the controller as sender; its only handler is the presenter's
        /// OnDataInit, added in DoDataBind, so raising it before DoDataBind would reach nothing.
        /// </summary>
        private event EventHandler DataInitEvent = null;
        /// <summary>
        /// Raised from treeList_FocusedNodeChanged with a ParameterNodeData as sender, so the
        /// presenter can pick the page for the newly focused node.
        /// </summary>
        private event EventHandler ShowPanelEvent = null;
        /// <summary>
        /// 保存按钮不可用时取消保存事件
        /// </summary>
        private event EventHandler CheckSaveAccess = null;
        /// <summary>
        /// 处理选中节点改变时的子页面操作
        /// </summary>
        private event EventHandler DealChildPageEvent = null;
        #endregion

        #region 属性
        /// <summary>
        /// Set once in DoDataBind to the same object as _presenter, exposed through the general
        /// presenter interface.
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }
        /// <summary>
        /// Taken from DocumentInfo.Tag in the constructor; the refresh, save and field-bus handlers
        /// pass it on to their connection and authority checks.
        /// </summary>
        public Controller Controller { get; set; }
        /// <summary>
        /// Captured in the constructor on the thread that builds the view; Close and BringToTop
        /// post their work back to this context.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="param">文档信息</param>
        public ParameterSettingsView(DocumentInfo param)
        {
            // Read before InitializeComponent because the strategy created two lines below needs
            // both the controller and the designer-built buttonSave.
            Controller = (Controller)param.Tag;
            InitializeComponent();
            // Default strategy bound to buttonSave; GetPermission later adjusts it or replaces it
            // with a new instance for some page types.
            ControlItemShowStrategyObj = new ControlItemShowStrategy(buttonSave, Controller, ControlItemShowStrategy.Type.Enble);

            // 选择菜单指定不显示展开和折叠
            treeList.OptionsMenu.ShowExpandCollapseItems = false;

            // 简单防止卡顿问题
            this.Resize += ParentForm_Resize;
            // Starts with the grid validation flag cleared; while it is true,
            // treeList_FocusedNodeChanged ignores every node change, so a stale value would block
            // the first page switch.
            CommonHelper.IsGridViewValidateError = false;

            // The colors given to buttonRefresh here are not changed again anywhere below.
            SetSimpleButtonAppearance(buttonRefresh,
         Color.FromArgb(160, 183, 207),
         Color.FromArgb(96, 96, 96),
         Color.FromArgb(200, 213, 225),
         Color.FromArgb(96, 96, 96));
            // The enabled-state colors for buttonSave; ViewShowRefresh and
            // treeList_FocusedNodeChanged switch between this set and the disabled set used for
            // OverSaveBtn below.
            SetSimpleButtonAppearance(buttonSave,
                Color.FromArgb(45, 160, 75),
                Color.FromArgb(255, 255, 255),
                Color.FromArgb(48, 130, 70),
                Color.FromArgb(255, 255, 255));

            // OverSaveBtn always uses the disabled-looking set, since it is only visible while
            // buttonSave is disabled.
            SetSimpleButtonAppearance(OverSaveBtn,
                Color.FromArgb(242, 242, 242),
                Color.FromArgb(255, 255, 255),
                Color.FromArgb(48, 130, 70),
                Color.FromArgb(255, 255, 255));

            // Order matters: DoDataBind reads _mvvmContext, and InitData raises DataInitEvent,
            // which has no handler until DoDataBind has wired it to the presenter.
            InitMvvmContext();
            DoDataBind();

            // Runs the first data load; IsVirtualController reruns the same method later with the
            // stored documentInfo.
            InitData(param);
            documentInfo = param;

            // Must be read on the UI thread; a null context here would make the later Post calls
            // in Close and BringToTop throw into their catch blocks.
            SyncContext = SynchronizationContext.Current;

            // An empty name marks that no leaf page has been shown yet, which changes how folder
            // nodes are handled in treeList_FocusedNodeChanged.
            _curNodeName = "";

            // Registers the clean-up handlers now, so the static subscriptions made below are
            // removed when the control is disposed.
            DoAfterDisposed();

            // 控制器未获取参数范围，提示参数范围与真实范围有出入
            if (Controller != null && Controller.IsConnected() && !RobotController.FinWriteFlag)
            {
                // The message is only printed and logged when a connected controller has not yet
                // finished its parameter write; the view still opens normally.
                string trMsg = "参数范围还未获取到，数值可能不对，请稍后重新打开控制器参数设置页面或者重连控制器";
                Logger.PrintTranslatedMessage(trMsg);
                Logger.LogTranslatedMessage(trMsg);
            }
            // Static event: the handler keeps this view reachable from DralaRaLabBllCore until the
            // Disposed handler in DoAfterDisposed removes it.
            DralaRaLabBllCore.MsgServerRecvied += OnMsgServerRecvied;
            // Every server reply for this view goes through this object in OnMsgServerRecvied.
            _msgServerResp = new MsgServerRespForParameterSettingsView(this);
            // Also a static subscription, removed in the Disposed handler.
            RobotController.IsVirtualControllerDelegate += IsVirtualController;
        }

        /// <summary>
        /// 收到虚实拟化
        /// </summary>
        /// <param name="val"></param>
        private void IsVirtualController(bool val)
        {
            // Reruns the full initialization with the DocumentInfo saved in the constructor,
            // re-raising DataInitEvent so the presenter can rebuild for the new controller mode.
            InitData(documentInfo);
        }

        /// <summary>
        /// 当主子窗体发生变化时复位表格校验错误标志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParentForm_Resize(object sender, EventArgs e)
        {
            // Hooked to this control's own Resize; it clears the flag that would otherwise keep
            // treeList_FocusedNodeChanged from switching pages.
            CommonHelper.IsGridViewValidateError = false;
        }

        /// <summary>
        /// 收到主服务器应答
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMsgServerRecvied(object sender, EventArgs e)
        {
            // The sender carries the payload; it is passed as a string/object tuple, or as null
            // when the sender is of another type.
            _msgServerResp.DoResp(sender as System.Tuple<string, object>);
        }

        /// <summary>
        /// 树形框绘制边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList_Paint(object sender, PaintEventArgs e)
        {
            // The pen is disposed by the using block after each paint, so no GDI pen is kept
            // between paints.
            using (Pen pen = new Pen(Color.FromArgb(171, 171, 171), 1))
            {
                // Bounds is in the parent's coordinates, so X and Y are reset below to draw in the
                // control's own space.
                Rectangle bounds = (sender as Control).Bounds;
                // DrawRectangle with a 1-pixel pen covers Width+1 by Height+1 pixels; shrinking by
                // one keeps the right and bottom edges inside, e.g. a 175x609 tree draws from
                // (0,0) to (174,608).
                bounds.Width -= 1; bounds.Height -= 1;
                bounds.X = 0; bounds.Y = 0;
                e.Graphics.DrawRectangle(pen, bounds);
            }
        }

        /// <summary>
        /// 设置按钮属性
        /// </summary>
        /// <param name="button"></param>
        /// <param name="appearancebackcolor"></param>
        /// <param name="appearanceforecolor"></param>
        /// <param name="appearancepressedbackcolor"></param>
        /// <param name="appearancepressedforecolor"></param>
        private void SetSimpleButtonAppearance(SimpleButton button, Color appearancebackcolor, Color appearanceforecolor,
            Color appearancepressedbackcolor, Color appearancepressedforecolor)
        {
            // BackColor2 is set equal to BackColor so any gradient fill comes out as one flat
            // color.
            button.Appearance.BackColor = appearancebackcolor;
            button.Appearance.BackColor2 = appearancebackcolor;
            button.Appearance.ForeColor = appearanceforecolor;
            button.Appearance.Options.UseBackColor = true;
            // Only the background is forced for the normal state; the normal fore color is stored
            // but not applied, while the pressed state below applies both.
            button.Appearance.Options.UseForeColor = false;

            button.AppearancePressed.BackColor = appearancepressedbackcolor;
            button.AppearancePressed.BackColor2 = appearancepressedbackcolor;
            button.AppearancePressed.ForeColor = appearancepressedforecolor;
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseForeColor = true;

            // A flat border and no focus rectangle, so the button shows only the colors set above.
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
        }

        /// <summary>
        /// 初始化MVVMContext
        /// </summary>
        public void InitMvvmContext()
        {
            // The view passes itself as the ViewModel constructor argument; the presenter is
            // created when DoDataBind first asks for the view model.
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                // 设置ViewModel类型，执行ViewModel构造函数
                ViewModelType = typeof(ParameterSettingsViewPresenter),
            };
        }

        /// <summary>
        /// 数据绑定：视图事件交给表示器处理
        /// </summary>
        public void DoDataBind()
        {
            // GetViewModel builds the ParameterSettingsViewPresenter from the type and argument
            // set in InitMvvmContext, so InitMvvmContext must run first.
            _presenter = _mvvmContext.GetViewModel<ParameterSettingsViewPresenter>();
            Presenter = _presenter;
            DataInitEvent += _presenter.OnDataInit;
            ShowPanelEvent += _presenter.OnShowPanel;
            CheckSaveAccess += _presenter.OnCheckSaveAccess;
            DealChildPageEvent += _presenter.OnDealWithChildPage;
            // Load now has two handlers: the presenter's OnViewLoad here and
            // ParameterSettingsView_Load wired by the designer.
            Load += _presenter.OnViewLoad;
            // A second HandleDestroyed handler, the one that clears the tree data source, is added
            // later in DoAfterDisposed.
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        /// <summary>
        /// 根据选中项权限设置缺省的行显示模式
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType">0,其他;1,按钮刷新</param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Lets the strategy apply its current UserMode and flags to the bound control before
            // the enabled state is read below.
            ControlItemShowStrategyObj.RefreshShow(controller, false);
            // The strategy's control decides which of the two color sets buttonSave gets.
            if (ControlItemShowStrategyObj.Control.Enabled)
            {
                SetSimpleButtonAppearance(buttonSave,
                                              Color.FromArgb(45, 160, 75),
                                              Color.FromArgb(255, 255, 255),
                                              Color.FromArgb(48, 130, 70),
                                              Color.FromArgb(255, 255, 255));
            }
            else
            {
                SetSimpleButtonAppearance(buttonSave,
                                              Color.FromArgb(242, 242, 242),
                                              Color.FromArgb(255, 255, 255),
                                              Color.FromArgb(48, 130, 70),
                                              Color.FromArgb(255, 255, 255));
            }
        }

        /// <summary>
        /// 释放后
        /// </summary>
        public void DoAfterDisposed()
        {
            // Detaching the data source when the window handle goes away stops the tree list from
            // holding the presenter's node collection.
            HandleDestroyed += (object sender, EventArgs args) =>
            {
                if (treeList != null) treeList.DataSource = null;
            };
            // Runs once on dispose; it undoes the static subscriptions made at the end of the
            // constructor and releases the MVVM context.
            Disposed += (object sender, EventArgs args) =>
            {
                // 消息事件反注册
                DralaRaLabBllCore.MsgServerRecvied -= OnMsgServerRecvied;

                // 反注册虚实拟化事件
                RobotController.IsVirtualControllerDelegate -= IsVirtualController;

                // mvvm资源释放
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();

                // Dropping the reference makes any later read of CurNodeAccessMode after dispose
                // fail rather than use a stale strategy.
                if (ControlItemShowStrategyObj != null)
                    ControlItemShowStrategyObj = null;

                _mvvmContext = null;
            };
        }

        /// <summary>
        /// 文件关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Wired to the parent form's FormClosing in ParameterSettingsView_Load; it only logs
            // and never cancels the close.
            Logger.LogMessage(DTOTools.GTR("控制器参数设置页面关闭"));
        }

        /// <summary>
        /// 设置保存和刷新按钮的可见性
        /// </summary>
        /// <param name="isVisable"></param>
        public void SetButtonVisable(bool isVisable)
        {
            // Changes only refresh and save; VisibleButton sets these same two again on every node
            // change.
            buttonRefresh.Visible = isVisable;
            buttonSave.Visible = isVisable;
        }

        /// <summary>
        /// 设置保存按钮的显示文本
        /// </summary>
        /// <param name="sender"></param>
        public void SetButtonName(object sender)
        {
            // The sender must be a string; the same caption goes to the overlay button so both
            // read the same while swapping.
            buttonSave.Text = (string)sender;
            OverSaveBtn.Text = (string)sender;
        }

        /// <summary>
        /// 当前选中项类型
        /// </summary>
        public uint CurFocusedNode
        {
            // Reads the focused node's NodeType column as uint; it expects a node to be focused.
            get
            {
                TreeListNode node = treeList.FocusedNode;
                return (uint)node.GetValue("NodeType");
            }
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="param"></param>
        private void InitData(DocumentInfo param)
        {
            // Tag is read with a soft cast here, so a Tag that is not a Controller passes null as
            // the sender of DataInitEvent instead of throwing.
            Controller c = param.Tag as Controller;
            Name = param.Name;
            Text = param.Text;
            // EventTrigger raises DataInitEvent with the controller as sender; the presenter's
            // OnDataInit is the handler wired in DoDataBind.
            EventTrigger.TriggerEvent(DataInitEvent, c, EventArgs.Empty);
        }

        /// <summary>
        /// 初始化树形列表
        /// </summary>
        public void InitTreeList()
        {
            // The key, parent and node list all come from the presenter, which must have built
            // ParameterNodes before this call.
            this.treeList.KeyFieldName = this._presenter.KeyFieldName;
            this.treeList.ParentFieldName = this._presenter.ParentFieldName;
            this.treeList.DataSource = this._presenter.ParameterNodes;
            // Starts at 1, so column 0 stays the only visible column; the others, such as
            // NodeType, Name and Tag read in treeList_FocusedNodeChanged, remain readable but
            // hidden.
            for (int i = 1; i < treeList.Columns.Count; i++)
            {
                treeList.Columns[i].Visible = false;
            }
        }

        /// <summary>
        /// 显示面板
        /// </summary>
        /// <param name="tag"></param>
        public void ShowPanel(object tag)
        {
            // Every page is hidden first, so at most one page is visible afterwards.
            foreach (Control ctl in panelMain.Controls)
            {
                ctl.Visible = false;
            }

            // The match is by reference, so tag must be the very control instance that was passed
            // to AddPanel.
            foreach (Control ctl in panelMain.Controls)
            {
                if (ctl != tag)
                {
                    continue;
                }

                ctl.Visible = true;
                // The title shows the page control's Name, not the tree node caption.
                labelTitle.Text = ctl.Name;
                // Pages derived from ParamSetBaseView refit their grid columns each time they are
                // shown again.
                if (ctl as ParamSetBaseView is ParamSetBaseView viewBase)
                {
                    // 设置GridView自动合适宽度，主要重新刷新后调用，合理设置列柱状态
                    viewBase.GridViewBestFit();
                }
                // Returns at the first match; reaching the end means no page matched, all pages
                // stay hidden and the title is cleared.
                return;
            }

            // 未找到对应面板时清空标题
            labelTitle.Text = "";
        }

        /// <summary>
        /// 添加面板
        /// </summary>
        /// <param name="document"></param>
        public void AddPanel(object document)
        {
            // Anything that is not an XtraUserControl is ignored without a message.
            XtraUserControl view = document as XtraUserControl;
            if (view == null)
            {
                return;
            }

            // Each page fills panelMain, so pages overlap and ShowPanel switches them by
            // visibility alone.
            panelMain.Controls.Add(view);
            view.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 关闭当前界面
        /// </summary>
        public void Close()
        {
            // The catch covers only Post itself; the queued close runs later on the UI thread.
            try
            {
                // Post queues the call and returns at once, so Close can be called from a non-UI
                // thread.
                SyncContext.Post(state =>
                {
                    if (ParentForm != null)
                        ParentForm.Close();
                }, null);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 将选中项切换为目标节点
        /// </summary>
        public void FocusNode(uint tgtNodeType)
        {
            // Checks top-level nodes first, then searches each one's subtree in order, stopping at
            // the first node whose NodeType matches.
            foreach (TreeListNode node in treeList.Nodes)
            {
                // 一级菜单里面的
                if (((uint)node.GetValue("NodeType")).Equals(tgtNodeType))
                {
                    // Setting FocusedNode raises FocusedNodeChanged, which shows the page for the
                    // node.
                    treeList.FocusedNode = node;
                    return;
                }
                else
                {
                    // 递归查找指定节点
                    TreeListNode expectNode = FindNode(node, tgtNodeType);
                    // A null result means the type is not under this top-level node; the search
                    // moves on to the next one.
                    if (expectNode == null)
                    {
                        continue;
                    }

                    // 选中并且展示
                    node.Expand();
                    treeList.FocusedNode = expectNode;
                    return;
                }
            }
        }

        /// <summary>
        /// 递归查找指定节点
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="tgtNodeType"></param>
        /// <returns></returns>
        private TreeListNode FindNode(TreeListNode parentNode, uint tgtNodeType)
        {
            // A leaf ends this branch of the recursion.
            if (!parentNode.HasChildren)
            {
                return null;
            }

            // Depth-first, pre-order: each child is tested before its own children, so a match
            // nearer the front of the tree wins over a later sibling.
            foreach (TreeListNode node in parentNode.Nodes)
            {
                if (((uint)node.GetValue("NodeType")).Equals(tgtNodeType))
                {
                    return node;
                }

                // Recursion depth equals the tree depth below parentNode.
                TreeListNode expectNode = FindNode(node, tgtNodeType);
                if (expectNode == null)
                {
                    continue;
                }

                // Passes the match found deeper in the tree straight back up the recursion.
                return expectNode;
            }

            // Also the result when no descendant has the requested type.
            return null;
        }

        /// <summary>
        /// 将框体切换到最前端
        /// </summary>
        public void BringToTop()
        {
            try
            {
                // Like Close, the work is queued on the UI context captured in the constructor.
                SyncContext.Post(state =>
                {
                    if (ParentForm != null)
                        ParentForm.BringToFront();
                }, null);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 树形框禁止编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Cancelling every editor request keeps the tree read-only while it stays focusable
            // for navigation.
            e.Cancel = true;
        }

        /// <summary>
        /// 跳转新页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // grid选不过去页面不切换
            if (CommonHelper.IsGridViewValidateError)
                return;
            // A null node, e.g. while the data source is being replaced, leaves the current page
            // as it is.
            TreeListNode curFocusedNode = treeList.FocusedNode;
            if (curFocusedNode == null)
            {
                return;
            }

            // 获取选中节点类型
            uint nodeType = (uint)curFocusedNode.GetValue("NodeType");

            // 按照exploer中的基本习惯，当选中为目录时取其子菜单中的第一个菜单项
            if (_curNodeName == "")
            {
                // Type 0 marks a folder node. Only before the first page is shown does focusing a
                // folder move focus to its first child.
                if (nodeType == 0)
                {
                    if (!curFocusedNode.HasChildren)
                    {
                        return;
                    }

                    // Only the first child is checked; if it is itself a folder the jump stops and
                    // nothing is shown.
                    nodeType = (uint)curFocusedNode.Nodes.FirstNode.GetValue("NodeType");

                    if (nodeType == 0)
                    {
                        return;
                    }

                    // Setting FocusedNode raises this handler again for the child, which then
                    // takes the normal path and shows the page.
                    treeList.FocusedNode = curFocusedNode.Nodes.FirstNode;
                    return;
                }
            }
            else
            {
                // Once a page has been shown, focusing a folder keeps the current page and
                // buttons.
                if (nodeType == 0)
                {
                    return;
                }
            }

            // 获取该选中节点对应的页面
            object tag = treeList.FocusedNode.GetValue("Tag");
            // Tag becomes null when it is not an XtraUserControl; ShowPanel then matches no page
            // and clears the title.
            tag = tag as XtraUserControl;

            string nodeName = treeList.FocusedNode.GetValue("Name") as string;
            // From here on _curNodeName is set, so later folder selections take the else branch
            // above.
            _curNodeName = nodeName;

            // Visibility is set before permissions so the overlay button, driven by buttonSave's
            // VisibleChanged and EnabledChanged, ends up in its final state.
            VisibleButton((ParameterNodeType)nodeType);
            GetPermission((ParameterNodeType)nodeType);
            // Applies the permissions just chosen to buttonSave.
            ViewShowRefresh(Controller, 0);

            // Repeats the color choice against buttonSave.Enabled as it stands after the refresh.
            if (buttonSave.Enabled)
            {
                SetSimpleButtonAppearance(buttonSave,
                                          Color.FromArgb(45, 160, 75),
                                          Color.FromArgb(255, 255, 255),
                                          Color.FromArgb(48, 130, 70),
                                          Color.FromArgb(255, 255, 255));
            }
            else
            {
                SetSimpleButtonAppearance(buttonSave,
                                          Color.FromArgb(242, 242, 242),
                                          Color.FromArgb(255, 255, 255),
                                          Color.FromArgb(48, 130, 70),
                                          Color.FromArgb(255, 255, 255));
            }

            // The node data sent to the presenter: numeric page type, node caption and the page
            // control found above.
            ParameterNodeData curNode = new ParameterNodeData
            {
                ParameterType = nodeType,
                Caption = nodeName,
                Tag = tag
            };

            // The page is shown first, then the presenter gets the same node for child-page
            // handling.
            EventTrigger.TriggerEvent(ShowPanelEvent, curNode, EventArgs.Empty);
            EventTrigger.TriggerEvent(DealChildPageEvent, curNode, EventArgs.Empty);
        }
        #region 根据页面类型设置保存按钮，刷新按钮可见状态
        /// <summary>
        /// Chooses which of refresh, save, upload and download show for a page type; every call
        /// sets all four.
        /// </summary>
        private void VisibleButton(ParameterNodeType noteType)
        {
            switch (noteType)
            {
                // 普通记事本页面隐藏保存刷新按钮
                case ParameterNodeType.PROP_NOTEPAD:
                case ParameterNodeType.MODULE_NOTEPAD_FILE:
                case ParameterNodeType.PROG_IN_OUT_MAP:
                case ParameterNodeType.ToolCoordSettings:
                case ParameterNodeType.CTRL_EVENT_CFG:
                case ParameterNodeType.FieldBusNetWorkConfig:
                case ParameterNodeType.ETHERCAT_NOTEPAD_FILE:
                case ParameterNodeType.ETHERCAT_NetworkParam_Info:
                case ParameterNodeType.PROG_AI_FUNCTION:
                    // Pages in this group get neither refresh nor save.
                    buttonRefresh.Visible = false;
                    buttonSave.Visible = false;
                    break;
                // 工程设置页面特殊处理
                case ParameterNodeType.PrjConfig:
                case ParameterNodeType.RPointFileConfig:
                    // These pages can be reloaded but not saved from the bar.
                    buttonRefresh.Visible = true;
                    buttonSave.Visible = false;
                    break;
                // 其余页面不做特殊处理
                default:
                    buttonRefresh.Visible = true;
                    buttonSave.Visible = true;
                    break;
            }

            // 外设配置特殊处理
            if (noteType == ParameterNodeType.FieldBusNetWorkConfig)
            {
                // Only the download button is recolored; upload keeps its designer look.
                SetSimpleButtonAppearance(simpleBtnDownload,
                                          Color.FromArgb(45, 160, 75),
                                          Color.FromArgb(255, 255, 255),
                                          Color.FromArgb(48, 130, 70),
                                          Color.FromArgb(255, 255, 255));
                // Upload is hidden in the designer and only appears here, together with download,
                // for the field-bus network page.
                simpleBtnUpload.Visible = true;
                simpleBtnDownload.Visible = true;
            }
            else
            {
                // Every other page type hides both field-bus buttons again.
                simpleBtnUpload.Visible = false;
                simpleBtnDownload.Visible = false;
            }
        }

        #endregion
        #region 根据显示模式设置控件的操作权限
        /// <summary>
        /// 根据页面类型设置控件操作权限
        /// </summary>
        /// <param name="noteType"></param>
        private void GetPermission(ParameterNodeType noteType)
        {
            // Each listed page type sets the strategy's UserMode and flags; types not listed leave
            // the strategy exactly as the previous node left it.
            switch (noteType)
            {
                case ParameterNodeType.PROP_APPLICATION:
                case ParameterNodeType.PROP_START:
                case ParameterNodeType.CTRL_START:
                case ParameterNodeType.CTRL_SAFETY_CFG:
                case ParameterNodeType.BACKUP_RUNPARA:
                    // The same four settings as the next group, only the UserMode value differs
                    // from the USER_MANAGE group below.
                    ControlItemShowStrategyObj.UserMode = MelraLia.M_EUSER_MODE.USER_EDIT;
                    ControlItemShowStrategyObj.CtrlAuthority = true;
                    ControlItemShowStrategyObj.Debugging = false;
                    ControlItemShowStrategyObj.RepeatMode = false;

                    break;
                case ParameterNodeType.SYS_COORD:
                case ParameterNodeType.ToolSettings:
                case ParameterNodeType.WorkpieceSettings:
                case ParameterNodeType.TOOL_DATUM:
                case ParameterNodeType.TOOL_SERVO:
                case ParameterNodeType.TOOL_CAMERA:
                case ParameterNodeType.SYS_VARIABLE:
                case ParameterNodeType.MODULE_GENERAL:
                case ParameterNodeType.MechUnitConfig:
                case ParameterNodeType.MODULE_ACCESSOR:
                case ParameterNodeType.HMI_MATERIAL:
                case ParameterNodeType.HMI_VALVE:
                case ParameterNodeType.ETHERCAT_MasterStation_Info:
                    ControlItemShowStrategyObj.UserMode = MelraLia.M_EUSER_MODE.USER_EDIT;
                    ControlItemShowStrategyObj.CtrlAuthority = true;
                    ControlItemShowStrategyObj.Debugging = false;
                    ControlItemShowStrategyObj.RepeatMode = false;

                    break;
                case ParameterNodeType.PROP_BASICPARA:
                case ParameterNodeType.MotionParamSettings:
                case ParameterNodeType.PROP_DYNAMICS:
                case ParameterNodeType.PROP_COMM:
                case ParameterNodeType.PROP_BRAKE:
                case ParameterNodeType.PROP_USER:
                case ParameterNodeType.CTRL_SYSPARA:
                case ParameterNodeType.CTRL_PER:
                case ParameterNodeType.CTRL_CYCLE:
                case ParameterNodeType.CTRL_TRACE:
                case ParameterNodeType.CTRL_LOG:
                case ParameterNodeType.CTRL_MOTION:
                case ParameterNodeType.AxisLimitSettings:
                case ParameterNodeType.CTRL_IOARB:
                case ParameterNodeType.CTRL_OPT_STOP:
                case ParameterNodeType.CTRL_ADVANCED:
                case ParameterNodeType.CTRL_EVENT_CFG:
                case ParameterNodeType.SystemDiagnose:
                case ParameterNodeType.TeachParamSettings:
                case ParameterNodeType.CTRL_REMOTE:
                case ParameterNodeType.CrashDetection:
                case ParameterNodeType.SystemBackupAndUpdate:
                case ParameterNodeType.AxisParamSettings:
                case ParameterNodeType.AXIS_NETPARA:
                case ParameterNodeType.AXIS_MOTION:
                case ParameterNodeType.AXIS_FBPARA:
                case ParameterNodeType.AXIS_DYNAMICS:
                case ParameterNodeType.AXIS_COMPENSATION:
                case ParameterNodeType.AXIS_APP:
                case ParameterNodeType.AXIS_BRAKE:
                case ParameterNodeType.AXIS_SAFETY:
                case ParameterNodeType.AXIS_HOME:
                case ParameterNodeType.AXIS_ENCODER:
                case ParameterNodeType.ETHERCAT_EXTENED_MOTION_CFG:
                case ParameterNodeType.ETHERCAT_PanelParam:
                case ParameterNodeType.ETHERCAT_NetworkParam_Info:
                case ParameterNodeType.ETHERCAT_MotionFitter_Info:
                    // CTRL_EVENT_CFG and ETHERCAT_NetworkParam_Info are also in this group,
                    // although VisibleButton hides save and refresh for them.
                    ControlItemShowStrategyObj.UserMode = MelraLia.M_EUSER_MODE.USER_MANAGE;
                    ControlItemShowStrategyObj.CtrlAuthority = true;
                    ControlItemShowStrategyObj.Debugging = false;
                    ControlItemShowStrategyObj.RepeatMode = false;

                    break;
                case ParameterNodeType.ToolCoordSettings:
                    // A fresh strategy replaces the shared one, and later node changes keep
                    // adjusting this new instance until another replacement.
                    ControlItemShowStrategyObj = new ControlItemShowStrategy(buttonSave, Controller, ControlItemShowStrategy.Type.Enble);
                    break;
                case ParameterNodeType.CTRL_MARK:
                    // 始终可主动刷新
                    ControlItemShowStrategyObj = new ControlItemShowStrategy(buttonSave, Controller, ControlItemShowStrategy.Type.Enble);
                    // Only UserMode is set; the other flags keep their defaults from the new
                    // instance.
                    ControlItemShowStrategyObj.UserMode = MelraLia.M_EUSER_MODE.USER_MANAGE;
                    break;
                // f系列独有页面
                case ParameterNodeType.ETHERCAT_FILE_Info:
                case ParameterNodeType.ETHERCAT_DigitalIO_Info:
                case ParameterNodeType.ETHERCAT_ExtendedCoord_Info:
                case ParameterNodeType.ETHERCAT_ExtendedCoord_Info2:
                case ParameterNodeType.ETHERCAT_ExtendedCoord_TCP:
                case ParameterNodeType.ETHERCAT_ExtendedCoord_UCS:
                case ParameterNodeType.ETHERCAT_Prepro_AI:
                case ParameterNodeType.ETHERCAT_CoeParam_Info:
                    // A new instance with all four settings given explicitly, so these pages do
                    // not depend on what earlier nodes left behind.
                    ControlItemShowStrategyObj = new ControlItemShowStrategy(buttonSave, Controller, ControlItemShowStrategy.Type.Enble);
                    ControlItemShowStrategyObj.UserMode = MelraLia.M_EUSER_MODE.USER_EDIT;
                    ControlItemShowStrategyObj.CtrlAuthority = true;
                    ControlItemShowStrategyObj.Debugging = false;
                    ControlItemShowStrategyObj.RepeatMode = false;
                    break;
            }
        }

        #endregion
        /// <summary>
        /// 刷新按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Stops here unless the controller check passes.
            if (!Controller.ConfirmConnected(true, true))
                return;

            // Refresh goes to the first visible page that is an IParamSettingsChildView; hidden
            // pages are never refreshed.
            foreach (Control ctl in panelMain.Controls)
            {
                if (!(ctl is IParamSettingsChildView))
                {
                    continue;
                }

                if (!ctl.Visible)
                {
                    continue;
                }

                // A visible child view that is not a DataView still ends the loop, without a
                // refresh.
                if (ctl is DataView view)
                {
                    view.RefreshData();
                }

                return;
            }
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The connection is checked before OperationEnter, so a failed check needs no
            // OperationExit.
            if (!Controller.ConfirmConnected(true, true))
                return;

            // Everything below is bracketed by this OperationEnter: each path that gets past it
            // reaches exactly one OperationExit.
            if (!DralaRaLabBllCore.OperationEnter(100))
                return;

            // Saves only the first visible IParamSettingsChildView, passing the controller to it.
            foreach (Control ctl in panelMain.Controls)
            {
                if (!(ctl is IParamSettingsChildView))
                {
                    continue;
                }

                if (!ctl.Visible)
                {
                    continue;
                }

                if (ctl is DataView view)
                {
                    view.SaveData(Controller);
                }

                // Exit for the path where a visible child view was found, whether or not it was a
                // DataView.
                DralaRaLabBllCore.OperationExit();

                return;
            }

            // Exit for the path where no visible child view exists.
            DralaRaLabBllCore.OperationExit();
        }

        /// <summary>
        /// 当按钮变为不可用时显示保存不可用提示的按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSave_EnabledChanged(object sender, EventArgs e)
        {
            // Both the Enabled and the Visible change of buttonSave recompute the overlay, so it
            // always follows the current state.
            RefreshOverSaveBtn();
        }

        /// <summary>
        /// 当按钮变为可见态时显示保存不可用提示的按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSave_VisibleChanged(object sender, EventArgs e)
        {
            // Also covers VisibleButton and SetButtonVisable hiding buttonSave: the overlay hides
            // with it.
            RefreshOverSaveBtn();
        }

        /// <summary>
        /// 保存按钮可见且不可用时显示保存不可用提示的按钮
        /// </summary>
        private void RefreshOverSaveBtn()
        {
            // Shown only in the visible-and-disabled case; e.g. on a page where the strategy
            // disabled save, OverSaveBtn appears in the same spot in panelSave and its click
            // raises CheckSaveAccess.
            OverSaveBtn.Visible = buttonSave.Visible && !buttonSave.Enabled;
        }

        /// <summary>
        /// 窗体信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParameterSettingsView_Load(object sender, EventArgs e)
        {
            // ParentForm is only set once the control sits in a form, which is why this wiring
            // waits for Load instead of the constructor.
            this.ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
            // The form is placed on the screen where the mouse pointer is when the view loads.
            this.ParentForm.Location = GetPopupLocation(this.ParentForm.Width, this.ParentForm.Height);
        }

        /// <summary>
        /// 获取弹窗位置
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private Point GetPopupLocation(int width, int height)
        {
            // Uses the working area of the screen holding the pointer, so taskbars are excluded.
            Point cursorLocation = Control.MousePosition;
            Rectangle scnWorkArea = Screen.GetWorkingArea(cursorLocation);
            // Centered horizontally and 50 pixels below the top; e.g. working area X=0, Width=1920
            // and a form width of 800 give X=560, Y=50.
            return new Point
            {
                X = scnWorkArea.X + (scnWorkArea.Width - width) / 2,
                Y = scnWorkArea.Y + 50
            };
        }

        /// <summary>
        /// 点击OverSaveBtn触发检查保存权限事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OverSaveBtn_Click(object sender, EventArgs e)
        {
            // Invoked with null sender and args; the presenter's OnCheckSaveAccess is its handler,
            // wired in DoDataBind.
            CheckSaveAccess.Invoke(null, null);
        }

        /// <summary>
        /// 通过弹窗提示信息
        /// </summary>
        /// <param name="tipMsg"></param>
        public void PopupTipMessage(string tipMsg)
        {
            // Modal: returns only after the user closes the box.
            XtraMessageBox.Show(tipMsg, UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 当前选中节点的访问模式
        /// </summary>
        public MelraLia.M_EUSER_MODE CurNodeAccessMode
        {
            get
            {
                // Returns the UserMode last set by GetPermission, or the default of a strategy
                // that GetPermission just replaced.
                return ControlItemShowStrategyObj.UserMode;
            }
        }

        /// <summary>
        /// 下载按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleBtnDownload_Click(object sender, EventArgs e)
        {
            // Download requires authority, while upload below only requires a connection.
            if (!FieldBusHelper.HasAuthority(Controller, true)) return;

            Logger.LogTranslatedOperation("点击 控制器参数设置->外设配置->主站总线配置->下载");
            // The log entry is written even when OperationEnter then fails and nothing is
            // downloaded.
            if (!DralaRaLabBllCore.OperationEnter(100)) return;

            // A null view, i.e. no visible network page, still reaches OperationExit.
            NwCfgView view = getNwCfgView();
            if (view != null)
                view.Download();

            DralaRaLabBllCore.OperationExit();
        }

        /// <summary>
        /// 上传按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleBtnUpload_Click(object sender, EventArgs e)
        {
            // Only a connection is checked here, not authority.
            if (!FieldBusHelper.HasConnect(Controller)) return;

            Logger.LogTranslatedOperation("点击 控制器参数设置->外设配置->主站总线配置->上载");
            if (!DralaRaLabBllCore.OperationEnter(100)) return;

            NwCfgView view = getNwCfgView();
            // The two arguments are passed through to NwCfgView.Upload as given.
            if (view != null)
                view.Upload(true, false);

            DralaRaLabBllCore.OperationExit();
        }

        /// <summary>
        /// 获取显示区的NwCfgView
        /// </summary>
        /// <returns></returns>
        private NwCfgView getNwCfgView()
        {
            // Searches visible FieldBusNetWorkCfgView pages, then their PanelControl children, and
            // returns the first NwCfgView found inside, or null.
            NwCfgView view = null;
            foreach (Control ctl in panelMain.Controls)
            {
                if (!ctl.Visible) continue;

                if (!(ctl is FieldBusNetWorkCfgView)) continue;
                foreach (var x1 in ctl.Controls)
                {
                    // Only NwCfgView controls placed directly in a PanelControl are found; deeper
                    // nesting is not searched.
                    if (!(x1 is PanelControl)) continue;
                    foreach (var x2 in (x1 as PanelControl).Controls)
                    {
                        if (x2 is NwCfgView)
                        {
                            view = x2 as NwCfgView;
                            return view;
                        }
                    }
                }
            }
            return view;
        }

        /// <summary>
        /// 展开节点之前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
            // Runs for every expansion, including node.Expand() in FocusNode, so the password
            // check applies there too.
            TreeListNode node = e.Node;
            if (!node.HasChildren) return;

            // Only the first child's type is tested. A group is treated as the safety group when
            // its first child is SP_ParaOption, wherever the other children sit.
            uint nodeType = (uint)node.Nodes.FirstNode.GetValue("NodeType");
            // NodeType is stored as uint, while the enum value is compared after an int cast.
            if (nodeType != (int)ParameterNodeType.SP_ParaOption) return;

            // When the parameterless check returns 0 the group expands without a prompt.
            if (MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MCheckSafeParaPassword() == 0) return;
            // The dialog is disposed by the using block, whatever the result.
            using (var frm = new InputCheck())
            {
                frm.Caption = DTOTools.GTR("输入密码");
                frm.Info = DTOTools.GTR("请输入安全认证密码");
                frm.ErrText = DTOTools.GTR("密码错误, 请再次输入");
                frm.DelayTexts = new List<string>() { DTOTools.GTR("验证功能安全密码"), DTOTools.GTR("正在验证功能安全密码中, 请稍后") };
                frm.TextEditInit(edit =>
                {
                    // The mask and MaxLength both limit input to at most six digits.
                    edit.Properties.Mask.EditMask = "[0-9]{0,6}";
                    edit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    edit.Properties.MaxLength = 6;
                    edit.Properties.PasswordChar = '*';
                });
                frm.CheckRule = str =>
                {
                    // Text that does not parse as uint, including an empty box, returns -1 without
                    // asking the controller.
                    if (!uint.TryParse(str, out var val)) return -1;

                    // Otherwise the controller's result for the entered number is returned to the
                    // dialog unchanged.
                    int checkRes = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MCheckSafeParaPassword(ref val);
                    return checkRes;
                };
                var r = frm.ShowDialog();
                // Any result other than OK, such as closing the dialog, cancels the expansion.
                if (r != DialogResult.OK)
                    e.CanExpand = false;
            }
        }
    }
}
