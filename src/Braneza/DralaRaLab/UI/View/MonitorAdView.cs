/*
 * Shows AD and DA channel tables in a DevExpress grid beside a tree of channel types, and sends
 * edits, switch clicks and a context-menu command to a MonitorAdPresenter. The constructor creates
 * an MVVMContext whose view model is that presenter, subscribes the presenter to the view's
 * events, and copies name, text and controller from the DocumentInfo. InitControls binds the tree,
 * hooks the grid events and starts a 200 ms timer that calls presenter.OnTimer. Focusing a tree
 * node swaps the grid's DataSource to one of four presenter tables and records CurNodeType.
 * CurNodeType later decides which cells may be edited and when the ON/OFF guard applies.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.EventArgs;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using DevExpress.Utils.Menu;
using DevExpress.Utils;
using Braneza.DralaRaLab.BLL.Core;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Braneza.DralaRaLab.BLL.Config;

namespace Braneza.DralaRaLab.UI.View
{
    public class MonitorAdView : TreeSwitchShowView, IMonitorAdView
    {
        /// <summary>
        /// Context menu opened on a non-left mouse-up over the grid; InitGridView() fills it with a
        /// single item.
        /// </summary>
        private DXPopupMenu _menu = new DXPopupMenu(null);

        #region Fields

        /// <summary>
        /// View model fetched once in DoDataBind; every handler in this view goes through this
        /// reference.
        /// </summary>
        private MonitorAdPresenter _presenter;
        private MVVMContext _mvvmContext;
        /// <summary>
        /// Created and started in InitControls; the HandleDestroyed handler stops it.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Three-decimal numeric editor that OnCustomRowCellEditForEditing hands to DA value cells.
        /// </summary>
        private RepositoryItemTextEdit _doubleEdit;

        #endregion

        #region Event

        /// <summary>
        /// OnRowCellClick raises SwitchOn and SwitchOff after it has flipped the clicked Switch
        /// cell, and the context menu raises RefreshLabels; DoDataBind subscribes the presenter to
        /// all three.
        /// </summary>
        public event EventHandler SwitchOnEvent;
        public event EventHandler SwitchOffEvent;
        public event EventHandler RefreshLabelsEvent;

        #endregion

        #region Properties

        public GridControl GridControl { get; set; }
        public GridView MainGridView { get; set; }

        /// <summary>
        /// Asks the MVVM context on each call, so it can only be used until the Disposed handler
        /// sets _mvvmContext to null.
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<MonitorAdPresenter>(); }
        }

        /// <summary>
        /// Time of the last grid cell click, or of InitControls if no cell has been clicked yet.
        /// </summary>
        public DateTime ClickDateTime { get; private set; }

        /// <summary>
        /// ID of the tree node whose table is bound. It changes only when AssignmentOfMainGridView
        /// actually swaps tables, whereas CurFocusNodeType reads the focused node live.
        /// </summary>
        public uint CurNodeType { get; private set; }

        public uint CurFocusNodeType
        {
            // Needs a focused node whose ID value is stored as a uint, because the cast unboxes
            // directly.
            get { return (uint)TreeList.FocusedNode["ID"]; }
        }

        public string FocusColName
        {
            get { return MainGridView.FocusedColumn.FieldName; }
        }

        public DataRow FocusRow
        {
            get { return MainGridView.GetFocusedDataRow(); }
        }

        /// <summary>
        /// Set to true only when OnShowingEditor allows a DA value edit, and reset by
        /// OnShownEditor, so it is true only while the editor is opening.
        /// </summary>
        public bool IsEditing { get; private set; }

        #endregion

        #region Construct

        /// <summary>
        /// The order matters: DoDataBind needs the context to fetch the presenter, and InitView
        /// writes the controller into that presenter.
        /// </summary>
        public MonitorAdView(DocumentInfo param)
        {
            InitMvvmContext();
            DoDataBind();
            InitView(param);
            IsEditing = false;
            DoAfterDisposed();
        }

        #endregion

        #region Init

        public void InitMvvmContext()
        {
            // Passing this view as the constructor parameter lets the presenter call back through
            // IMonitorAdView.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(MonitorAdPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<MonitorAdPresenter>();
            Load += _presenter.OnViewLoad;
            SwitchOnEvent += _presenter.OnSwitchOn;
            SwitchOffEvent += _presenter.OnSwitchOff;
            RefreshLabelsEvent += _presenter.OnRefreshLabelsShow;
        }

        /// <summary>
        /// Builds the control shown beside the tree. MainGridView must exist before
        /// InitGridControl, which makes it the MainView, and BeginInit/EndInit bracket the setup so
        /// the settings are applied together.
        /// </summary>
        protected override Control CreateShowPanel()
        {
            GridControl = new GridControl();
            MainGridView = new GridView();

            ((System.ComponentModel.ISupportInitialize)GridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MainGridView).BeginInit();

            InitGridControl(GridControl);

            GridControl.ViewCollection.AddRange(new BaseView[] { MainGridView });

            MainGridView.Name = "mainGridView";

            InitGridView(MainGridView);

            ((System.ComponentModel.ISupportInitialize)GridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)MainGridView).EndInit();

            return GridControl;
        }

        private void InitGridControl(GridControl gridControl)
        {
            gridControl.Dock = DockStyle.Fill;
            gridControl.Location = new System.Drawing.Point(0, 0);
            gridControl.MainView = MainGridView;
            gridControl.Margin = new System.Windows.Forms.Padding(0);
            gridControl.Name = "gridControl";
            gridControl.Size = new System.Drawing.Size(395, 495);
            gridControl.TabIndex = 0;
        }

        /// <summary>
        /// Turns off filtering, the find panel, the column, footer and group menus, sorting and
        /// column moving, and hides the group panel and the row indicator, so users cannot
        /// rearrange the live channel rows.
        /// </summary>
        private void InitGridView(GridView gridView)
        {
            gridView.GridControl = GridControl;

            gridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            gridView.OptionsCustomization.AllowFilter = false;

            gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            gridView.OptionsFilter.AllowFilterEditor = false;
            gridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            gridView.OptionsFilter.AllowMRUFilterList = false;
            gridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;

            gridView.OptionsFind.AllowFindPanel = false;

            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView.OptionsMenu.ShowSplitItem = false;

            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;

            gridView.OptionsDetail.DetailMode = DetailMode.CaptionsOnlyExpanded;
            gridView.OptionsDetail.ShowDetailTabs = false;
            gridView.OptionsDetail.ShowEmbeddedDetailIndent = DefaultBoolean.True;

            gridView.OptionsCustomization.AllowSort = false;
            gridView.OptionsCustomization.AllowColumnMoving = false;

            gridView.GroupFormat = "[#image]{1}{2}";
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }

        /// <summary>
        /// Cleanup runs in two stages. When the handle goes, the timer stops and the grid drops its
        /// data source, so no tick or binding touches a dead control. When the view is disposed,
        /// the MVVM context is released, and any exception from that is only logged.
        /// </summary>
        public void DoAfterDisposed()
        {
            this.HandleDestroyed += (sender, args) =>
            {
                _timer?.Stop();
                if (GridControl != null) GridControl.DataSource = null;
            };

            this.Disposed += (sender, args) =>
            {
                try
                {
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
            };
        }

        private void InitView(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
            // The as cast means a Tag that is not a Controller leaves the presenter's Controller
            // null.
            _presenter.Controller = param.Tag as Controller;
        }

        public uint CurrentNodeId
        {
            get { return (uint)TreeList.FocusedNode[MonitorIoColumnHeaderStr.IdName]; }
            // Focusing the node with this key raises FocusedNodeChanged, which rebinds the grid
            // through AssignmentOfMainGridView.
            set
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = TreeList.FindNodeByKeyID(value);
                TreeList.SetFocusedNode(node);
            }
        }

        /// <summary>
        /// Binds the tree to the presenter's TreeDt, so the presenter must be loaded first. The
        /// timer then ticks into OnTimer five times a second.
        /// </summary>
        public void InitControls()
        {
            ClickDateTime = DateTime.Now;
            InitTreeList();
            InitGridView();
            InitDoubleEdit();
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 200;
            _timer.Tick += _presenter.OnTimer;
            _timer.Start();
            MainGridView.CustomDrawCell += gridView_CustomDrawCell;
            MainGridView.RowCellStyle += gridView_RowCellStyle;
        }

        /// <summary>
        /// Label and Description cells are light gray except on the focused row, where the
        /// assignment inside the conditional resets the back colour to Color.Empty. A Self cell the
        /// presenter reports as in use turns blue, or dark orange when IsAoOutOfCtrl is true; blank
        /// or unused cells keep the default colour, as the column tooltip describes.
        /// </summary>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            string cellValue;
            if (e.Column.FieldName == MonitorAdPresenter.LabelName || e.Column.FieldName == MonitorAdPresenter.DescriptionName)
            {
                var backColor = MainGridView.FocusedRowHandle != e.RowHandle ? UiStyle.LightGray : e.Appearance.BackColor = Color.Empty;
                e.Appearance.BackColor = backColor;
            }
            else if (e.Column.FieldName == MonitorAdPresenter.SelfName)
            {
                cellValue = e.CellValue as string;
                if (string.IsNullOrWhiteSpace(cellValue)) return;
                if (_presenter.IsUsing(cellValue))
                    e.Appearance.ForeColor = _presenter.IsAoOutOfCtrl(cellValue) ? Color.DarkOrange : Color.Blue;
            }
        }

        /// <summary>
        /// Applies the same Self-column colouring at draw time, with the same blue and dark-orange
        /// rule and the same skip for blank values.
        /// </summary>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == MonitorAdPresenter.SelfName)
            {
                string cellValue = e.CellValue as string;
                if (string.IsNullOrWhiteSpace(cellValue)) return;
                if (_presenter.IsUsing(cellValue))
                    e.Appearance.ForeColor = _presenter.IsAoOutOfCtrl(cellValue) ? Color.DarkOrange : Color.Blue;
            }
        }

        /// <summary>
        /// The mask "########0.000" allows up to nine integer digits and exactly three decimals and
        /// also formats the display, so 12.5 shows as 12.500. Adding it to RepositoryItems lets the
        /// grid reuse it for editing.
        /// </summary>
        private void InitDoubleEdit()
        {
            _doubleEdit = new RepositoryItemTextEdit();
            _doubleEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            _doubleEdit.Mask.EditMask = "########0.000";
            _doubleEdit.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Strong;
            _doubleEdit.Mask.UseMaskAsDisplayFormat = true;
            GridControl.RepositoryItems.Add(_doubleEdit);
        }

        /// <summary>
        /// Turns off clipboard copying. Editor gating stays in this view, while value changes and
        /// validation go to the presenter. The menu is cleared before its one item is added, so a
        /// second call does not duplicate it.
        /// </summary>
        private void InitGridView()
        {
            MainGridView.OptionsClipboard.AllowCopy = DefaultBoolean.False;
            MainGridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
            MainGridView.OptionsClipboard.CopyCollapsedData = DefaultBoolean.False;

            MainGridView.ShowingEditor += OnShowingEditor;
            MainGridView.ShownEditor += OnShownEditor;
            MainGridView.CellValueChanged += _presenter.OnCellValueChanged;
            MainGridView.ValidatingEditor += _presenter.OnValidatingEditor;

            MainGridView.CustomRowCellEditForEditing += OnCustomRowCellEditForEditing;

            MainGridView.RowCellClick += OnRowCellClick;
            MainGridView.MouseUp += gridView_MouserUp;

            DXMenuItem item = new DXMenuItem(UITools.GTR("刷新标签"), new EventHandler(OnMenuItemClicked));

            _menu.Items.Clear();
            _menu.Items.Add(item);
        }

        /// <summary>
        /// Any button except the left one, such as right or middle, opens the menu at the cursor,
        /// in coordinates relative to GridControl.
        /// </summary>
        private void gridView_MouserUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                return;
            _menu.ShowPopup(GridControl, e.Location);
        }

        private void OnMenuItemClicked(object sender, EventArgs e)
        {
            // Raised with a null sender; the presenter's OnRefreshLabelsShow does the refresh.
            EventTrigger.TriggerEvent(RefreshLabelsEvent, null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Only the Switch column toggles. The guards run in order: teach-pad control authority,
        /// otherwise a message is printed; a connected controller; a non-blank value, upper-cased
        /// so "on" matches "ON". On a DA node the toggle is refused with a message when
        /// IsAoOutOfCtrl reports the row's Self channel as already configured.
        /// </summary>
        private void OnRowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Column.FieldName == MonitorAdPresenter.SwitchName)
            {
                if (_presenter.Controller.CtrlAuthority.Authority != MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
                {
                    Logger.PrintTranslatedMessage("无控制权，无法进行该操作");
                    return;
                }

                if (!_presenter.Controller.ConfirmConnected(true, true)) return;
                string cellValue = e.CellValue as string;
                if (string.IsNullOrWhiteSpace(cellValue)) return;
                cellValue = cellValue.ToUpper();
                if (CurNodeType == (uint)ad_da_type_def.AD_DA_TYPE_DA_DATA)
                {
                    if (cellValue == "OFF" || cellValue == "ON")
                    {
                        string aoSelf = FocusRow[MonitorAdPresenter.SelfName] as string;
                        if (_presenter.IsAoOutOfCtrl(aoSelf))
                        {

                            Logger.PrintMessage(UITools.GTR("{0}已被配置，无法改变输出状态").Replace("{0}", aoSelf ?? ""));
                            return;
                        }
                    }
                }

                // The row is flipped before the event is raised, so a handler that reads FocusRow
                // sees the new state; clicking "off" writes "ON" and raises SwitchOnEvent. A value
                // other than ON or OFF changes nothing.
                if (cellValue == "OFF")
                {
                    FocusRow[FocusColName] = "ON";
                    EventTrigger.TriggerEvent(SwitchOnEvent, null, null);
                }
                else if (cellValue == "ON")
                {
                    FocusRow[FocusColName] = "OFF";
                    EventTrigger.TriggerEvent(SwitchOffEvent, null, null);
                }
            }

            // Every click, in any column, stamps ClickDateTime and refreshes the view.
            ClickDateTime = DateTime.Now;
            MainGridView.RefreshData();
        }

        /// <summary>
        /// Uses the same test as OnShowingEditor: only the Value column of a DA node gets the
        /// three-decimal editor. A DA node is the DA ID or the DA ID plus 5, which
        /// AssignmentOfMainGridView maps to DaDt and DaEtherCatDt.
        /// </summary>
        private void OnCustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            if (
                (
                CurNodeType == (uint)ad_da_type_def.AD_DA_TYPE_DA_DATA
                || CurNodeType == (uint)ad_da_type_def.AD_DA_TYPE_DA_DATA + 5
                )
                && FocusColName == MonitorAdPresenter.ValueName)
                e.RepositoryItem = _doubleEdit;
        }
        #region TreeList

        /// <summary>
        /// KeyFieldName and ParentFieldName build the hierarchy from the flat TreeDt rows. The Tag
        /// column is hidden because it holds the int[] column widths that AssignmentOfMainGridView
        /// reads.
        /// </summary>
        private void InitTreeList()
        {
            TreeList.DataSource = _presenter.TreeDt;
            TreeList.KeyFieldName = "ID";
            TreeList.ParentFieldName = "ParentID";
            TreeList.OptionsBehavior.Editable = false;
            TreeList.Columns["Tag"].Visible = false;
            TreeList.ExpandAll();
            TreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(OnFocusNodeChanged);
        }

        private void OnFocusNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            AssignmentOfMainGridView();
        }

        /// <summary>
        /// Any ID outside the four cases returns early and keeps the previous table. The reference
        /// comparison skips the rebuild when the same table is focused again. Clearing the columns
        /// lets the view build them from the new table, and widths from the node's Tag are then
        /// applied by index with auto width off; {60, 120} sets the first two columns. Any
        /// exception in the try block is caught and discarded.
        /// </summary>
        private void AssignmentOfMainGridView()
        {
            uint id = (uint)TreeList.FocusedNode["ID"];
            object dt = GridControl.DataSource;
            switch (id)
            {
                case (uint)ad_da_type_def.AD_DA_TYPE_AD_DATA:
                    dt = _presenter.AdDt;
                    break;
                case (uint)ad_da_type_def.AD_DA_TYPE_DA_DATA:
                    dt = _presenter.DaDt;
                    break;
                case (uint)ad_da_type_def.AD_DA_TYPE_AD_DATA + 5:
                    dt = _presenter.AdEtherCatDt;
                    break;
                case (uint)ad_da_type_def.AD_DA_TYPE_DA_DATA + 5:
                    dt = _presenter.DaEtherCatDt;
                    break;
                default:
                    return;
            }

            try
            {
                if (dt != GridControl.DataSource)
                {
                    CurNodeType = CurFocusNodeType;
                    MainGridView.Columns.Clear();
                    GridControl.DataSource = dt;

                    int[] customColumnWidth = (int[])TreeList.FocusedNode["Tag"];
                    MainGridView.OptionsView.ColumnAutoWidth = false;
                    for (int i = 0; i < customColumnWidth.Length; i++)
                        MainGridView.Columns[i].Width = customColumnWidth[i];

                    MainGridView.Columns[MonitorAdPresenter.SelfName].ToolTip = UITools.GTR("字体蓝色表示实体AD/DA通道，黑色表示虚拟AD/DA通道，橙色表示为实体DA通道且已配置为其他用途");
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Cancels every edit except a Value cell on a DA node, and that edit is also cancelled
        /// when ConfirmConnected returns false.
        /// </summary>
        private void OnShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (
                 (
                 CurNodeType == (uint)ad_da_type_def.AD_DA_TYPE_DA_DATA || CurNodeType == (uint)ad_da_type_def.AD_DA_TYPE_DA_DATA + 5
                 )
                 && FocusColName == MonitorAdPresenter.ValueName)
            {
                if (!_presenter.Controller.ConfirmConnected(true, true))
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    e.Cancel = false;
                    IsEditing = true;
                }
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// The editor is now shown, so the flag set in OnShowingEditor is cleared.
        /// </summary>
        private void OnShownEditor(object sender, System.EventArgs e)
        {
            IsEditing = false;
        }

        #endregion
    }
}
