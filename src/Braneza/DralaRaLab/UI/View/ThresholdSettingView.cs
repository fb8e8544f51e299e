/*
 * Shows a one-row editable grid for a single robot maintenance threshold and writes the accepted
 * value to the connected controller. The constructor stores the module, the axis numbers, the
 * presenter and the incoming threshold in thresholdValue. For screw grease it scales that
 * threshold by 100 so the grid edits a percentage. On Load the grid is filled with a table whose
 * columns and range text depend on the module, and only the threshold column is left editable. Key
 * filtering limits typed characters, ValidatingEditor parses, range-checks and stores the edit in
 * thresholdValue, and the submit button sends thresholdValue to the controller and asks the
 * presenter to refresh.
 */
using DevExpress.XtraCharts;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Business;
using DralaRa.Model;
using MelraLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public class ThresholdSettingView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Axis numbers the threshold is written to; each is cast to byte on submit. The encoder
        /// battery path reads only the first entry, so the array needs at least one element there.
        /// </summary>
        public int[] AxisNo { get; set; }
        /// <summary>
        /// 维护模块
        /// </summary>
        public M_MaintenanceModule MaintenanceModule { get; set; } = M_MaintenanceModule.ENCODER_BATTERY_USETIME;
        /// <summary>
        /// 阈值
        /// </summary>
        private double thresholdValue = 0;

        /// <summary>
        /// Supplies the spring property, the spring usage and the range list read during Load, and
        /// is asked to RefreshData after a successful write.
        /// </summary>
        public RobotMaintenancePresenter Presenter { get; set; }

        /// <summary>
        /// Controls created in InitializeComponent, which also wires the view's KeyPress and
        /// ValidatingEditor and the grid control's EditorKeyPress to the handlers below.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridThreshold;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewThreshold;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnSubmit;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        /// <summary>
        /// Not assigned in InitializeComponent, so Dispose only disposes it if something else sets
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first so the controls exist before Load uses them; the grid
        /// data itself is built in Load, not here.
        /// </summary>
        public ThresholdSettingView(M_MaintenanceModule maintenanceModule,int[] axisNo, double threshold, RobotMaintenancePresenter presenter)
        {
            InitializeComponent();
            this.MaintenanceModule = maintenanceModule;
            this.AxisNo = axisNo;
            this.Presenter = presenter;
            // For screw grease the incoming value is scaled by 100 so the grid and validation work
            // in percent, e.g. 0.855 becomes 85.5 and is shown as 85.50; submit divides by 100
            // again before writing. Every other module keeps the value as given.
            switch (MaintenanceModule)
            {
                case M_MaintenanceModule.SCREW_GREASE_USETIME:
                    this.thresholdValue = threshold * 100;
                    break;
                default:
                    this.thresholdValue = threshold;
                    break;
            }
        }

        /// <summary>
        /// Runs when the form first loads. It sets captions and turns off grid menus, filtering,
        /// sorting and column moving, then builds a DataTable with one row for the current module
        /// and binds it.
        /// </summary>
        private void ThresholdSetting_Load(object sender, EventArgs e)
        {
            btnSubmit.Text = DTOTools.GTR("确认");
            btnCancel.Text = DTOTools.GTR("取消");
            if (gridViewThreshold != null)
            {
                gridViewThreshold.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
                gridViewThreshold.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.True;
                gridViewThreshold.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
                gridViewThreshold.OptionsCustomization.AllowColumnMoving = false;
                gridViewThreshold.OptionsCustomization.AllowFilter = false;
                gridViewThreshold.OptionsFind.AllowFindPanel = false;
                gridViewThreshold.OptionsMenu.EnableColumnMenu = false;
                gridViewThreshold.OptionsMenu.EnableFooterMenu = false;
                gridViewThreshold.OptionsMenu.EnableGroupPanelMenu = false;
                gridViewThreshold.OptionsMenu.ShowAutoFilterRowItem = false;
                gridViewThreshold.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
                gridViewThreshold.OptionsMenu.ShowGroupSortSummaryItems = false;
                gridViewThreshold.OptionsMenu.ShowSplitItem = false;
                gridViewThreshold.OptionsSelection.MultiSelect = false;
                gridViewThreshold.OptionsView.ShowGroupPanel = false;
                gridViewThreshold.OptionsView.ShowIndicator = false;
                gridViewThreshold.OptionsCustomization.AllowSort = false;
                // Editing stays on for the view as a whole; the loop after binding switches it off
                // column by column for everything except the threshold.
                gridViewThreshold.OptionsBehavior.Editable = true;
                gridViewThreshold.OptionsView.ColumnAutoWidth = true;
                gridViewThreshold.OptionsBehavior.KeepGroupExpandedOnSorting = false;
                gridViewThreshold.OptionsFilter.AllowColumnMRUFilterList = false;
                gridViewThreshold.OptionsFilter.AllowFilterEditor = false;
                gridViewThreshold.OptionsFilter.AllowFilterIncrementalSearch = false;
                gridViewThreshold.OptionsFilter.AllowMRUFilterList = false;
                gridViewThreshold.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
                gridViewThreshold.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.ExpandedCaption;
                gridViewThreshold.OptionsDetail.ShowDetailTabs = false;
                gridViewThreshold.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.False;
                gridViewThreshold.OptionsCustomization.AllowSort = false;
            }
            // Replaces the caption set in InitializeComponent.
            this.Text = DTOTools.GTR("修改阈值");
            // All columns are string-typed, so the editor hands ValidatingEditor text, which that
            // handler parses itself.
            DataTable dataTable = new DataTable();
            switch (MaintenanceModule)
            {
                case M_MaintenanceModule.ENCODER_BATTERY_USETIME:
                    dataTable.Columns.Add(DTOTools.GTR("组件类型"), typeof(string));
                    dataTable.Columns.Add(DTOTools.GTR("阈值(小时)"), typeof(string));
                    dataTable.Columns.Add(DTOTools.GTR("范围(小时)"), typeof(string));
                    string batteryName = DTOTools.GTR("编码器电池");
                    // The int cast truncates, e.g. 123.9 hours shows as 123; thresholdValue keeps
                    // the fraction until an accepted edit replaces it.
                    string batteryThreshold = ((int)thresholdValue).ToString();
                    // This range text lands in column 2, which ValidatingEditor reads back and
                    // passes to GetParaRange, so changing the string changes the bounds an edit is
                    // checked against.
                    string batteryRange = "[0,50000]";
                    dataTable.Rows.Add(batteryName, batteryThreshold, batteryRange);
                    break;
                case M_MaintenanceModule.SCREW_GREASE_USETIME:
                    dataTable.Columns.Add(DTOTools.GTR("组件类型"), typeof(string));
                    dataTable.Columns.Add(DTOTools.GTR("阈值(%)"), typeof(string));
                    dataTable.Columns.Add(DTOTools.GTR("范围(%)"), typeof(string));
                    string screwGreaseName = DTOTools.GTR("丝杆油脂");
                    // Two decimals of the percent value, e.g. 85.5 shows as 85.50.
                    string screwGreaseThreshold = thresholdValue.ToString("0.00");
                    string screwGreaseRange = "[0,100]";
                    dataTable.Rows.Add(screwGreaseName, screwGreaseThreshold, screwGreaseRange);
                    break;
                case M_MaintenanceModule.SYNC_BELT_USETIME:
                    dataTable.Columns.Add(DTOTools.GTR("组件类型"), typeof(string));
                    dataTable.Columns.Add(DTOTools.GTR("阈值(小时)"), typeof(string));
                    dataTable.Columns.Add(DTOTools.GTR("范围(小时)"), typeof(string));
                    string syncBeltName = DTOTools.GTR("同步带使用时间");
                    string syncBeltThreshold = ((int)thresholdValue).ToString();
                    string syncBeltRange = "[0,10000]";
                    dataTable.Rows.Add(syncBeltName, syncBeltThreshold, syncBeltRange);
                    break;
                case M_MaintenanceModule.REDUCER_GREASE_USETIME:
                    dataTable.Columns.Add(DTOTools.GTR("组件类型"), typeof(string));
                    dataTable.Columns.Add(DTOTools.GTR("阈值(小时)"), typeof(string));
                    dataTable.Columns.Add(DTOTools.GTR("范围(小时)"), typeof(string));
                    string reducerGreaseName = DTOTools.GTR("减速机油脂");
                    string reducerGreaseThreshold = ((int)thresholdValue).ToString();
                    string reducerGreaseRange = "[0,50000]";
                    dataTable.Rows.Add(reducerGreaseName, reducerGreaseThreshold, reducerGreaseRange);
                    break;
                case M_MaintenanceModule.BALANCE_CYLINDER_SPRINT:
                    dataTable.Columns.Add(DTOTools.GTR("组件类型"), typeof(string));
                    dataTable.Columns.Add(DTOTools.GTR("阈值(次)"), typeof(string));
                    dataTable.Columns.Add(DTOTools.GTR("范围(次)"), typeof(string));
                    dataTable.Columns.Add(DTOTools.GTR("当前使用次数(次)"), typeof(string));
                    string springName = DTOTools.GTR("平衡缸弹簧");
                    // The spring row shows the presenter's SpringProperty threshold rather than
                    // thresholdValue, and adds a fourth column holding the current use count.
                    string springThreshold = ((int)(this.Presenter.SpringProperty.d64Threshold)).ToString();
                    string springRange = "";
                    // Bounds come from the presenter's range list entry whose NodeName is
                    // Threshold; when no such entry exists the range cell stays empty.
                    RobotMaintenanceRangeObj springThresholdRange = this.Presenter.RobotMaintenanceRange.Where(p => p.NodeName == "Threshold").FirstOrDefault();
                    if (springThresholdRange != null)
                    {
                        springRange = "[" + ((int)springThresholdRange.MinValue).ToString() + "," + ((int)springThresholdRange.MaxValue).ToString() + "]";
                    }
                    string gasSpringValue = ((int)(this.Presenter.SpringCurrentUsage.d64SpringUseCount)).ToString();
                    dataTable.Rows.Add(springName, springThreshold, springRange, gasSpringValue); break;
            }
            // Binding creates one grid column per DataTable column in order, so the threshold sits
            // at visible index 1 and the range text at index 2.
            gridThreshold.DataSource = dataTable;
            if (gridViewThreshold != null && gridViewThreshold.Columns != null && gridViewThreshold.Columns.Count > 0)
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn column1 in gridViewThreshold.Columns)
                {
                    // Only visible index 1, the threshold, stays editable; name, range and use
                    // count become read-only.
                    if (column1.VisibleIndex != 1)
                        column1.OptionsColumn.AllowEdit = false;
                }
            }
        }
        /// <summary>
        /// Checks the controller connection first and, without one, warns and closes. Each module
        /// then checks the threshold-modify permission, closing without a message when it is
        /// denied, and asks for confirmation before any write.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (MController.GetInstance() == null || MController.GetInstance().GetConnection() == null || MController.GetInstance().GetConnection().GetConnectionStatus() != MelraLia.MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("控制器未连接，请先连接控制器！"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Closing here drops any edited value, since thresholdValue lives only on this
                // form.
                this.Close();
                return;
            }
            switch (MaintenanceModule)
            {
                case M_MaintenanceModule.ENCODER_BATTERY_USETIME:
                    if (!MController.GetInstance().ControllerOperationValid(M_ControllerOperationType.CONTROLLER_OPERATION_TYPE_MAINT_THRESHOLD))
                    {
                        this.Close();
                        return;
                    }
                    var res1 = DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("确认下发编码器电池阈值吗？"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res1 == DialogResult.Yes)
                    {
                        // Only the first axis number is written for the encoder battery. On
                        // failure the form stays open and no message is shown.
                        if (MController.GetInstance().GetRobotMaintenance().SetMaintenanceThreshold(MaintenanceModule, (byte)AxisNo[0], thresholdValue))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("阈值下发完成"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.Presenter.RefreshData();
                            this.Close();
                        }
                    }
                    break;
                case M_MaintenanceModule.SCREW_GREASE_USETIME:
                    if (!MController.GetInstance().ControllerOperationValid(M_ControllerOperationType.CONTROLLER_OPERATION_TYPE_MAINT_THRESHOLD))
                    {
                        this.Close();
                        return;
                    }
                    var res2 = DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("确认下发丝杆油脂阈值吗？"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res2 == DialogResult.Yes)
                    {
                        // Counts successful writes. The completion message, presenter refresh and
                        // close happen only when every axis succeeded; e.g. 2 of 3 leaves the form
                        // open and silent, with those two axes already written.
                        int successIndex1 = 0;
                        foreach (int index in AxisNo)
                        {
                            // Converts back from percent, e.g. 85.5 is sent as 0.855.
                            if (MController.GetInstance().GetRobotMaintenance().SetMaintenanceThreshold(MaintenanceModule, (byte)index, thresholdValue / 100))
                            {
                                successIndex1++;
                            }
                        }
                        if (AxisNo.Length == successIndex1)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("阈值下发完成"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.Presenter.RefreshData();
                            this.Close();
                        }
                    }
                    break;
                case M_MaintenanceModule.SYNC_BELT_USETIME:
                    if (!MController.GetInstance().ControllerOperationValid(M_ControllerOperationType.CONTROLLER_OPERATION_TYPE_MAINT_THRESHOLD))
                    {
                        this.Close();
                        return;
                    }
                    var res3 = DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("确认下发同步带使用时间阈值吗？"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res3 == DialogResult.Yes)
                    {
                        // Same all-axes success rule as the screw grease path, but the stored
                        // hours are sent unscaled.
                        int successIndex2 = 0;
                        foreach (int index in AxisNo)
                        {
                            if (MController.GetInstance().GetRobotMaintenance().SetMaintenanceThreshold(MaintenanceModule, (byte)index, thresholdValue))
                            {
                                successIndex2++;
                            }
                        }
                        if (AxisNo.Length == successIndex2)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("阈值下发完成"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.Presenter.RefreshData();
                            this.Close();
                        }
                    }
                    break;
                case M_MaintenanceModule.REDUCER_GREASE_USETIME:
                    if (!MController.GetInstance().ControllerOperationValid(M_ControllerOperationType.CONTROLLER_OPERATION_TYPE_MAINT_THRESHOLD))
                    {
                        this.Close();
                        return;
                    }
                    var res4 = DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("确认下发减速机油脂阈值吗？"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res4 == DialogResult.Yes)
                    {
                        // Same per-axis loop and all-must-succeed rule, again sending the stored
                        // value unscaled.
                        int successIndex3 = 0;
                        foreach (int index in AxisNo)
                        {
                            if (MController.GetInstance().GetRobotMaintenance().SetMaintenanceThreshold(MaintenanceModule, (byte)index, thresholdValue))
                            {
                                successIndex3++;
                            }
                        }
                        if (AxisNo.Length == successIndex3)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("阈值下发完成"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.Presenter.RefreshData();
                            this.Close();
                        }
                    }
                    break;
                case M_MaintenanceModule.BALANCE_CYLINDER_SPRINT:
                    // The balance spring path checks the same modify permission. It writes the
                    // whole spring property object, with only the threshold replaced.
                    if (!MController.GetInstance().ControllerOperationValid(M_ControllerOperationType.CONTROLLER_OPERATION_TYPE_MAINT_THRESHOLD))
                    {
                        this.Close();
                        return;
                    }
                    DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("确认下发平衡缸弹簧的阈值吗？"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // The threshold is set on the presenter's shared SpringProperty before the
                        // write, so that object holds the new value whether or not
                        // WriteSpringProperty succeeds.
                        this.Presenter.SpringProperty.d64Threshold = thresholdValue;
                        if (MController.GetInstance().GetRobotMaintenance().WriteSpringProperty(this.Presenter.SpringProperty))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("阈值下发完成"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.Presenter.RefreshData();
                            this.Close();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Closes without writing, so edits held in thresholdValue go away with the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs when a cell edit is committed. It parses the text, checks it against bounds read
        /// from the focused row's range column and stores it in thresholdValue. On empty,
        /// unparseable or out-of-range input, or when the range cannot be read, it warns and resets
        /// e.Value to the last accepted value. e.Valid is left unchanged, so the reset text is what
        /// the cell keeps.
        /// </summary>
        private void gridViewThreshold_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (gridView != null)
            {
                if (e.Value != null)
                {
                    switch (MaintenanceModule)
                    {
                        case M_MaintenanceModule.ENCODER_BATTERY_USETIME:
                        case M_MaintenanceModule.SYNC_BELT_USETIME:
                        case M_MaintenanceModule.REDUCER_GREASE_USETIME:
                        case M_MaintenanceModule.BALANCE_CYLINDER_SPRINT:
                            // Hour and count modules accept whole numbers only. int.TryParse also
                            // fails for values beyond int range, which is reported with the same
                            // out-of-range message.
                            string input = e.Value.ToString();
                            if (input == string.Empty)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("内容不能为空！"), DTOTools.GTR("错误"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                // Resets to the truncated last accepted value, e.g. 123.9 becomes
                                // 123.
                                e.Value = ((int)thresholdValue).ToString();
                            }
                            else if (!int.TryParse(input, out int res))
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("参数超范围！"), DTOTools.GTR("错误"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                e.Value = ((int)thresholdValue).ToString();
                            }
                            else
                            {
                                string destText1 = "";
                                if (gridViewThreshold != null && gridViewThreshold.Columns != null && gridViewThreshold.Columns.Count >= 3)
                                {
                                    // Column 2 holds the range text built in Load, e.g. [0,50000].
                                    object value2 = gridViewThreshold.GetFocusedRowCellValue(gridViewThreshold.Columns[2]);
                                    if (value2 != null) destText1 = value2.ToString();
                                }
                                List<double> valueRange1 = new List<double>();
                                // When GetParaRange succeeds, list entries 0 and 1 act as
                                // inclusive lower and upper bounds; e.g. 60000 against [0,50000]
                                // is rejected and reverted, while 50000 is accepted.
                                if (RobotMaintenanceVars.GetParaRange(destText1, ref valueRange1))
                                {
                                    if (res < valueRange1[0] || res > valueRange1[1])
                                    {
                                        DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("参数超范围！"), DTOTools.GTR("错误"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                        e.Value = ((int)thresholdValue).ToString();
                                        return;
                                    }
                                }
                                else
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("参数范围获取失败，无法设置值！"), DTOTools.GTR("错误"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                    e.Value = ((int)thresholdValue).ToString();
                                    return;
                                }
                                // Only a value that passed every check reaches thresholdValue,
                                // which submit then sends.
                                thresholdValue = res;
                            }
                            break;
                        case M_MaintenanceModule.SCREW_GREASE_USETIME:
                            // Percent path: the same checks with double parsing and two-decimal
                            // resets, e.g. 120 against [0,100] reverts to the previous value such
                            // as 85.50.
                            string input2 = e.Value.ToString();
                            if (input2 == string.Empty)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("内容不能为空！"), DTOTools.GTR("错误"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                e.Value = thresholdValue.ToString("0.00");
                            }
                            else if (!double.TryParse(input2, out double res2))
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("参数超范围！"), DTOTools.GTR("错误"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                e.Value = thresholdValue.ToString("0.00");
                            }
                            else
                            {
                                string destText2 = "";
                                if (gridViewThreshold != null && gridViewThreshold.Columns != null && gridViewThreshold.Columns.Count >= 3)
                                {
                                    object value2 = gridViewThreshold.GetFocusedRowCellValue(gridViewThreshold.Columns[2]);
                                    if (value2 != null) destText2 = value2.ToString();
                                }
                                List<double> valueRange1 = new List<double>();
                                if (RobotMaintenanceVars.GetParaRange(destText2, ref valueRange1))
                                {
                                    if (res2 < valueRange1[0] || res2 > valueRange1[1])
                                    {
                                        DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("参数超范围！"), DTOTools.GTR("错误"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                        e.Value = thresholdValue.ToString("0.00");
                                        return;
                                    }
                                }
                                else
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("参数范围获取失败，无法设置值！"), DTOTools.GTR("错误"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                    e.Value = thresholdValue.ToString("0.00");
                                    return;
                                }
                                // Stored as a percent; submit divides by 100 before writing.
                                thresholdValue = res2;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Drops every typed character except ASCII digits 48 to 57 and backspace 8 by setting
        /// Handled, so letters and minus signs never reach the editor.
        /// </summary>
        private void gridViewThreshold_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (MaintenanceModule)
            {
                case M_MaintenanceModule.ENCODER_BATTERY_USETIME:
                case M_MaintenanceModule.SYNC_BELT_USETIME:
                case M_MaintenanceModule.REDUCER_GREASE_USETIME:
                case M_MaintenanceModule.BALANCE_CYLINDER_SPRINT:
                default:
                    if ((e.KeyChar > 57 || e.KeyChar < 48) && (e.KeyChar != 8))
                    {
                        e.Handled = true;
                    }
                    break;
                // The percent module also lets the period 46 through for decimals; text such as
                // 1.2.3 still fails the double parse in ValidatingEditor.
                case M_MaintenanceModule.SCREW_GREASE_USETIME:
                    if ((e.KeyChar > 57 || e.KeyChar < 48) && (e.KeyChar != 46) && (e.KeyChar != 8))
                    {
                        e.Handled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Forwards keys typed inside the active cell editor to the view's handler. The focused
        /// view is passed as sender, but that handler does not read sender, so only
        /// MaintenanceModule decides the filter.
        /// </summary>
        private void gridThreshold_EditorKeyPress(object sender, KeyPressEventArgs e)
        {
            DevExpress.XtraGrid.GridControl gridControl = (sender as DevExpress.XtraGrid.GridControl);
            this.gridViewThreshold_KeyPress(gridControl.FocusedView, e);
        }

        /// <summary>
        /// Disposes components when it is set, then lets the base form release its child controls.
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
        /// Creates, positions and wires the grid and buttons. Button and form captions set here
        /// through UITools.GTR are replaced in Load with DTOTools.GTR texts.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThresholdSettingView));
            this.gridThreshold = new DevExpress.XtraGrid.GridControl();
            this.gridViewThreshold = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSubmit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThreshold)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridThreshold
            // 
            this.gridThreshold.Location = new System.Drawing.Point(18, 13);
            this.gridThreshold.MainView = this.gridViewThreshold;
            this.gridThreshold.Name = "gridThreshold";
            this.gridThreshold.Size = new System.Drawing.Size(660, 190);
            this.gridThreshold.TabIndex = 0;
            this.gridThreshold.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewThreshold});
            this.gridThreshold.EditorKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridThreshold_EditorKeyPress);
            // 
            // gridViewThreshold
            // 
            this.gridViewThreshold.GridControl = this.gridThreshold;
            this.gridViewThreshold.Name = "gridViewThreshold";
            this.gridViewThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridViewThreshold_KeyPress);
            this.gridViewThreshold.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewThreshold_ValidatingEditor);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnSubmit);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(18, 210);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(660, 46);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(566, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(30, 3, 30, 3);
            this.btnCancel.Size = new System.Drawing.Size(91, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = UITools.GTR("取消");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.AutoSize = true;
            this.btnSubmit.Location = new System.Drawing.Point(462, 3);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Padding = new System.Windows.Forms.Padding(30, 3, 30, 3);
            this.btnSubmit.Size = new System.Drawing.Size(91, 28);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = UITools.GTR("确认");
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // ThresholdSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 268);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.gridThreshold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ThresholdSettingView.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThresholdSettingView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = UITools.GTR("ThresholdSetting");
            this.Load += new System.EventHandler(this.ThresholdSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThreshold)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
