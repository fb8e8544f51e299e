/*
 * Shows the IO label tables as a tree of groups on the left and an editable grid on the right. The
 * constructor has an MVVMContext build an IoLabelPresenter with this view as its constructor
 * argument, caches that presenter and wires the load, data-changed and handle-destroyed events to
 * it. InitControls binds the tree to the presenter's TreeDt, builds the masked editors and
 * attaches the grid and tree handlers; until it runs, focusing a tree node does not fill the grid.
 * When a node is focused, the grid is rebound to the presenter's table stored under that node's
 * ID. Each edit is checked for length and naming rules before the presenter is told the data
 * changed.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Drawing;
using System.Windows.Forms;
using DralaRa.Business.Model.Project;
using DralaRa.Model;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class IoLabelView : TreeSwitchGridView, IIoLabelView
    {
        /// <summary>
        /// Public delegate fields, not events. DoDataBind adds the presenter's OnViewLoad here, and
        /// IoLabelView_Load raises it through EventTrigger.
        /// </summary>
        public EventHandler OnViewLoadEvent;
        /// <summary>
        /// Raised for each grid cell value change once _isInitilized is set; the presenter's
        /// OnDataChanged is the subscriber.
        /// </summary>
        public EventHandler DataChangedEvent;

        /// <summary>
        /// The view model that _mvvmContext returns, cached by DoDataBind so that handlers need not
        /// ask the context each time.
        /// </summary>
        private IoLabelPresenter _presenter;
        /// <summary>
        /// Creates the presenter and is disposed and set to null when the control is disposed, so
        /// Presenter only works before disposal.
        /// </summary>
        private MVVMContext _mvvmContext;
        /// <summary>
        /// Masked editors built once by InitEditor and attached to the label and description
        /// columns again after every grid rebind.
        /// </summary>
        private RepositoryItemTextEdit _nameEdit;
        private RepositoryItemTextEdit _descriptionEdit;

        public Controller Controller { get; set; }
        /// <summary>
        /// Set by InitControls before CellValueChanged is attached; gridView_CellValueChanged
        /// raises nothing while it is false.
        /// </summary>
        private bool _isInitilized = false;

        /// <summary>
        /// The order matters: DoDataBind needs the context that InitMvvmContext creates, and
        /// InitView writes RcProject into the _presenter that DoDataBind fetched.
        /// </summary>
        public IoLabelView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitView(param);
            DoAfterDisposed();
        }

        /// <summary>
        /// Asks the context for its view model on every read, typed as IPresenter&lt;IView&gt;.
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<IoLabelPresenter>(); }
        }

        public void InitMvvmContext()
        {
            // Passing this as ViewModelConstructorParameter means the presenter is constructed
            // with this view as its argument.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(IoLabelPresenter),
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<IoLabelPresenter>();
            OnViewLoadEvent += _presenter.OnViewLoad;
            DataChangedEvent += _presenter.OnDataChanged;
            // The presenter's destroy handler runs when the window handle goes away, which can
            // happen before Disposed.
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        /// <summary>
        /// Ends an in-progress cell edit, if there is one; it does nothing when no editor is open.
        /// </summary>
        public void CloseEditors()
        {
            if (gridView.IsEditing)
            {
                gridView.CloseEditor();
            }
        }

        /// <summary>
        /// Read only when AllowEdit is set, in ViewShowRefresh and AssignmentOfGridView, so a
        /// change shows on the next refresh or node change.
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Explicit IView member that reads and writes the control's own Name.
        /// </summary>
        string IView.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        /// <summary>
        /// The call to ConfirmEditable is the method's only effect; it returns in both cases.
        /// </summary>
        private void gridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (!Controller.ConfirmEditable(true))
            {
                return;
            }
        }

        /// <summary>
        /// Both parameters are ignored. It only switches whether the label and description columns
        /// can be edited.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Before a tree node has bound a table, the grid may lack these columns, and any
            // exception from the lookup is swallowed.
            try
            {
                gridView.Columns[IoLabelPresenter.LabelName].OptionsColumn.AllowEdit = !ReadOnly;
                gridView.Columns[IoLabelPresenter.DescriptionName].OptionsColumn.AllowEdit = !ReadOnly;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Registers two cleanup steps: it unbinds the grid when the handle is destroyed and
        /// releases the MVVM context when the control is disposed.
        /// </summary>
        public void DoAfterDisposed()
        {
            HandleDestroyed += (sender, args) =>
            {
                // Clearing DataSource keeps the grid from holding on to the presenter's table
                // after the handle is gone.
                if (gridControl != null) gridControl.DataSource = null;
            };
            Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                // Nulled so that Presenter and any later cleanup do not use a disposed context.
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// When param.Tag is not an RcProject, Controller keeps its previous value and the
        /// presenter's RcProject is set to null by the as cast.
        /// </summary>
        private void InitView(DocumentInfo param)
        {
            if (param.Tag is RcProject) Controller = (param.Tag as RcProject).Controller;
            Name = param.Name;
            this.Text = param.Text;
            _presenter.RcProject = param.Tag as RcProject;
        }

        /// <summary>
        /// The tree gets its data source before the editors and handlers exist, and the flag is set
        /// before CellValueChanged is attached.
        /// </summary>
        public void InitControls()
        {
            InitTreeList();
            InitEditor();
            _isInitilized = true;

            gridView.CustomDrawCell += gridView_CustomDrawCell;
            gridView.CellValueChanged += gridView_CellValueChanged;
            gridView.ValidatingEditor += gridView_ValidatingEditor;
            treeList.ShowingEditor += treeList_ShowingEditor;
            treeList.FocusedNodeChanged += treeList_FocusedNodeChanged;
        }

        /// <summary>
        /// Only non-blank strings in the SelfName column are restyled; they turn blue when the
        /// presenter reports them as in use, and other cells keep their default colour.
        /// </summary>
        private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName != IoLabelPresenter.SelfName) return;
            var value = e.CellValue as string;
            if (string.IsNullOrWhiteSpace(value)) return;
            if (_presenter.IsUsing(value)) e.Appearance.ForeColor = Color.Blue;
        }

        /// <summary>
        /// Looks the node up by the key in the tree's ID column, as set in InitTreeList.
        /// </summary>
        public void SetFocusNode(uint id)
        {
            treeList.SetFocusedNode(treeList.FindNodeByKeyID(id));
        }

        /// <summary>
        /// Expands the node and all its descendants; an unknown ID does nothing.
        /// </summary>
        public void Expand(uint nodeId)
        {
            var node = treeList.FindNodeByKeyID(nodeId);
            if (node != null) node.ExpandAll();
        }

        /// <summary>
        /// ID and ParentID build the hierarchy from the presenter's flat TreeDt.
        /// </summary>
        private void InitTreeList()
        {
            treeList.DataSource = _presenter.TreeDt;
            treeList.KeyFieldName = "ID";
            treeList.ParentFieldName = "ParentID";
            // Starts at 1, so only the first column stays visible; with one column or none the
            // loop does not run.
            for (int i = 1; i < treeList.Columns.Count; i++)
            {
                treeList.Columns[i].Visible = false;
            }
        }

        /// <summary>
        /// The editors go into the grid's RepositoryItems, so the grid control holds them and
        /// AssignmentOfGridView can attach them to columns.
        /// </summary>
        private void InitEditor()
        {
            _nameEdit = new RepositoryItemTextEdit();
            // A letter followed by zero or more letters, digits or underscores, so "a_1" is
            // accepted and "1a" is not.
            _nameEdit.Mask.EditMask = "[A-Za-z]([A-Za-z0-9_]?)+";
            _nameEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            _nameEdit.AccessibleName = "IoLabelEditor"; //UI自动化初始化用
            gridControl.RepositoryItems.Add(_nameEdit);

            _descriptionEdit = new RepositoryItemTextEdit();
            // One or more characters, none of which may be '='.
            _descriptionEdit.Mask.EditMask = "[^=]+";
            _descriptionEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            _descriptionEdit.AccessibleName = "IoLabelDescriptionEditor"; //UI自动化初始化用
            gridControl.RepositoryItems.Add(_descriptionEdit);
        }

        #region 事件函数

        private void IoLabelView_Load(object sender, EventArgs e)
        {
            // The presenter's load handler runs first, then column editability follows ReadOnly.
            EventTrigger.TriggerEvent(OnViewLoadEvent, this, EventArgs.Empty);
            ViewShowRefresh(null, 0);
        }

        private void treeList_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Tree cells are never edited in place; the tree is used for navigation only.
            e.Cancel = true;
        }

        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Each focus change rebinds the grid, which also happens when SelectRow focuses a
            // node.
            AssignmentOfGridView();
        }

        #endregion

        private void AssignmentOfGridView()
        {
            // The unboxing cast requires the ID cell to hold a uint.
            uint key = (uint)treeList.FocusedNode["ID"];
            // Cleared first, so a node with no table in DtDict, such as a group node, leaves the
            // grid empty.
            gridControl.DataSource = null;
            if (!_presenter.DtDict.ContainsKey(key)) return;
            gridControl.DataSource = _presenter.DtDict[key];

            // All column settings are applied again after every binding. Auto width is off, so the
            // fixed widths 50 + 80 + 150 + 440 = 720 pixels are kept and a narrower view scrolls.
            gridView.OptionsView.ColumnAutoWidth = false;
            // Index and Self are never editable; Label and Description follow ReadOnly.
            gridView.Columns[IoLabelPresenter.IndexName].OptionsColumn.AllowEdit = false;
            gridView.Columns[IoLabelPresenter.SelfName].OptionsColumn.AllowEdit = false;
            gridView.Columns[IoLabelPresenter.LabelName].OptionsColumn.AllowEdit = !ReadOnly;
            gridView.Columns[IoLabelPresenter.DescriptionName].OptionsColumn.AllowEdit = !ReadOnly;

            gridView.Columns[IoLabelPresenter.IndexName].Width = 50;
            gridView.Columns[IoLabelPresenter.SelfName].Width = 80;
            gridView.Columns[IoLabelPresenter.LabelName].Width = 150;
            gridView.Columns[IoLabelPresenter.DescriptionName].Width = 440;

            gridView.Columns[IoLabelPresenter.LabelName].ColumnEdit = _nameEdit;
            gridView.Columns[IoLabelPresenter.LabelName].ToolTip =
                UITools.GTR("标签名只允许字母开头，且仅含字母、数字及下划线");

            gridView.Columns[IoLabelPresenter.SelfName].ToolTip =
                UITools.GTR("字体蓝色表示实体I/O点，黑色表示虚拟I/O点，橙色表示为实体DO点且已配置为其他用途");
            // An editor opens on a single click in a cell.
            gridView.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
            //UI自动化初始化用
            gridView.Columns[IoLabelPresenter.LabelName].ColumnEdit.AccessibleName = "IoLabelEditor";

            gridView.Columns[IoLabelPresenter.DescriptionName].ColumnEdit = _descriptionEdit;
        }

        /// <summary>
        /// Limits: labels 20 characters and other fields 100. A description with Chinese text is
        /// limited to 50, so a 60-character Chinese description fails while a 60-character ASCII
        /// one passes.
        /// </summary>
        private void gridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // The stored cell value before the edit. An unchanged value returns at once and skips
            // every check.
            var oldValue = (string)gridView.FocusedValue;
            string fieldName = gridView.FocusedColumn.FieldName;
            int maxLen = fieldName == IoLabelPresenter.LabelName ? 20 : 100;

            var newValue = (string)e.Value;
            if (newValue.Equals(oldValue)) return;

            // Default message; the description branch rebuilds it with the matching limit.
            string lenErrInfo = DTOTools.GTR("输入的字符长度不应大于{0}").Replace("{0}", maxLen.ToString());
            if (fieldName == IoLabelPresenter.DescriptionName)
            {
                if (StringHelper.ContainChinese(newValue))
                {
                    // Integer halving: 100 becomes 50.
                    maxLen /= 2;
                    lenErrInfo = DTOTools.GTR("输入的字符中包含中文，总长度不应大于{0}").Replace("{0}", maxLen.ToString()); ;
                }
                else
                {
                    lenErrInfo = DTOTools.GTR("输入的字符长度不应大于{0}").Replace("{0}", maxLen.ToString());
                }
            }

            if (newValue.Length > maxLen)
            {
                e.ErrorText = lenErrInfo;
                e.Valid = false;
                return;
            }

            // Blank values pass here after the length check, so a label may be cleared without the
            // naming checks.
            if (string.IsNullOrWhiteSpace(newValue)) return;

            if (fieldName == IoLabelPresenter.LabelName)
            {
                // While the global point data has unsaved changes, no label may be set.
                if (_presenter.IsGlobalPointVarsNeedSave())
                {
                    e.ErrorText = UITools.GTR("请先保存全局点位的数据");
                    e.Valid = false;
                    return;
                }

                // A keyword returns here. The checks after it do not return, so when both fail,
                // the message from the last failing check is the one shown.
                if (RcProject.IsKeyWord(newValue))
                {
                    e.ErrorText = UITools.GTR("字符串{0}是关键字，不可作为标签名").Replace("{0}", newValue);
                    e.Valid = false;
                    return;
                }

                // The message names the variable already using the label when the presenter can
                // find one.
                if (_presenter.IsContain(newValue))
                {
                    var varName = _presenter.GetVarNameByLabel(newValue);
                    e.ErrorText = string.IsNullOrWhiteSpace(varName)
                        ? UITools.GTR("输入的标签名重复")
                        : UITools.GTR("输入的标签名与{0}重复").Replace("{0}", varName);
                    e.Valid = false;
                }

                if (_presenter.IsProgramFileName(newValue))
                {
                    e.ErrorText = UITools.GTR("字符串{0}是程序文件名，不可作为标签名").Replace("{0}", newValue);
                    e.Valid = false;
                }
            }
        }

        /// <summary>
        /// Edits made before InitControls finishes do not notify the presenter.
        /// </summary>
        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (!_isInitilized) return;

            EventTrigger.TriggerEvent(DataChangedEvent, this, EventArgs.Empty);
        }


        /// <summary>
        /// Collapses the whole tree, expands the group and direction nodes, then focuses the node
        /// for the data size, which rebinds the grid. Another direction only expands the group,
        /// another size leaves the focus where it was, and another label type only collapses the
        /// tree.
        /// </summary>
        public void SelectRow(LabelType labelType, IODirection ioDirection, DataSize dataSize, int indexValue)
        {
            treeList.CollapseAll();
            switch (labelType)
            {
                case LabelType.IOStandard:
                {
                    // Tree IDs follow one pattern: a group base (physical 100, manual 1000,
                    // virtual 1100, global 1200), plus 1 for inputs or 5 for outputs, and then 2,
                    // 3 or 4 for Size1, Size8 or Size16. For example, the physical output BYTE
                    // node is 100 + 5 + 2 = 107.
                    var nodePhysicalIo = treeList.FindNodeByKeyID(100u);
                    if (nodePhysicalIo != null) nodePhysicalIo.Expand();

                    if (ioDirection == IODirection.Input)
                    {
                        var nodePhysicalInput = treeList.FindNodeByKeyID(101u);
                        if (nodePhysicalInput != null) nodePhysicalInput.Expand();

                        TreeListNode nodeTemp = null;
                        if (dataSize == DataSize.Size1) nodeTemp = treeList.FindNodeByKeyID(102u);
                        if (dataSize == DataSize.Size8) nodeTemp = treeList.FindNodeByKeyID(103u);
                        else if (dataSize == DataSize.Size16) nodeTemp = treeList.FindNodeByKeyID(104u);
                        if (nodeTemp != null) treeList.SetFocusedNode(nodeTemp);
                    }
                    else if (ioDirection == IODirection.Output)
                    {
                        var nodePhysicalOutput = treeList.FindNodeByKeyID(105u);
                        if (nodePhysicalOutput != null) nodePhysicalOutput.Expand();

                        TreeListNode nodeTemp = null;
                        if (dataSize == DataSize.Size1) nodeTemp = treeList.FindNodeByKeyID(106u);
                        if (dataSize == DataSize.Size8) nodeTemp = treeList.FindNodeByKeyID(107u);
                        else if (dataSize == DataSize.Size16) nodeTemp = treeList.FindNodeByKeyID(108u);
                        if (nodeTemp != null) treeList.SetFocusedNode(nodeTemp);
                    }
                }
                    break;
                // Slave bus labels live under the virtual group, base 1100.
                case LabelType.IOSlaveBus:
                {
                    var nodeVirtualIo = treeList.FindNodeByKeyID(1100u);
                    if (nodeVirtualIo != null) nodeVirtualIo.Expand();

                    if (ioDirection == IODirection.Input)
                    {
                        var nodeVirtualInput = treeList.FindNodeByKeyID(1101u);
                        if (nodeVirtualInput != null) nodeVirtualInput.Expand();

                        TreeListNode nodeTemp = null;
                        if (dataSize == DataSize.Size1) nodeTemp = treeList.FindNodeByKeyID(1102u);
                        if (dataSize == DataSize.Size8) nodeTemp = treeList.FindNodeByKeyID(1103u);
                        else if (dataSize == DataSize.Size16) nodeTemp = treeList.FindNodeByKeyID(1104u);
                        if (nodeTemp != null) treeList.SetFocusedNode(nodeTemp);
                    }
                    else if (ioDirection == IODirection.Output)
                    {
                        var nodeVirtualOutput = treeList.FindNodeByKeyID(1105u);
                        if (nodeVirtualOutput != null) nodeVirtualOutput.Expand();

                        TreeListNode nodeTemp = null;
                        if (dataSize == DataSize.Size1) nodeTemp = treeList.FindNodeByKeyID(1106u);
                        if (dataSize == DataSize.Size8) nodeTemp = treeList.FindNodeByKeyID(1107u);
                        else if (dataSize == DataSize.Size16) nodeTemp = treeList.FindNodeByKeyID(1108u);
                        if (nodeTemp != null) treeList.SetFocusedNode(nodeTemp);
                    }
                }
                    break;
                // Master bus labels live under the manual group, base 1000.
                case LabelType.IOMasterBus:
                {
                    var nodeManualIo = treeList.FindNodeByKeyID(1000u);
                    if (nodeManualIo != null) nodeManualIo.Expand();

                    if (ioDirection == IODirection.Input)
                    {
                        var nodeManualInput = treeList.FindNodeByKeyID(1001u);
                        if (nodeManualInput != null) nodeManualInput.Expand();

                        TreeListNode nodeTemp = null;
                        if (dataSize == DataSize.Size1) nodeTemp = treeList.FindNodeByKeyID(1002u);
                        if (dataSize == DataSize.Size8) nodeTemp = treeList.FindNodeByKeyID(1003u);
                        else if (dataSize == DataSize.Size16) nodeTemp = treeList.FindNodeByKeyID(1004u);
                        if (nodeTemp != null) treeList.SetFocusedNode(nodeTemp);
                    }
                    else if (ioDirection == IODirection.Output)
                    {
                        var nodeManualOutput = treeList.FindNodeByKeyID(1005u);
                        if (nodeManualOutput != null) nodeManualOutput.Expand();

                        TreeListNode nodeTemp = null;
                        if (dataSize == DataSize.Size1) nodeTemp = treeList.FindNodeByKeyID(1006u);
                        if (dataSize == DataSize.Size8) nodeTemp = treeList.FindNodeByKeyID(1007u);
                        else if (dataSize == DataSize.Size16) nodeTemp = treeList.FindNodeByKeyID(1008u);
                        if (nodeTemp != null) treeList.SetFocusedNode(nodeTemp);
                    }
                }
                    break;
                // Memory labels live under the global group, base 1200.
                case LabelType.IOMemory:
                {
                    var nodeManualIo = treeList.FindNodeByKeyID(1200u);
                    if (nodeManualIo != null) nodeManualIo.Expand();

                    if (ioDirection == IODirection.Input)
                    {
                        var nodeManualInput = treeList.FindNodeByKeyID(1201u);
                        if (nodeManualInput != null) nodeManualInput.Expand();

                        TreeListNode nodeTemp = null;
                        if (dataSize == DataSize.Size1) nodeTemp = treeList.FindNodeByKeyID(1202u);
                        if (dataSize == DataSize.Size8) nodeTemp = treeList.FindNodeByKeyID(1203u);
                        else if (dataSize == DataSize.Size16) nodeTemp = treeList.FindNodeByKeyID(1204u);
                        if (nodeTemp != null) treeList.SetFocusedNode(nodeTemp);
                    }
                    else if (ioDirection == IODirection.Output)
                    {
                        var nodeManualOutput = treeList.FindNodeByKeyID(1205u);
                        if (nodeManualOutput != null) nodeManualOutput.Expand();

                        TreeListNode nodeTemp = null;
                        if (dataSize == DataSize.Size1) nodeTemp = treeList.FindNodeByKeyID(1206u);
                        if (dataSize == DataSize.Size8) nodeTemp = treeList.FindNodeByKeyID(1207u);
                        else if (dataSize == DataSize.Size16) nodeTemp = treeList.FindNodeByKeyID(1208u);
                        if (nodeTemp != null) treeList.SetFocusedNode(nodeTemp);
                    }
                }
                    break;
            }

            // A negative index skips row selection. Otherwise the rows of the newly bound grid are
            // scanned and the first whose Index cell parses to indexValue is focused and selected;
            // with no match, the selection is only cleared.
            if (indexValue >= 0)
            {
                gridView.ClearSelection();
                for (int i = 0; i < gridView.RowCount; i++)
                {
                    if (indexValue == int.Parse(gridView.GetRowCellValue(i, IoLabelPresenter.IndexName).ToString()))
                    {
                        gridView.FocusedRowHandle = i;
                        gridView.SelectRow(i);
                        break;
                    }
                }
            }
        }
    }
}
