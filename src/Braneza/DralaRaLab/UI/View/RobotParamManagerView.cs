/*
 * A DevExpress user control that shows one robot model's parameter tree on the left, a basic-info
 * panel across the top and a swappable detail panel below it. The constructor has a fixed order:
 * it builds the controls, creates the MVVM context and its RobotParamManagerViewPresenter,
 * subscribes the presenter to two private events, then reads the DocumentInfo and raises the
 * data-init event. Focusing a tree node updates GlobalRobotLibData.CurrentRobotParam, raises the
 * show-panel event and refreshes the basic-info panel. For library data (not controller data), a
 * right-click opens a context menu whose items depend on the node type. Clicked items are
 * dispatched by caption: most open floating documents, one migrates a leaf parameter into another
 * version folder for every robot name, and one imports vibration-suppression values from Excel
 * files.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 机型参数UI界面
    /// </summary>
    public partial class RobotParamManagerView : DevExpress.XtraEditors.XtraUserControl, IRobotParamManagerView
    {
        /// <summary>
        /// Created in InitMvvmContext, read once in DoDataBind, and disposed and set to null by the
        /// Disposed handler that DoAfterDisposed attaches.
        /// </summary>
        private MVVMContext _mvvmContext;

        /// <summary>
        /// Set in InitData to true when the model carries RobotParamNodes. When true, the label
        /// reads as a controller model and treeList_MouseUp returns before any context menu is
        /// shown.
        /// </summary>
        private bool isDataFromController = false;

        /// <summary>
        /// Written on every mouse-up over the tree, not only on right-clicks.
        /// barManagerRobotParam_ItemClick reads it so that the import item only runs when the
        /// clicked node carries the vibration-suppression name.
        /// </summary>
        private string _currentNodeName;

        #region ===================属性===================
        /// <summary>
        /// Controller
        /// </summary>
        public Braneza.DralaRaLab.BLL.ControllerManager.Controller Controller { get; set; }

        /// <summary>
        /// ControlItemShowStrategy
        /// </summary>
        public ControlItemShowStrategy ControlItemShowStrategyObj { get; set; }

        #endregion

        #region ===================变量===================

        /// <summary>
        /// ViewPresenter
        /// </summary>
        public RobotParamManagerViewPresenter ViewPresenter;

        #region ===================事件===================
        /// <summary>
        /// 数据列表刷新事件
        /// </summary>
        private event EventHandler DataInitEvent;

        /// <summary>
        /// Raised from treeList_FocusedNodeChanged with a ParameterNodeData built from the focused
        /// row. DoDataBind subscribes the presenter's OnShowPanel to it.
        /// </summary>
        private event EventHandler ShowPanelEvent;

        #endregion

        #endregion

        #region ===================构造函数===================

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="param">文档名称</param>
        public RobotParamManagerView(DocumentInfo param)
        {
            // Must run first, because every later step uses treeList, panelBasicInfo or
            // labelMachineName.
            InitializeComponent();
            treeList.OptionsMenu.ShowExpandCollapseItems = false;
            treeList.Paint += treeList_Paint;
            // The order matters. DoDataBind reads _mvvmContext, so InitMvvmContext must come
            // before it. InitData raises DataInitEvent, which reaches no handler unless DoDataBind
            // has already subscribed the presenter.
            InitMvvmContext();
            DoDataBind();
            InitData(param);
            DoAfterDisposed();
        }
        #endregion

        #region ===================初始化===================

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RobotParamManagerView_Load(object sender, EventArgs e)
        {
            // Registers this control with UIHelper once it is loaded, not at construction.
            UIHelper.AddForm(this);
        }

        /// <summary>
        /// 绘制控件边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel gray frame around the tree. Bounds are in parent coordinates, so X
            // and Y are reset to 0 for the tree's own Graphics. Width and Height are reduced by
            // one because DrawRectangle covers width+1 pixels. For example, 210x762 becomes
            // (0,0,209,761), which ends exactly on the last pixel column and row.
            using (Pen p = new Pen(Color.FromArgb(171, 171, 171), 1))
            {
                Rectangle r = (sender as Control).Bounds;
                r.Width--;
                r.Height--;
                r.X = 0;
                r.Y = 0;
                e.Graphics.DrawRectangle(p, r);
            }
        }


        /// <summary>
        /// 初始化MVVM上下文
        /// </summary>
        public void InitMvvmContext()
        {
            // ViewModelConstructorParameter hands this view to the RobotParamManagerViewPresenter
            // constructor, so the presenter can call back into the IRobotParamManagerView members
            // below.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(RobotParamManagerViewPresenter)
            };
        }

        /// <summary>
        /// 执行数据绑定
        /// </summary>
        public void DoDataBind()
        {
            // Obtains the presenter from the context and subscribes it to both private events. The
            // events have no other subscribers here, so raising them before this line would reach
            // no handler.
            ViewPresenter = _mvvmContext.GetViewModel<RobotParamManagerViewPresenter>();
            DataInitEvent += ViewPresenter.OnDataInit;
            ShowPanelEvent += ViewPresenter.OnShowPanel;
        }


        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="param"></param>
        private void InitData(DocumentInfo param)
        {
            try
            {
                // The document's Tag must be a RobotParamModel. Otherwise a message is shown and
                // construction continues with Controller unset, no basic-info control and no
                // data-init event.
                var model = param.Tag as RobotParamModel;
                if (model == null)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("页面传递的参数有误！"), MessageBoxIcon.Information);
                    return;
                }
                Controller = model.Controller as Controller;
                // The data counts as controller data whenever the model carries RobotParamNodes,
                // even an empty list. Only a null value marks library data.
                isDataFromController = model.RobotParamNodes != null;
                Name = param.Name;
                Text = param.Text;
                // The library caption contains a "{0}" placeholder, which is replaced with the
                // document name. The controller caption has the name appended instead.
                labelMachineName.Text = isDataFromController ? UITools.GTR("当前控制器机型：") + param.Name : UITools.GTR("当前机型库机型：{0}").Replace("{0}",param.Name);
                // menuCopyBatchToOtherVer_Click compares each robot name against this value to
                // decide which robot uses the in-memory focused node.
                GlobalRobotLibData.CurrentRobotName = param.Name;

                // ReSetBasicInfo reads panelBasicInfo.Controls[0], so the info control has to be
                // added here before any node can be focused.
                panelBasicInfo.Controls.Add(new RobotParamBasicInfo());
                // Raised last, so that the presenter's OnDataInit already sees Controller, Name,
                // Text and the global robot name set. The model is passed as the sender argument.
                EventTrigger.TriggerEvent(DataInitEvent, model, EventArgs.Empty);
            }
            catch (System.Exception ex)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("数据初始化异常！"), MessageBoxIcon.Information);
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 绑定Disposed方法
        /// </summary>
        public void DoAfterDisposed()
        {
            // The MVVM context is disposed when the control is disposed, not when it is closed.
            // The null-conditional guards against running twice.
            Disposed += (object sender, EventArgs args) =>
            {
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion

        #region ===================接口方法===================

        /// <summary>
        /// Presenter
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }

        /// <summary>
        /// 界面描述
        /// </summary>
        public string DescripTion { get; set; }

        /// <summary>
        ///列表展开参数
        /// </summary>
        public void ExpandAllGroupsInGridView()
        { }

        /// <summary>
        /// 初始化菜单树
        /// </summary>
        public void InitTreeList()
        {
            // KeyFieldName and ParentFieldName from the presenter build the hierarchy from the
            // flat ParameterNodes list. The loop starts at 1, so only column 0 stays visible and
            // the tree shows a single name column.
            treeList.KeyFieldName = ViewPresenter.KeyFieldName;
            treeList.ParentFieldName = ViewPresenter.ParentFieldName;
            treeList.DataSource = ViewPresenter.ParameterNodes;
            for (int i = 1; i < treeList.Columns.Count; i++)
            {
                treeList.Columns[i].Visible = false;
            }
        }

        public void UpdateTreeList()
        {
            // Returns when the tree has already been disposed, for example when the presenter
            // refreshes after the view is gone.
            if (treeList.IsDisposed)
                return;
            // Rebinds only KeyFieldName and DataSource. ParentFieldName keeps the value set in
            // InitTreeList, so InitTreeList must have run first. Afterwards the tree is expanded
            // to level 0.
            treeList.KeyFieldName = ViewPresenter.KeyFieldName;
            treeList.DataSource = ViewPresenter.ParameterNodes;
            for (int i = 1; i < treeList.Columns.Count; i++)
            {
                treeList.Columns[i].Visible = false;
            }
            treeList.ExpandToLevel(0);
        }

        /// <summary>
        /// 设置选择择节点
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        public void SetNodeSelected(string columnName, object value)
        {
            // Looks up the node whose columnName field equals value. Changing FocusedNode raises
            // FocusedNodeChanged, which updates the current parameter, the detail panel and the
            // basic info.
            treeList.FocusedNode = treeList.FindNodeByFieldValue(columnName, value);
        }

        /// <summary>
        /// 增加面板
        /// </summary>
        /// <param name="document"></param>
        public void AddPanel(object document)
        {
            // Only an XtraUserControl is accepted; anything else is ignored. The accepted view
            // replaces every existing child, so panelMain holds at most one view added this way.
            if (!(document is XtraUserControl))
                return;
            var view = document as XtraUserControl;
            view.Dock = DockStyle.Fill;
            panelMain.Controls.Clear();
            panelMain.Controls.Add(view);

        }

        /// <summary>
        /// 显示面板
        /// </summary>
        public void ShowPanel(object tag)
        {
            // First hides every child, then shows the one child that is reference-equal to tag,
            // fits its grid if it is a ParamSetBaseView, and stops. If tag is not a child, all
            // children stay hidden.
            foreach (Control root in panelMain.Controls)
            {
                root.Visible = false;
            }
            foreach (Control c in panelMain.Controls)
            {
                if (c != tag)
                    continue;
                c.Visible = true;
                var paramSetBaseView = c as ParamSetBaseView;
                if (paramSetBaseView != null)
                {
                    paramSetBaseView.GridViewBestFit();
                }
                return;
            }
        }


        /// <summary>
        /// 关闭
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// 聚焦节点
        /// </summary>
        public void FocusNode(uint nodeType)
        {

        }
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }
        #endregion

        /// <summary>
        /// Runs whenever the tree focus moves, including moves caused by SetNodeSelected and focus
        /// being cleared. A null focus is ignored.
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            TreeListNode focusNode = treeList.FocusedNode;
            if (focusNode == null)
                return;
            // The NodeType cell must hold a boxed uint, because this cast unboxes directly.
            // getFocusedRowRobotParamValueType uses Convert.ToInt32 instead.
            uint nodeType = (uint)focusNode.GetValue("NodeType");
            string captio = treeList.FocusedNode.GetValue("Name") as string;
            object id = treeList.FocusedNode.GetValue("ID");

            //更新当前参数
            GlobalRobotLibData.CurrentRobotParam = RobotParamHelper.GetRobotParamNodeById(GlobalRobotLibData.CurrentParamsNode, id.ToString());
            // CurrentRobotParam is looked up by the row's ID in
            // GlobalRobotLibData.CurrentParamsNode before the event is raised, so show-panel
            // handlers and the later migration menu see the same parameter. The row's Tag object
            // is passed on as Data.
            EventTrigger.TriggerEvent(ShowPanelEvent, new ParameterNodeData() { ParameterType = nodeType, Caption = captio, Data = treeList.FocusedNode.GetValue("Tag") }, EventArgs.Empty);

            // Refreshed after the show-panel event, so the basic-info control reflects the newly
            // focused row.
            ReSetBasicInfo();
        }


        /// <summary>
        /// Tag can be a RobotParamNode, or a RobotParamValueBase whose CurrentParam is used. Any
        /// other Tag passes null to SetNewValue. Controls[0] requires the info control added in
        /// InitData; with an empty panel the indexer throws.
        /// </summary>
        public void ReSetBasicInfo()
        {
            if (treeList.FocusedNode == null) return;
            object tag = treeList.FocusedNode.GetValue("Tag");
            RobotParamNode node = tag as RobotParamNode;
            if (node == null)
            {
                RobotParamValueBase value = treeList.FocusedNode.GetValue("Tag") as RobotParamValueBase;
                if (value != null)
                {
                    node = value.CurrentParam;
                }
            }
            RobotParamBasicInfo robotParamBasicInfo = panelBasicInfo.Controls[0] as RobotParamBasicInfo;
            if (robotParamBasicInfo != null)
            {
                robotParamBasicInfo.SetNewValue(node);
            }

        }


        private void treeList_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Every cell editor is cancelled, so the tree is read-only navigation and all edits go
            // through the context-menu documents.
            e.Cancel = true;
        }

        #region 显示右键菜单
        /// <summary>
        /// 导航树鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Controller data never gets the context menu.
                if (isDataFromController)
                    return;
                if (this.treeList == null || this.treeList.Selection.Count == 0)
                    return;
                // The type and name are read on any button release, so a left-click also updates
                // _currentNodeName for the next menu click.
                RobotParamValueType type = getFocusedRowRobotParamValueType(this.treeList);
                _currentNodeName = getFocusedRowRobotParamName(this.treeList);
                if (e.Button == MouseButtons.Right)
                {
                    // Container nodes get delete, add-root, add-child, batch-add and import, but
                    // not modify. Other nodes get only modify and delete among these. The two copy
                    // items are not touched here and keep their designer visibility.
                    if (type == RobotParamValueType.VirtualContainer)
                    {
                        this.barButtonModifyRobotParam.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        this.barButtonDeleteRobotParam.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        this.barButtonAddNode.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        this.barButtonAddChildNode.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        this.barButtonAddBatchRobotParam.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        this.barButtonImportData.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    }
                    else
                    {
                        // For parameter entries the import item is hidden.
                        this.barButtonImportData.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        this.barButtonModifyRobotParam.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        this.barButtonDeleteRobotParam.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        this.barButtonAddNode.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        this.barButtonAddChildNode.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        this.barButtonAddBatchRobotParam.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }
                    // Control.MousePosition is in screen coordinates, which is where ShowPopup
                    // places the menu.
                    this.popupMenuRobotParam.ShowPopup(Control.MousePosition);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 上下文菜单的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barManagerRobotParam_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Items are matched by caption, not by item ID. The RobotParamConst.UIConst strings
            // must equal the translated captions assigned in InitializeComponent, or no branch
            // runs.
            if (e.Item.Caption == RobotParamConst.UIConst.BatchAddParam)
            {
                menuAddBatch_Click();
            }
            else if (e.Item.Caption == RobotParamConst.UIConst.BatchModifyParam)
            {
                menuModify_Click();
            }
            else if (e.Item.Caption == RobotParamConst.UIConst.BatchDeleteParam)
            {
                menuDelete_Click();
            }
            else if (e.Item.Caption == RobotParamConst.UIConst.BatchAddRootNodeParam)
            {
                menuAddNode_Click();
            }
            else if (e.Item.Caption == RobotParamConst.UIConst.BatchAddChildNodeParam)
            {
                menuAddChildNode_Click();
            }
            else if (e.Item.Caption == RobotParamConst.UIConst.BatchParamCopy)
            {
                menuCopyBatch_Click();
            }
            else if (e.Item.Caption == RobotParamConst.UIConst.BatchParamCopyToOtherVer)
            {
                menuCopyBatchToOtherVer_Click();
            }
            // This is a separate if, not part of the else-if chain. Import only runs when the
            // caption matches and the last node under the mouse has the vibration-suppression
            // name; for any other node the click does nothing but hide the menu.
            if (e.Item.Caption == RobotParamConst.UIConst.BatchImportReplaceParam)
            {
                if (_currentNodeName == UITools.GTR("振动抑制"))
                {
                    importVibraGyroParam();
                }
            }
            // Hides the popup after every click, whether or not a branch matched.
            this.popupMenuRobotParam.HidePopup();
        }
        #region ========切换右键菜单的===========
        // 批量新增
        private void menuAddBatch_Click()
        {
            try
            {
                // Asks Controller to open the batch-add document as a floating 900x750 window. Any
                // exception, including one from an unset Controller, is logged and not shown to
                // the user.
                Controller.OpenOnlyOneDocumentFloat(UITools.GTR("RobotParamAddBatchView"), UITools.GTR("机型库管理->批量新增参数"), formWidth: 900, formHeight: 750);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        // 批量修改
        private void menuModify_Click()
        {
            try
            {
                // Same pattern for the modify document, opened at 900x600.
                Controller.OpenOnlyOneDocumentFloat(UITools.GTR("RobotParamModifyView"), UITools.GTR("机型库管理->修改参数"), formWidth: 900, formHeight: 600);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        // 批量删除
        private void menuDelete_Click()
        {
            try
            {
                // Same pattern for the delete document, opened at 900x600.
                Controller.OpenOnlyOneDocumentFloat(UITools.GTR("RobotParamDeleteView"), UITools.GTR("机型库管理->删除参数"), formWidth: 900, formHeight: 600);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        // 批量新增根节点
        private void menuAddNode_Click()
        {
            try
            {
                // Same pattern for adding root nodes, opened at 900x500.
                Controller.OpenOnlyOneDocumentFloat(UITools.GTR("RobotParamAddBatctNodeView"), UITools.GTR("机型库管理->批量新增根节点"), formWidth: 900, formHeight: 500);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

        }


        // 批量新增子节点
        private void menuAddChildNode_Click()
        {
            try
            {
                // Same pattern for adding child nodes, opened at 900x500.
                Controller.OpenOnlyOneDocumentFloat(UITools.GTR("RobotParamAddBatchChildNodeView"), UITools.GTR("机型库管理->批量新增子节点"), formWidth: 900, formHeight: 500);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        private void menuBatchModify_Click(object sender, EventArgs e)
        {
        }

        // 参数批量复过去
        private void menuCopyBatch_Click()
        {
            try
            {
                // Same pattern for copying the parameter to other models, opened at 900x750.
                Controller.OpenOnlyOneDocumentFloat(UITools.GTR("RobotParamCopyBatchView"), UITools.GTR("机型库管理->批量复制此参数"), formWidth: 900, formHeight: 750);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }


        }

        #endregion

        #region ===========右键菜单所需功能实现=========
        /// <summary>
        /// Returns VirtualContainer both with no focus and with a null NodeType. Otherwise the
        /// value goes through ToString and Convert.ToInt32, so a boxed uint 2 becomes "2", then 2,
        /// then that enum member.
        /// </summary>
        private RobotParamValueType getFocusedRowRobotParamValueType(TreeList treeList)
        {
            TreeListNode focusedNode = treeList.FocusedNode;
            if (focusedNode == null)
                return RobotParamValueType.VirtualContainer;
            object nameValue = focusedNode.GetValue("NodeType");
            if (nameValue == null)
                return RobotParamValueType.VirtualContainer;
            else
                return (RobotParamValueType)Convert.ToInt32(nameValue.ToString());
        }

        /// <summary>
        /// Returns an empty string when nothing is focused, but null when the focused row's Name is
        /// null.
        /// </summary>
        private string getFocusedRowRobotParamName(TreeList treeList)
        {
            TreeListNode focusedNode = treeList.FocusedNode;
            if (focusedNode == null)
                return string.Empty;
            object nameValue = focusedNode.GetValue("Name");
            return nameValue != null ? nameValue.ToString() : null;
        }

        /// <summary>
        /// Example: NamePath "A-&gt;B-&gt;C" with Name "C" gives suffix "-&gt;C" and returns
        /// "A-&gt;B". A NamePath of "C" has no suffix and returns an empty string.
        /// </summary>
        private static string getParentNamePath(RobotParamNode param)
        {
            string suffix = "->" + param.Name;
            if (param.NamePath.EndsWith(suffix, StringComparison.Ordinal))
                return param.NamePath.Substring(0, param.NamePath.Length - suffix.Length);
            return string.Empty;
        }


        /// <summary>
        /// 将参数迁移到其他版本
        /// </summary>
        private void menuCopyBatchToOtherVer_Click()
        {
            // Created before the try so the catch can close it. It is shown only after the folder
            // is chosen and the leaf check passes.
            WaitFormCustom waitFormCustom = new WaitFormCustom(ParentForm);
            try
            {
                string selectPath = string.Empty;
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.Description = UITools.GTR("请选择要复制到的参数版本的目录（Standard）");
                    // Cancelling the folder dialog shows a message and returns before any file is
                    // touched.
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        CommFunClass.ShowDialogOK(UITools.GTR("用户选择了取消"), MessageBoxIcon.Information);
                        return;
                    }
                    selectPath = dialog.SelectedPath;
                }

                RobotParamNode currentParam = GlobalRobotLibData.CurrentRobotParam;
                // Only leaf parameters can be migrated; a parent node is refused with a message.
                if (!currentParam.IsLeafParam)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("复制的节点是父节点，暂未开放此功能"), MessageBoxIcon.Information);
                    return;
                }

                // The counter starts at 1 and is shown before it is incremented. With three robot
                // names the progress reads 1/3, 2/3, 3/3.
                int sum = 1;
                waitFormCustom.ShowForm(UITools.GTR("参数批量迁移到其他版本"), UITools.GTR("开始处理"));
                var robotNames = GlobalRobotLibData.RobotNames;
                foreach (var robotName in robotNames)
                {
                    waitFormCustom.UpdateDescription(UITools.GTR("正在处理：{0}/{1}").Replace("{0}",sum.ToString()).Replace("{1}",robotNames.Count.ToString()));
                    sum++;

                    // For the current robot, the focused in-memory node is used. Its ID is
                    // recomputed as an MD5 of its NamePath and its Parent as an MD5 of the parent
                    // path, so IDs in the target depend only on names.
                    if (robotName == GlobalRobotLibData.CurrentRobotName)
                    {
                        currentParam.ID = HashHelper.GetMD5(currentParam.NamePath, 16);
                        // Only the trailing "->Name" is removed, so an ancestor with the same name
                        // stays in the parent path; a root-level parameter has an empty parent
                        // path.
                        string parentNamePath = getParentNamePath(currentParam);
                        currentParam.Parent = HashHelper.GetMD5(parentNamePath, 16);
                        // 修改最外层的Parent

                        addParamToOtherVer(selectPath, robotName, currentParam);
                        continue;
                    }

                    // Other robots are looked up under CurrentRobotParamPath. A null result is
                    // logged and skipped, but the robot still counts toward the progress.
                    var filePath = RobotParamHelper.GetRobotFilePath(GlobalRobotLibData.CurrentRobotParamPath, robotName);

                    if (filePath == null)
                    {
                        Logger.LogError(UITools.GTR("{0} 有问题").Replace("{0}",robotName));
                        continue;
                    }

                    // 获取当前机型的参数树
                    string jsonPath = filePath.RobotParamUIFilePath;
                    // Loads that robot's UI parameter tree from its own file and finds the node
                    // with the same DefinitionPath. If no node matches, the robot is skipped
                    // without a log entry.
                    var uiParamData = JsonHelper.ReadDataFromFile(jsonPath);
                    // 3.将Json数据转换成参数节点
                    List<RobotParamNode> listParams = JsonConvert.DeserializeObject<List<RobotParamNode>>(uiParamData);

                    // 通过目标机型的定义路径获取对应节点
                    RobotParamNode robotParam = RobotParamHelper.GetRobotParamNodeByDefinitionPath(listParams, currentParam.DefinitionPath);

                    // The matched node gets the same name-based ID and Parent recomputation as the
                    // current robot, so every migrated node is keyed consistently in its target
                    // file.
                    if (robotParam != null)
                    {
                        // 修改当前机型的ID和parentId为另一台机型的ID和parentId
                        robotParam.ID = HashHelper.GetMD5(robotParam.NamePath, 16);
                        string parentNamePath = getParentNamePath(robotParam);
                        robotParam.Parent = HashHelper.GetMD5(parentNamePath, 16);

                        // 修改最外层的Parent
                        addParamToOtherVer(selectPath, robotName, robotParam);
                    }
                }
                // Reached only when every robot has been visited. An exception from any robot
                // aborts the rest, and the catch reports ex.Message.
                waitFormCustom.CloseForm();
                CommFunClass.ShowDialogOK(UITools.GTR("处理完成！"), MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                waitFormCustom.CloseForm();
                CommFunClass.ShowDialogOK(UITools.GTR("处理失败：{0}").Replace("{0}",ex.Message), MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 将参数添加到指定目录下对应机型的参数文件中
        /// </summary>
        /// <param name="selectPath">指定文件夹目录</param>
        /// <param name="robotName">机型名称</param>
        /// <param name="currentParam">当前节点参数</param>
        private void addParamToOtherVer(string selectPath, string robotName, RobotParamNode currentParam)
        {

            // The parent path tells AddOrUpdateParamByNamePath where in the target tree to insert
            // or replace the node.
            string parentNamePath = getParentNamePath(currentParam);
            // 添加的参数的全父名字路径

            string uiFilePath = Path.Combine(selectPath, "Body", robotName, RobotParamCommonData.RobotParamUIFileName);
            // The target is Body/<robotName>/<UI file name> under the chosen folder. A missing
            // file is logged and that robot is skipped.
            if (!File.Exists(uiFilePath))
            {
                Logger.LogError(UITools.GTR("文件不存在：{0}").Replace("{0}",uiFilePath));
                return;
            }

            // Reads the target with the NoEncrypt helpers, while the source trees are read with
            // JsonHelper.ReadDataFromFile.
            string jsonUIParamData = JsonHelper.ReadDataFromFileNoEncrypt(uiFilePath);
            // 3.将Json数据转换成参数节点
            List<RobotParamNode> listUIParams = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonUIParamData);
            // 根据NamePath、robotParamType(绝对路径)获取参数的父节点，并添加新的参数到参数树中
            RobotParamHelper.AddOrUpdateParamByNamePath(listUIParams, parentNamePath, currentParam);
            // The updated UI tree is written back first. Then the robot's <robotName>.json
            // parameter file in the same folder is regenerated from that same list, so both files
            // stay in step.
            JsonHelper.WriteDataToFileNoEncrypt(listUIParams, uiFilePath, Formatting.Indented);

            string jsonParamFilePath = Path.Combine(selectPath, "Body", robotName, robotName + ".json");
            RobotParamHelper.TransUIParamToParamNoEncrypt(string.Empty, jsonParamFilePath, listUIParams);

        }

        #endregion

        #endregion

        /// <summary>
        /// 更新节点数据
        /// </summary>
        /// <param name="robotParam"></param>
        public void UpdateTreeTag(RobotParamNode robotParam)
        {
            // Replaces only the focused row's Tag and does nothing without focus. The basic info
            // is not refreshed here.
            TreeListNode focusedNode = treeList.FocusedNode;
            if (focusedNode == null)
                return;
            focusedNode.SetValue("Tag", robotParam);

        }

        /// <summary>
        /// 获取单击的节点的父节点列表
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public List<string> GetNodeFullPath(TreeListNode node)
        {
            // Names are collected from the node upward. Recursion only climbs while the parent's
            // NodeType is 0. Example: root R (type 0), child C (type 0), leaf L gives [L, C, R].
            // If C had a non-zero type, the result would be [L].
            List<string> list = new List<string>();
            TreeListNode parentNode = node.ParentNode;
            if (parentNode != null)
            {
                string name = (string)node.GetValue("Name");
                //文件名和文件标识赋值
                list.Add(name);
                uint nodeTypeIndex = (uint)parentNode.GetValue("NodeType");
                if (nodeTypeIndex == 0)
                {
                    list.AddRange(GetNodeFullPath(parentNode));
                }
            }
            else
            {
                string name = (string)node.GetValue("Name");
                //文件名和文件标识赋值
                list.Add(name);
            }
            return list;
        }

        // 导入替换振动抑制参数
        private void importVibraGyroParam()
        {
            // Both the wait form and the folder dialog are disposed in the finally block, on
            // success, cancel or failure.
            WaitFormCustom waitFormCustom = new WaitFormCustom(ParentForm);
            FolderBrowserDialog folder = new FolderBrowserDialog();
            try
            {
                string selectPath = string.Empty;
                folder.Description = UITools.GTR("选择文件所在文件夹目录");
                // Any dialog result other than OK ends the method without a message.
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    selectPath = folder.SelectedPath;
                    // Every file in the chosen folder counts as one robot type, named by its file
                    // name without extension.
                    List<string> list = FileHelper.GetAllFilesPath(selectPath);
                    int i = 0;// 参数处理记数
                    int sumRobot = 0;
                    // Maps each robot type to the folder names of its models and fills sumRobot
                    // through ref. sumRobot is used as the progress denominator, so the counter
                    // can stay below it when folders are skipped.
                    Dictionary<string, List<string>> dicRobotNames = RobotParamTypeHelper.GetRobotNameDic(ref sumRobot);

                    List<string> listRobotTypes = new List<string>();

                    foreach (string file in list)
                    {
                        listRobotTypes.Add(Path.GetFileNameWithoutExtension(file));
                    }

                    // Types known to the dictionary but without a matching file are only logged;
                    // processing continues.
                    foreach (KeyValuePair<string, List<string>> pair in dicRobotNames)
                    {
                        if (!listRobotTypes.Contains(pair.Key))
                            Logger.LogMessage(UITools.GTR("导入振动抑制Excel：导入的Excel不存在机型：{0}").Replace("{0}",pair.Key));
                    }

                    // 机型文件夹名称 和 对应的机型库、机型包名称
                    waitFormCustom.ShowForm(UITools.GTR("振动抑制参数导入替换"), UITools.GTR("替换中..."));
                    string currentPath = GlobalRobotLibData.CurrentRobotParamPath;
                    foreach (string file in list)
                    {
                        string robotTypeName = Path.GetFileNameWithoutExtension(file);
                        // Each file is parsed before its type is checked, so files for unknown
                        // types are still read.
                        VibraGyroParam param = GetVibraGyroParamNew(file);

                        if (dicRobotNames.ContainsKey(robotTypeName))
                        {
                            var robotRootNames = dicRobotNames[robotTypeName];
                            foreach (var robotRootName in robotRootNames)
                            {
                                // Each model folder is resolved under CurrentRobotParamPath. A
                                // missing folder is logged and neither counted nor modified.
                                string body = Path.Combine(currentPath, robotRootName);

                                if (!Directory.Exists(body))
                                {
                                    Logger.LogMessage(UITools.GTR("导入振动抑制Excel：机型包/库中没有{0}").Replace("{0}",body));
                                    continue;
                                }

                                // The counter is incremented before the parameter file is
                                // resolved, so a folder without a file model still counts in the
                                // final total.
                                i++;
                                waitFormCustom.UpdateDescription(UITools.GTR("处理机型【{0}/{1}】：{2}").Replace("{0}",i.ToString()).Replace("{1}",sumRobot.ToString()).Replace("{2}",robotRootName));
                                // 修改机型的参数
                                RobotParamFileModel robotFilePath = RobotParamHelper.GetRobotFilePath(body);
                                if (robotFilePath != null)
                                {
                                    // Reads the model's UI tree, applies the parsed vibration
                                    // values, and writes it back indented. Only the UI file is
                                    // rewritten here.
                                    string jsonUIParamData = JsonHelper.ReadDataFromFile(robotFilePath.RobotParamUIFilePath);
                                    List<RobotParamNode> listUIParams = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonUIParamData);
                                    //修改参数
                                    RobotParamHelper.UpdateVibraGyroParam(listUIParams, param);
                                    //保存参数
                                    JsonHelper.WriteDataToFile(listUIParams, robotFilePath.RobotParamUIFilePath, Formatting.Indented);

                                }
                            }
                        }
                    }
                    waitFormCustom.CloseForm();

                    // Reports i, the number of model folders that were found, not the number of
                    // files read.
                    CommFunClass.ShowDialogOK(UITools.GTR("处理完成，共处理了{0}个机型！").Replace("{0}",i.ToString()), MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Closes the wait form and shows a generic message. The finally block then
                // disposes it.
                waitFormCustom.CloseForm();
                CommFunClass.ShowDialogOK(UITools.GTR("数据处理有误，请联系厂家处理！"), MessageBoxIcon.Information);
                Logger.LogException(ex);
            }
            finally
            {
                if (waitFormCustom != null)
                    waitFormCustom.Dispose();
                if (folder != null)
                    folder.Dispose();
            }
        }
        // 从Excel文件读取振动抑制参数
        public static VibraGyroParam GetVibraGyroParamNew(string filePath)
        {
            // A blank path returns an empty VibraGyroParam. Otherwise the sheet is read as a list
            // of ExcelColumn entries. Each of the four sub-structures is filled with its own
            // prefix, for example "st_VibraGyroPara.VibraTGyroPara." for VibraTGyroPara.
            VibraGyroParam param = new VibraGyroParam();
            string parentNamePath = "st_VibraGyroPara.";
            if (!string.IsNullOrWhiteSpace(filePath))
            {
                string excelData = ExcelNpoiHelper.ReadExcelToJson(filePath);
                List<ExcelColumn> excelColumns = JsonConvert.DeserializeObject<List<ExcelColumn>>(excelData);

                if (excelColumns != null && excelColumns.Count > 0)
                {
                    DataHelper.SetValue(param.VibraTGyroPara, excelColumns, parentNamePath + "VibraTGyroPara.");
                    DataHelper.SetValue(param.VibraTCVRPara, excelColumns, parentNamePath + "VibraTCVRPara.");
                    DataHelper.SetValue(param.VibraTSLVSPara, excelColumns, parentNamePath + "VibraTSLVSPara.");
                    DataHelper.SetValue(param.VibraTFFTPara, excelColumns, parentNamePath + "VibraTFFTPara.");
                }
            }
            return param;
        }
    }
}
