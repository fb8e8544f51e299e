/*
 * Hosts three read-only grids for IRLink stations, the slaves of the focused station and the
 * slaves still available to add, with add and remove buttons for stations and for slaves. The view
 * keeps no data of its own. A presenter is handed in through DataBind. Buttons and grid events
 * only raise presenter events, and the presenter pushes DataTables back through the Refresh...View
 * methods and reads the selection through the GetFocused methods. ConfigSlave is the one method
 * that edits data: it opens a per-module dialog on a copy and writes accepted values back.
 * Handlers are attached only in DataBind, so until it runs the view shows grids but reacts to
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class IRLinkSettingSubView : UserControl
    {
        #region 属性

        /// <summary>
        /// Read by GetListControl, which wraps each entry in one ControlItemShowStrategy.
        /// </summary>
        public List<System.Windows.Forms.Control> ListControlButton = new List<System.Windows.Forms.Control>();
        /// <summary>
        /// One strategy per collected control. Refresh asks each one to update its control from
        /// Presenter.Controller.
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        /// <summary>
        /// Assigned by DataBind and null until then. Every event handler and GetListControl
        /// dereference it.
        /// </summary>
        public Braneza.DralaRaLab.UI.Presenter.IRLinkSettingPresenter Presenter { get; set; }
        #endregion
        #region 变量
        #endregion

        #region 构造
        /// <summary>
        /// 构造函数
        /// </summary>
        public IRLinkSettingSubView()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it configures the grid views that
            // InitializeComponent creates.
            InitialViewControls();
            // Docking is set after the designer layout, so the view fills whatever container hosts
            // it.
            this.Dock = DockStyle.Fill;
        }

        #endregion
        #region 方法

        /// <summary>
        /// 初始化视图窗口
        /// </summary>
        private void InitialViewControls()
        {
            //stationview
            SetGridViewProperty(gridViewStation);
            SetGridViewProperty(gridViewSlave);
            SetGridViewProperty(gridViewAvailableSlave);
        }

        /// <summary>
        /// All three grids are single-select, read-only lists with no sorting, filtering, column
        /// moving or menus. Keeping the row order fixed lets focused row handles be used as list
        /// indexes.
        /// </summary>
        private void SetGridViewProperty(DevExpress.XtraGrid.Views.Grid.GridView gridview)
        {
            // With only one row selectable, the focused row handle read by the GetFocused methods
            // is the whole selection.
            gridview.OptionsSelection.MultiSelect = false;
            // Editing is off at both levels, so cells never write back into the bound DataTables.
            gridview.OptionsBehavior.Editable = false;
            gridview.OptionsBehavior.ReadOnly = true;
            // Copying is still allowed, and it includes column headers, so a user can paste the
            // contents out.
            gridview.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            gridview.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.True;
            gridview.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
            gridview.OptionsCustomization.AllowColumnMoving = false;
            // Filtering would hide rows and sorting would reorder them. Either would change which
            // data row a row handle points to.
            gridview.OptionsCustomization.AllowFilter = false;
            gridview.OptionsCustomization.AllowSort = false;
            // With the column, footer and group panel menus off, users have no other route to
            // group, filter or sort.
            gridview.OptionsMenu.EnableColumnMenu = false;
            gridview.OptionsMenu.EnableFooterMenu = false;
            gridview.OptionsMenu.EnableGroupPanelMenu = false;
            gridview.OptionsMenu.ShowAutoFilterRowItem = false;
            gridview.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridview.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridview.OptionsMenu.ShowSplitItem = false;
            // Hiding the group panel also removes drag-to-group, which would reorder rows and add
            // group row handles.
            gridview.OptionsView.ShowGroupPanel = false;
            // Columns keep their own widths instead of being squeezed to the grid width. A
            // horizontal scroll bar appears when they do not fit.
            gridview.OptionsView.ColumnAutoWidth = false;
        }

        /// <summary>
        /// 刷新显示页面
        /// </summary>
        public void Refresh()
        {
            // Does nothing until GetListControl has filled ListControlItem. The method hides
            // Control.Refresh rather than overriding it, so a call made through a Control or
            // UserControl reference runs the base repaint instead.
            foreach (ControlItemShowStrategy _item in ListControlItem)
            {
                // Needs Presenter to be set by DataBind first; otherwise Presenter.Controller
                // throws.
                _item.RefreshShow(this.Presenter.Controller, false);
            }
        }
        /// <summary>
        /// 获取需要管理的button列表
        /// </summary>
        public void GetListControl()
        {
            // The list is filled by walking the control tree from this view. Each call to
            // GetListControl adds another set of strategy entries, so it should be called only
            // once per view.
            GetListControlButton(this);

            // Presenter must already be set, because each strategy is built from
            // Presenter.Controller.
            foreach (Control _button in ListControlButton)
            {
                // Every collected control is enabled only for a maintenance user with control
                // authority, and only when not debugging and not in repeat mode.
                ListControlItem.Add(new ControlItemShowStrategy(_button, this.Presenter.Controller, 
                    ControlItemShowStrategy.Type.Enble)
                {
                    UserMode = MelraLia.M_EUSER_MODE.USER_MANAGE,
                    CtrlAuthority = true,
                    Debugging = false,
                    RepeatMode = false
                });
            }
        }

        public void GetListControlButton(System.Windows.Forms.Control control)
        {
        }


        /// <summary>
        /// 属性绑定
        /// </summary>
        /// <param Name="_presenter"></param>
        public void DataBind(IRLinkSettingPresenter _presenter)
        {
            //Presenter就是Presenter视图
            this.Presenter = _presenter;


            //按钮绑定事件
            btnAddStation.Click += new System.EventHandler(this.btnAddStation_Click);
            // Handlers are added with +=, so calling DataBind twice attaches each one twice, and
            // every click then raises its presenter event twice.
            btnMinusStation.Click += new System.EventHandler(this.btnMinusStation_Click);
            btnAddSlave.Click += new System.EventHandler(this.btnAddSlave_Click);
            btnMinusSlave.Click += new System.EventHandler(this.btnMinusSlave_Click);
            //绑定站点变更监事件
            gridViewStation.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.StationView_FocusedRowChanged);
            //绑定从站双击事件
            gridViewSlave.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(gridViewSlave_RowClick);

        }


        private void btnAddStation_Click(object sender, EventArgs e)
        {
            // The buttons only raise presenter events and pass no arguments. The presenter reads
            // the focused indexes back through the GetFocused methods.
            EventTrigger.TriggerEvent(this.Presenter.OnAddStation, null, null);
        }
        private void btnMinusStation_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(this.Presenter.OnMinusStation, null, null);
        }
        private void btnAddSlave_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(this.Presenter.OnAddSlave, null, null);
        }
        private void btnMinusSlave_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(this.Presenter.OnMinusSlave, null, null);
        }

        private void StationView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Fires on every focus change, including changes caused by SetSpecificStationFocused
            // and by rebinding the station grid. The presenter should expect to be called again
            // while it is refreshing.
            EventTrigger.TriggerEvent(this.Presenter.OnStationFocused, null, null);     
        }

        private void gridViewSlave_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // A double click is the only thing that opens module setup. A single click just moves
            // focus.
            if (e.Clicks >= 2)
            {
                // Clicks counts the clicks in the sequence, so a triple click also reaches this
                // line.
                EventTrigger.TriggerEvent(this.Presenter.OnSlaveClicked, null, null);
            }
            else { }
        }

        /// <summary>
        /// 刷新IRLink站点清单
        /// </summary>
        /// <param name="stationDt"></param>
        public void RefreshStationView(DataTable stationDt)
        {
            // Replacing the DataSource rebuilds the rows and can move focus, which raises
            // FocusedRowChanged.
            this.gridControlStation.DataSource = stationDt;

        }

        /// <summary>
        /// 刷新IRLink从站清单
        /// </summary>
        /// <param name="slaveDt"></param>
        public void RefreshSlaveView(DataTable slaveDt)
        {
            // No focus handler is attached to the slave grid, so rebinding it raises no presenter
            // event, unlike the station grid.
            this.gridControlSlave.DataSource = slaveDt;        
        }
       
        /// <summary>
        /// 刷新IRLink待选从站清单
        /// </summary>
        /// <param name="avaSlaveDt"></param>
        public void RefreshAvailableSlaveView(DataTable avaSlaveDt)
        {
            // This grid has no event handlers. The presenter only reads its focus through
            // GetFocusedAvaSlaveIndex.
            this.gridControlAvailableSlave.DataSource = avaSlaveDt;
        }

        /// <summary>
        /// 获取站点聚焦索引
        /// </summary>
        /// <returns></returns>
        public int GetFocusedStationIndex()
        {
            // The value is a grid row handle, not a data row index. When nothing is focused it can
            // be negative, so callers must check it before indexing.
            return gridViewStation.FocusedRowHandle;
        }

        /// <summary>
        /// 获取从站聚焦索引
        /// </summary>
        /// <returns></returns>
        public int GetFocusedSlaveIndex()
        {
            // Follows the same row-handle rule as the station index, so callers check it before
            // indexing the slave data.
            return gridViewSlave.FocusedRowHandle;
        }

        /// <summary>
        /// 获取可选从站聚焦索引
        /// </summary>
        /// <returns></returns>
        public int GetFocusedAvaSlaveIndex()
        {
            return gridViewAvailableSlave.FocusedRowHandle;
        }

        /// <summary>
        /// Opens the setup dialog for one module type and writes the confirmed values back into
        /// slaveList[0]. The dialog receives a field-by-field copy of the list, so cancelling
        /// leaves slaveList untouched. On OK, only the first entry is updated, so slaveList must
        /// hold at least one item or the indexer throws. An empty list passes the copy loop and
        /// fails only when OK is pressed. The return value is always 0, whatever the dialog result.
        /// </summary>
        public int ConfigSlave(eIRSlaveType targetSlaveType, List<MelraLia.M_IR_MOD_PARAM> slaveList)
        {
            //拷贝数据
            List<MelraLia.M_IR_MOD_PARAM> duplicateSlaveList = new List<MelraLia.M_IR_MOD_PARAM>();

            // Copy only the fields that the four dialogs read: the type plus the ADC, DAC and ENC
            // parameter groups. A field added to M_IR_MOD_PARAM later would not reach the dialog
            // unless it is copied here too.
            foreach (MelraLia.M_IR_MOD_PARAM _slaveItem in slaveList)
            {
                MelraLia.M_IR_MOD_PARAM newItem = new MelraLia.M_IR_MOD_PARAM();
                newItem.eType = _slaveItem.eType;
                newItem.ADCParam.range = _slaveItem.ADCParam.range;
                newItem.ADCParam.oversamp = _slaveItem.ADCParam.oversamp;
                newItem.DACParam.cha_range = _slaveItem.DACParam.cha_range;
                newItem.DACParam.chb_range = _slaveItem.DACParam.chb_range;
                newItem.DACParam.chc_range = _slaveItem.DACParam.chc_range;
                newItem.DACParam.chd_range = _slaveItem.DACParam.chd_range;
                newItem.ENCParam.ch0reverse = _slaveItem.ENCParam.ch0reverse;
                newItem.ENCParam.ch1reverse = _slaveItem.ENCParam.ch1reverse;
                newItem.ENCParam.sampdepth = _slaveItem.ENCParam.sampdepth;
                newItem.ENCParam.samptime = _slaveItem.ENCParam.samptime;
                // The copy keeps slaveList's order and count, so the dialog's first entry is the
                // same one that OK writes back to.
                duplicateSlaveList.Add(newItem);
            }

            DialogResult drResult = DialogResult.Cancel;

            // Types without a case open no dialog and change nothing. drResult stays Cancel for
            // them.
            switch (targetSlaveType)
            {
                case eIRSlaveType.ID_SLAVE_TYPE_4AD:
                    {
                        IRLink4ADConfigView configView = new IRLink4ADConfigView(duplicateSlaveList);
                        // The title goes through UITools.GTR, as every user-visible string in this
                        // view does.
                        drResult = DevExpress.XtraEditors.XtraDialog.Show(configView, UITools.GTR("4AD配置"), MessageBoxButtons.OKCancel);

                        // getconfig
                        if (drResult == System.Windows.Forms.DialogResult.OK)
                        {
                            // Write back only after OK, and only the parameter group this module
                            // type owns. The other groups in slaveList[0] keep their old values.
                            slaveList[0].ADCParam.range = configView.Range;
                            slaveList[0].ADCParam.oversamp = configView.Rate;
                        }
                        break;
                    }
                case eIRSlaveType.ID_SLAVE_TYPE_4DA:
                    {
                        IRLink4DAConfigView configView = new IRLink4DAConfigView(duplicateSlaveList);
                        drResult = DevExpress.XtraEditors.XtraDialog.Show(configView, UITools.GTR("4DA配置"), MessageBoxButtons.OKCancel);

                        // getconfig
                        if (drResult == System.Windows.Forms.DialogResult.OK)
                        {
                            // On OK all four channel ranges are written together. A channel the
                            // user left alone gets whatever the dialog property returns for it.
                            slaveList[0].DACParam.cha_range = configView.Cha_Range;
                            slaveList[0].DACParam.chb_range = configView.Chb_Range;
                            slaveList[0].DACParam.chc_range = configView.Chc_Range;
                            slaveList[0].DACParam.chd_range = configView.Chd_Range;
                        }
                        break;
                    }
                // 8AD shares the ADC group and the same Range and Rate properties with 4AD, only
                // through its own dialog type.
                case eIRSlaveType.ID_SLAVE_TYPE_8AD:
                    {
                        IRLink8ADConfigView configView = new IRLink8ADConfigView(duplicateSlaveList);
                        drResult = DevExpress.XtraEditors.XtraDialog.Show(configView, UITools.GTR("8AD配置"), MessageBoxButtons.OKCancel);

                        // getconfig
                        if (drResult == System.Windows.Forms.DialogResult.OK)
                        {
                            slaveList[0].ADCParam.range = configView.Range;
                            slaveList[0].ADCParam.oversamp = configView.Rate;
                        }
                        break;
                    }
                case eIRSlaveType.ID_SLAVE_TYPE_2ENC:
                    {
                        IRLink2ENCConfigView configView = new IRLink2ENCConfigView(duplicateSlaveList);
                        drResult = DevExpress.XtraEditors.XtraDialog.Show(configView, UITools.GTR("2ENC配置"), MessageBoxButtons.OKCancel);

                        // getconfig
                        if (drResult == System.Windows.Forms.DialogResult.OK)
                        {
                            // Both reverse flags and both sampling settings are replaced together
                            // on OK.
                            slaveList[0].ENCParam.ch0reverse = configView.Ch0_Reverse;
                            slaveList[0].ENCParam.ch1reverse = configView.Ch1_Reverse;
                            slaveList[0].ENCParam.sampdepth = configView.SampDepth;
                            slaveList[0].ENCParam.samptime = configView.SampleTime;
                        }
                        break;
                    }
                // Values outside the named members also land here, since a C# enum can hold any
                // value of its underlying type.
                default:
                    break;
            }
            return 0;
        }

        //聚焦相关
        /// <summary>
        /// 设置指定站点聚焦
        /// </summary>
        /// <param name="nStationId">站点索引</param>
        public void SetSpecificStationFocused(int nStationId)
        {
            // Out-of-range ids are ignored so the current focus stays as it is. The index is used
            // directly as a row handle, so it only matches a row when the grid is neither grouped
            // nor sorted. SetGridViewProperty turns sorting off.
            if (gridViewStation.RowCount <= nStationId)
            {
                //不设置
            }
            else
            {
                // Only the upper bound is checked, and a negative id is passed to FocusedRowHandle
                // as it is. With 3 rows, id 2 focuses the last row and id 3 is ignored.
                gridViewStation.FocusedRowHandle = nStationId;
            }
        }

        /// <summary>
        /// 设置指定从站聚焦
        /// </summary>
        /// <param name="nSlaveId">从站索引</param>
        public void SetSpecificSlaveFocused(int nSlaveId)
        {
            // Same rule as the station grid: an id at or beyond RowCount leaves the slave focus
            // unchanged.
            if (gridViewSlave.RowCount <= nSlaveId)
            {
                //不设置
            }
            else 
            {
                // Setting slave focus raises no presenter event, because gridViewSlave has no
                // FocusedRowChanged handler.
                gridViewSlave.FocusedRowHandle = nSlaveId;
            }
        }
        #endregion

        #region 组件设计器生成的代码

        private InoSimpleButton btnAddStation;
        private InoSimpleButton btnMinusStation;
        /// <summary>
        /// The three grid controls are bound to DataTables by the Refresh...View methods. Each
        /// shows its MainView.
        /// </summary>
        private RenroRix gridControlStation;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewStation;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoSimpleButton btnMinusSlave;
        private RenroRix gridControlSlave;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSlave;
        private InoSimpleButton btnAddSlave;
        private RenroRix gridControlAvailableSlave;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAvailableSlave;
        /// <summary>
        /// gridView1 and gridView2 sit in the ViewCollection of the available-slave and slave
        /// grids. MainView decides which view is shown, and SetGridViewProperty does not configure
        /// these two.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;

        /// <summary>
        /// Stays null unless the designer adds non-visual components, which is why Dispose checks
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose also disposes child controls such as the grids, buttons and layout
            // panels through the Controls collection.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-column outer table. The station grid and its buttons sit on the left, a
        /// 40-pixel spacer column in the middle, and on the right the slave grid above the
        /// available-slave grid with the slave buttons below. In each 50/50 button row the + button
        /// is anchored right and the − button left, so each pair meets at the centre. Each
        /// BeginInit and SuspendLayout defers grid and layout work until all properties are set.
        /// The matching EndInit, ResumeLayout and PerformLayout calls at the end must stay paired
        /// with them.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAddStation = new InoSimpleButton();
            this.gridControlStation = new RenroRix();
            this.gridViewStation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnMinusStation = new InoSimpleButton();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            this.btnMinusSlave = new InoSimpleButton();
            this.gridControlSlave = new RenroRix();
            this.gridViewSlave = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAddSlave = new InoSimpleButton();
            this.gridControlAvailableSlave = new RenroRix();
            this.gridViewAvailableSlave = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStation)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSlave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSlave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAvailableSlave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAvailableSlave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAddStation
            // 
            this.btnAddStation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAddStation.AutoSize = true;
            this.btnAddStation.Location = new System.Drawing.Point(57, 385);
            this.btnAddStation.Margin = new System.Windows.Forms.Padding(5);
            this.btnAddStation.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnAddStation.Name = "btnAddStation";
            this.btnAddStation.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnAddStation.Size = new System.Drawing.Size(80, 25);
            this.btnAddStation.TabIndex = 0;
            this.btnAddStation.Text = UITools.GTR("+");
            // 
            // gridControlStation
            // 
            this.inoTableLayoutPanel2.SetColumnSpan(this.gridControlStation, 2);
            this.gridControlStation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlStation.Location = new System.Drawing.Point(5, 5);
            this.gridControlStation.MainView = this.gridViewStation;
            this.gridControlStation.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlStation.Name = "gridControlStation";
            this.gridControlStation.Size = new System.Drawing.Size(274, 370);
            this.gridControlStation.TabIndex = 3;
            this.gridControlStation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewStation});
            // 
            // gridViewStation
            // 
            this.gridViewStation.GridControl = this.gridControlStation;
            this.gridViewStation.Name = "gridViewStation";
            this.gridViewStation.OptionsView.ShowGroupPanel = false;
            // 
            // btnMinusStation
            // 
            this.btnMinusStation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMinusStation.AutoSize = true;
            this.btnMinusStation.Location = new System.Drawing.Point(147, 385);
            this.btnMinusStation.Margin = new System.Windows.Forms.Padding(5);
            this.btnMinusStation.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnMinusStation.Name = "btnMinusStation";
            this.btnMinusStation.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnMinusStation.Size = new System.Drawing.Size(80, 25);
            this.btnMinusStation.TabIndex = 1;
            this.btnMinusStation.Text = UITools.GTR("-");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.Controls.Add(this.inoTableLayoutPanel3, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.inoTableLayoutPanel2, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 1;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(608, 415);
            this.inoTableLayoutPanel1.TabIndex = 5;
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 2;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel3.Controls.Add(this.btnMinusSlave, 1, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.gridControlSlave, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.btnAddSlave, 0, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.gridControlAvailableSlave, 0, 1);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(324, 0);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 3;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(284, 415);
            this.inoTableLayoutPanel3.TabIndex = 7;
            // 
            // btnMinusSlave
            // 
            this.btnMinusSlave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMinusSlave.AutoSize = true;
            this.btnMinusSlave.Location = new System.Drawing.Point(147, 385);
            this.btnMinusSlave.Margin = new System.Windows.Forms.Padding(5);
            this.btnMinusSlave.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnMinusSlave.Name = "btnMinusSlave";
            this.btnMinusSlave.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnMinusSlave.Size = new System.Drawing.Size(80, 25);
            this.btnMinusSlave.TabIndex = 3;
            this.btnMinusSlave.Text = UITools.GTR("-");
            // 
            // gridControlSlave
            // 
            this.inoTableLayoutPanel3.SetColumnSpan(this.gridControlSlave, 2);
            this.gridControlSlave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSlave.Location = new System.Drawing.Point(5, 5);
            this.gridControlSlave.MainView = this.gridViewSlave;
            this.gridControlSlave.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlSlave.Name = "gridControlSlave";
            this.gridControlSlave.Size = new System.Drawing.Size(274, 180);
            this.gridControlSlave.TabIndex = 5;
            this.gridControlSlave.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSlave,
            this.gridView2});
            // 
            // gridViewSlave
            // 
            this.gridViewSlave.GridControl = this.gridControlSlave;
            this.gridViewSlave.Name = "gridViewSlave";
            this.gridViewSlave.OptionsView.ShowGroupPanel = false;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControlSlave;
            this.gridView2.Name = "gridView2";
            // 
            // btnAddSlave
            // 
            this.btnAddSlave.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAddSlave.AutoSize = true;
            this.btnAddSlave.Location = new System.Drawing.Point(57, 385);
            this.btnAddSlave.Margin = new System.Windows.Forms.Padding(5);
            this.btnAddSlave.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnAddSlave.Name = "btnAddSlave";
            this.btnAddSlave.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnAddSlave.Size = new System.Drawing.Size(80, 25);
            this.btnAddSlave.TabIndex = 2;
            this.btnAddSlave.Text = UITools.GTR("+");
            // 
            // gridControlAvailableSlave
            // 
            this.inoTableLayoutPanel3.SetColumnSpan(this.gridControlAvailableSlave, 2);
            this.gridControlAvailableSlave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlAvailableSlave.Location = new System.Drawing.Point(5, 195);
            this.gridControlAvailableSlave.MainView = this.gridViewAvailableSlave;
            this.gridControlAvailableSlave.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlAvailableSlave.Name = "gridControlAvailableSlave";
            this.gridControlAvailableSlave.Size = new System.Drawing.Size(274, 180);
            this.gridControlAvailableSlave.TabIndex = 6;
            this.gridControlAvailableSlave.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAvailableSlave,
            this.gridView1});
            // 
            // gridViewAvailableSlave
            // 
            this.gridViewAvailableSlave.GridControl = this.gridControlAvailableSlave;
            this.gridViewAvailableSlave.Name = "gridViewAvailableSlave";
            this.gridViewAvailableSlave.OptionsView.ShowGroupPanel = false;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControlAvailableSlave;
            this.gridView1.Name = "gridView1";
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 2;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel2.Controls.Add(this.gridControlStation, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.btnMinusStation, 1, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.btnAddStation, 0, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 2;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(284, 415);
            this.inoTableLayoutPanel2.TabIndex = 6;
            // 
            // IRLinkSettingSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "IRLinkSettingSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(618, 425);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStation)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSlave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSlave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAvailableSlave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAvailableSlave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
