/*
 * Lets the user edit labels and descriptions of B, R and D variables. A tree of node types on the
 * left chooses which BRDLabelPresenter table the grid shows, and the presenter is created by a
 * DevExpress MVVMContext that receives this view as its constructor argument. Construction binds
 * presenter handlers and copies the DocumentInfo. InitControls must run later to fill the tree and
 * build the masked editors. On each node change the grid is rebound and its columns reconfigured,
 * and ValidatingEditor checks length, pending saves, keywords, duplicates and program file names
 * before an edit is kept.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// BRD标签View
    /// </summary>
    public partial class BRDLabelView : TreeSwitchGridView, IBRDLabelView
    {
        #region 属性
        /// <summary>
        /// 控制器
        /// </summary>
        public Controller Controller { get; set; }
        #endregion

        #region 字段
        /// <summary>
        /// Null until DoDataBind fetches it from the context; InitView, InitControls and every
        /// handler read it.
        /// </summary>
        private BRDLabelPresenter _presenter = null;

        private MVVMContext _mvvmContext = null;

        /// <summary>
        /// Stays null until InitEditor runs, and is assigned to the label column on every node
        /// change.
        /// </summary>
        private RepositoryItemTextEdit _nameEdit = null;
        #endregion
        private RepositoryItemTextEdit _descriptionEdit = null;

        public BRDLabelView(DocumentInfo param)
        {
            // InitMvvmContext must precede DoDataBind, which pulls the presenter from the context,
            // and InitView then fills that presenter.
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitView(param);
            // The tag is cast directly to Controller; any other tag type, an RcProject included,
            // gives the presenter a null controller.
            _presenter.Controller = param.Tag as Controller;
            DoAfterDisposed();
        }

        /// <summary>
        /// AdLabelView-style load hook: BRDLabelView_Load raises it and the presenter's OnViewLoad
        /// handles it.
        /// </summary>
        public EventHandler ViewLoadEvent;

        public EventHandler RefreshDataEvent;

        #region IBaseView

        /// <summary>
        /// 只读
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// 当前选中的树节点名称
        /// </summary>
        public string FocusTreeNode
        {
            // Reads SelfName from the focused node, the field SelectRow uses to find the B, R or D
            // nodes.
            get { return (string)treeList.FocusedNode["SelfName"]; }
        }

        /// <summary>
        /// 接口的void Bind(IPresenter<IView> presenter)
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<BRDLabelPresenter>(); }
        }

        /// <summary>
        /// 创建变量DataSource控件
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext();
            // The context hands this view to the BRDLabelPresenter constructor when it builds the
            // view model.
            _mvvmContext.ViewModelConstructorParameter = this;
            _mvvmContext.ViewModelType = typeof(BRDLabelPresenter);
        }

        #endregion

        /// <summary>
        /// 行样式设置条件代码
        /// </summary>
        private void gridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (!Controller.ConfirmEditable(true))
            {
            }
        }

        #region 实现 IView 接口

        /// <summary>
        /// 刷新各个界面
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Only the label and description columns follow ReadOnly; the parameters are not used.
            gridView.Columns[BRDLabelPresenter.LabelName].OptionsColumn.AllowEdit = !ReadOnly;
            gridView.Columns[BRDLabelPresenter.DescriptionName].OptionsColumn.AllowEdit = !ReadOnly;
        }

        /// <summary>
        /// 视图和逻辑绑定
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<BRDLabelPresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            RefreshDataEvent += _presenter.OnRefreshData;
            // Cell edits go straight to the presenter, while validation, clicks and tree events
            // are handled in this view.
            gridView.CellValueChanged += _presenter.OnDataChanged;
            gridView.ValidatingEditor += gridView_ValidatingEditor;
            gridView.RowCellClick += gridView_RowCellClick;
            treeList.ShowingEditor += OnTreeListShowingEditer;
            treeList.FocusedNodeChanged += OnTreeListFocusNodeChanged;
            // Added ahead of the DoAfterDisposed lambda, so the presenter sees handle destruction
            // before the grid is unbound.
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        /// <summary>
        /// 结束表格编辑
        /// </summary>
        public void CloseEditors()
        {
            // Does nothing when no cell editor is open.
            if (gridView.IsEditing)
                gridView.CloseEditor();
        }

        public void DoAfterDisposed()
        {
            HandleDestroyed += (sender, args) =>
            {
                if (gridControl != null) gridControl.DataSource = null;
            };

            // The context, and with it the view model it created, is disposed along with the
            // control.
            Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        private void OnTreeListShowingEditer(object sender, CancelEventArgs e)
        {
            // The tree never opens an in-place editor; it serves only as a selector.
            e.Cancel = true;
        }

        private void OnTreeListFocusNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {

            // Unboxed directly to uint, so the tree table must store NodeType as uint before it is
            // read as a LabelNodeType.
            var nodeType = (uint)treeList.FocusedNode["NodeType"];

            // Cleared before the switch, so node types without a table leave the grid blank.
            gridControl.DataSource = null;
            switch ((LabelNodeType)nodeType)
            {
                case LabelNodeType.CObject:
                    gridControl.DataSource = _presenter.BVarDt;
                    break;
                case LabelNodeType.DObject:
                    gridControl.DataSource = _presenter.RVarDt;
                    break;
                case LabelNodeType.DVal:
                    gridControl.DataSource = _presenter.DVarDt;
                    break;
                default:
                    // Other node types return before column setup, which only runs with one of the
                    // three tables bound.
                    return;
            }

            // Without auto width, the widths 70, 150 and 440 are kept exactly instead of being
            // stretched to fit.
            gridView.OptionsView.ColumnAutoWidth = false;

            // SelfName holds the variable's fixed name, matched by SelectRow and coloured by
            // CustomDrawCell, so it is locked.
            gridView.Columns[BRDLabelPresenter.SelfName].OptionsColumn.AllowEdit = false;

            gridView.Columns[BRDLabelPresenter.SelfName].Width = 70;

            gridView.Columns[BRDLabelPresenter.LabelName].Width = 150;

            gridView.Columns[BRDLabelPresenter.DescriptionName].Width = 440;

            // The mask editor and tooltip are set again after every rebind so they apply to
            // whichever table was just bound.
            var labelName = gridView.Columns[BRDLabelPresenter.LabelName];
            labelName.ColumnEdit = _nameEdit;
            labelName.ToolTip = UITools.GTR("标签名只允许字母开头，且仅含字母、数字及下划线");

            var description = gridView.Columns[BRDLabelPresenter.DescriptionName];
            description.ColumnEdit = _descriptionEdit;

            // A single click on a cell opens its editor.
            gridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;

            // Reapplies ReadOnly to the columns configured above.
            ViewShowRefresh(null, 0);
        }
        #endregion

        #region 实现 IView 接口
        /// <summary>
        /// 实例化Mvvm模式试图
        /// </summary>
        private void InitView(DocumentInfo param)
        {
            // The view's own Controller, checked in gridView_RowCellClick, comes only from an
            // RcProject tag.
            if (param.Tag is RcProject)
                Controller = (param.Tag as RcProject).Controller;

            Name = param.Name;
            Text = param.Text;
            // Any tag that is not an RcProject leaves the presenter's RcProject null.
            _presenter.RcProject = param.Tag as RcProject;
        }

        #endregion

        #region 实现 ILabelView 接口

        /// <summary>
        /// 初始化界面控件
        /// </summary>
        public void InitControls()
        {
            // Must follow DoDataBind, since the tree is bound to the presenter's TreeDt.
            InitTreeList();
            InitEditor();
            // Colouring starts only after InitControls hooks this handler.
            gridView.CustomDrawCell += gridView_CustomDrawCell;
            gridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
        }

        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName != BRDLabelPresenter.SelfName)
                return;

            // Null or blank cell values keep the default colour and skip the presenter call.
            string value = e.CellValue as string;
            if (string.IsNullOrWhiteSpace(value))
                return;

            if (_presenter.IsUsing(value))
                e.Appearance.ForeColor = System.Drawing.Color.Blue;
        }

        /// <summary>
        /// 初始化树控件
        /// </summary>
        private void InitTreeList()
        {
            treeList.DataSource = _presenter.TreeDt;
            treeList.KeyFieldName = "ID";
            treeList.ParentFieldName = "ParentID";

            // Index 0 stays visible; every later column is hidden, so each node shows one text.
            for (int index = 1; index < treeList.Columns.Count; index++)
            {
                treeList.Columns[index].Visible = false;
            }

            treeList.ExpandAll();
            // With all nodes expanded, the root expand buttons are hidden.
            treeList.OptionsView.ShowRoot = false;
        }

        private void InitEditor()
        {
            _nameEdit = new RepositoryItemTextEdit();
            // First character must be a letter, then letters, digits or underscores: Var_2 is
            // accepted, 2Var is not.
            _nameEdit.Mask.EditMask = "[A-Za-z]([A-Za-z0-9_]?)+";// 编辑状态掩码
            _nameEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx; //设置使用正则表达式检测文本字段以验证输入是否符合表达式
            _nameEdit.AccessibleName = "BRDLabelEditor";
            gridControl.RepositoryItems.Add(_nameEdit);

            _descriptionEdit = new RepositoryItemTextEdit();
            // Any text of one or more characters without '='.
            _descriptionEdit.Mask.EditMask = "[^=]+";// 编辑状态掩码
            _descriptionEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx; //设置使用正则表达式检测文本字段以验证输入是否符合表达式
            _descriptionEdit.AccessibleName = "BRDLabelDescriptionEditor";
            gridControl.RepositoryItems.Add(_descriptionEdit);
        }

        /// <summary>
        /// 焦点定位
        /// </summary>
        /// <param name="id"></param>
        public void SetFocusNode(Guid id)
        {
            // The Guid is looked up against the ID key field set in InitTreeList.
            treeList.SetFocusedNode(treeList.FindNodeByKeyID(id));
        }


        /// <summary>
        /// 对编辑控件的数据保存过程进行验证
        /// </summary>
        private void gridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            //所有的字段长度都至多为100字符，因为数据库字段需要
            string oldValue = (string)gridView.FocusedValue;
            string fieldName = gridView.FocusedColumn.FieldName;
            // Limit is 20 characters for labels and 100 for descriptions.
            int validLength = fieldName == BRDLabelPresenter.LabelName ? 20 : 100;
            var newValue = (string)e.Value;

            // Leaving a value unchanged bypasses all checks below, including the duplicate test.
            if (newValue.Equals(oldValue)) return;

            string tip = "";
            //备注添加中文检测
            if (fieldName == BRDLabelPresenter.DescriptionName)
            {
                if (StringHelper.ContainChinese(newValue))
                {
                    // Chinese text halves the limit to 100 / 2 = 50; a 70-character description
                    // containing Chinese is rejected.
                    validLength /= 2;
                    tip = DTOTools.GTR("输入的字符中包含中文，总长度不应大于{0}").Replace("{0}", validLength + "");
                }
                else
                {
                    tip = DTOTools.GTR("输入的字符长度不应大于{0}").Replace("{0}", validLength + "");
                }
            }

            // For a label the tip is still empty here, so the general length message is used
            // instead.
            if (newValue.Length > validLength)
            {
                // An over-long label has no tip yet, so the general length message with its limit
                // is built here.
                e.ErrorText = string.IsNullOrEmpty(tip) ? DTOTools.GTR("输入的字符长度不应大于{0}").Replace("{0}", validLength + "") : tip;
                e.Valid = false;
                return;
            }
            // Blank text within the limit is accepted without label checks.
            if (string.IsNullOrWhiteSpace(newValue)) return;

            if (fieldName == BRDLabelPresenter.LabelName)
            {
                // New labels are refused outright while global point data has unsaved changes.
                if (_presenter.IsGlobalPointVarsNeedSave())
                {
                    e.ErrorText = UITools.GTR("请先保存全局点位的数据");
                    e.Valid = false;
                    return;
                }

                // A keyword returns here, so the duplicate or file-name check below cannot replace
                // this error text.
                if (RcProject.IsKeyWord(newValue))
                {
                    e.ErrorText = UITools.GTR("字符串{0}是关键字，不可作为标签名").Replace("{0}", newValue);
                    e.Valid = false;
                    return;
                }

                //是否重复
                if (_presenter.IsContain(newValue))
                {
                    // Names the clashing variable when one is found, else gives the generic
                    // duplicate message; no return, so the file-name check below still runs.
                    string varName = _presenter.GetVarNameByLabel(newValue);
                    e.ErrorText = string.IsNullOrWhiteSpace(varName) ? UITools.GTR("输入的标签名重复") : UITools.GTR("输入的标签名与{0}重复").Replace("{0}", varName);
                    e.Valid = false;
                }

                // 检查此标签名是否为IncludeFile的文件名，如为文件名则提示为非法
                if (_presenter.IsProgramFileName(newValue))
                {
                    e.ErrorText = UITools.GTR("字符串{0}是程序文件名，不可作为标签名").Replace("{0}", newValue);
                    e.Valid = false;
                    return;
                }
            }

        }
        #endregion

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void BRDLabelView_Load(object sender, EventArgs e)
        {
            // Load raises ViewLoadEvent, so the presenter's OnViewLoad runs once the control
            // loads.
            EventTrigger.TriggerEvent(this.ViewLoadEvent, null, null);
        }

        /// <summary>
        /// 外部选中某一行数据
        /// </summary>
        /// <param name="labelType"></param>
        /// <param name="indexValue"></param>
        public void SelectRow(DralaRa.Business.Model.Project.LabelType labelType, int indexValue)
        {
            string nodeFlag = string.Empty;
            // Each case focuses the tree node named B, R or D, which rebinds the grid through
            // FocusedNodeChanged; other label types leave the prefix empty.
            switch (labelType)
            {
                case DralaRa.Business.Model.Project.LabelType.B:
                    nodeFlag = "B";
                    var nodeB = treeList.FindNodeByFieldValue("SelfName", nodeFlag);
                    if (nodeB != null)
                        treeList.SetFocusedNode(nodeB);
                    break;
                case DralaRa.Business.Model.Project.LabelType.R:
                    nodeFlag = "R";
                    var nodeR = treeList.FindNodeByFieldValue("SelfName", nodeFlag);
                    if (nodeR != null)
                        treeList.SetFocusedNode(nodeR);
                    break;
                case DralaRa.Business.Model.Project.LabelType.D:
                    nodeFlag = "D";
                    var nodeD = treeList.FindNodeByFieldValue("SelfName", nodeFlag);
                    if (nodeD != null)
                        treeList.SetFocusedNode(nodeD);
                    break;
            }

            // With a negative index only the tree node changes.
            if (indexValue < 0)
                return;
            gridView.ClearSelection();
            for (int i = 0; i < gridView.RowCount; i++)
            {
                // Matches text such as B[07] for B and index 7, or R[100] for 100; the first
                // matching row is focused and selected.
                if ($"{nodeFlag}[{indexValue:D2}]" == gridView.GetRowCellValue(i, AdLabelPresenter.SelfName).ToString())
                {
                    gridView.FocusedRowHandle = i;
                    gridView.SelectRow(i);
                    break;
                }
            }
        }
    }
}
