/*
 * Lets the user confirm that a robot component has been serviced and records that on the connected
 * controller. The constructor stores the maintenance module, the axis numbers and the presenter.
 * The Load handler fills the tip labels for that module. Confirm checks the controller connection
 * and operation permission, then writes either a maintenance timestamp per axis or, for the
 * balance cylinder spring, the presenter's spring settings. For the spring only, a second mode
 * swaps the labels for an editable grid built from the presenter's values and ranges. Key
 * filtering and editor validation keep grid input numeric and in range, and Confirm in that mode
 * copies the values back into the presenter without writing to the controller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class MaintSettingsView : XtraForm
    {
        /// <summary>
        /// 要维护的轴的编号
        /// </summary>
        public int[] AxisNo { get; set; }
        /// <summary>
        /// Source of the spring settings and limits shown in the grid, the factory-authorisation
        /// check and the RefreshData call made after a successful write; Confirm and the grid mode
        /// dereference it without a null check.
        /// </summary>
        public RobotMaintenancePresenter Presenter { set; get; }
        /// <summary>
        /// 当前是什么组件的维护设置界面
        /// </summary>
        public M_MaintenanceModule MaintenanceModule { set; get; } = M_MaintenanceModule.ENCODER_BATTERY_USETIME;
        /// <summary>
        /// InitializeComponent runs first, so every designer control exists before the three
        /// properties are assigned; the module passed here replaces the ENCODER_BATTERY_USETIME
        /// default and decides every later branch.
        /// </summary>
        public MaintSettingsView(M_MaintenanceModule maintenanceModule, int[] axisNo, RobotMaintenancePresenter presenter)
        {
            InitializeComponent();
            MaintenanceModule = maintenanceModule;
            AxisNo = axisNo;
            Presenter = presenter;
        }

        /// <summary>
        /// Re-applies the form and button captions through DTOTools.GTR, replacing the texts the
        /// designer set. It then fixes the grid into a plain, editable, single-selection table with
        /// no menus, filtering, sorting or column moving, and fills the three labels for the
        /// current module.
        /// </summary>
        private void MaintSettingsView_Load(object sender, EventArgs e)
        {
            this.Text = DTOTools.GTR("维护设置");
            btnInitAttr.Text = DTOTools.GTR("修改初始属性");
            btnConfirm.Text = DTOTools.GTR("确认");
            btnCancel.Text = DTOTools.GTR("取消");
            gridViewInitAttr.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            gridViewInitAttr.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.True;
            gridViewInitAttr.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
            gridViewInitAttr.OptionsCustomization.AllowColumnMoving = false;
            gridViewInitAttr.OptionsCustomization.AllowFilter = false;
            gridViewInitAttr.OptionsFind.AllowFindPanel = false;
            gridViewInitAttr.OptionsMenu.EnableColumnMenu = false;
            gridViewInitAttr.OptionsMenu.EnableFooterMenu = false;
            gridViewInitAttr.OptionsMenu.EnableGroupPanelMenu = false;
            gridViewInitAttr.OptionsMenu.ShowAutoFilterRowItem = false;
            gridViewInitAttr.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridViewInitAttr.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridViewInitAttr.OptionsMenu.ShowSplitItem = false;
            gridViewInitAttr.OptionsSelection.MultiSelect = false;
            gridViewInitAttr.OptionsView.ShowGroupPanel = false;
            gridViewInitAttr.OptionsView.ShowIndicator = false;
            gridViewInitAttr.OptionsCustomization.AllowSort = false;
            // Editing stays enabled at view level; btnInitAttr_Click later locks every column
            // except the value column.
            gridViewInitAttr.OptionsBehavior.Editable = true;
            gridViewInitAttr.OptionsView.ColumnAutoWidth = true;
            gridViewInitAttr.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            gridViewInitAttr.OptionsFilter.AllowColumnMRUFilterList = false;
            gridViewInitAttr.OptionsFilter.AllowFilterEditor = false;
            gridViewInitAttr.OptionsFilter.AllowFilterIncrementalSearch = false;
            gridViewInitAttr.OptionsFilter.AllowMRUFilterList = false;
            gridViewInitAttr.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            gridViewInitAttr.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            gridViewInitAttr.OptionsDetail.ShowDetailTabs = false;
            gridViewInitAttr.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.False;
            gridViewInitAttr.OptionsCustomization.AllowSort = false;
            // A module with no case here keeps the designer's label texts, and btnInitAttr keeps
            // its designer default of hidden.
            switch (MaintenanceModule)
            {
                case M_MaintenanceModule.ENCODER_BATTERY_USETIME:
                    labTips1.Text = DTOTools.GTR("组件名称：编码器电池");
                    labTips2.Text = DTOTools.GTR("提示：");
                    // The tip text is built from three translated lines, each ending in CRLF, so
                    // the label shows them as separate lines.
                    labTips3.Text = DTOTools.GTR("若您已完成了编码器电池的检查更换，请点击“确认”按钮，之后将发生：") + "\r\n";
                    labTips3.Text += DTOTools.GTR("1、上次维保时间会更新为当前时间；") + "\r\n";
                    labTips3.Text += DTOTools.GTR("2、剩余时间会进行重置。") + "\r\n";
                    btnInitAttr.Visible = false;
                    break;
                case M_MaintenanceModule.SCREW_GREASE_USETIME:
                    labTips1.Text = DTOTools.GTR("组件名称：丝杆油脂");
                    labTips2.Text = DTOTools.GTR("提示：");
                    labTips3.Text = DTOTools.GTR("若您已完成了丝杆油脂的检查加注，请点击“确认”按钮，之后将发生：") + "\r\n";
                    labTips3.Text += DTOTools.GTR("1、上次维保时间会更新为当前时间；") + "\r\n";
                    labTips3.Text += DTOTools.GTR("2、损耗百分比重置为0。") + "\r\n";
                    btnInitAttr.Visible = false;
                    break;
                case M_MaintenanceModule.SYNC_BELT_USETIME:
                    labTips1.Text = DTOTools.GTR("组件名称：同步带使用时间");
                    labTips2.Text = DTOTools.GTR("提示：");
                    labTips3.Text = DTOTools.GTR("若您已完成了同步带的检查更换，请点击“确认”按钮，之后将发生：") + "\r\n";
                    labTips3.Text += DTOTools.GTR("1、上次维保时间会更新为当前时间；") + "\r\n";
                    labTips3.Text += DTOTools.GTR("2、剩余时间会进行重置。") + "\r\n";
                    btnInitAttr.Visible = false;
                    break;
                case M_MaintenanceModule.REDUCER_GREASE_USETIME:
                    labTips1.Text = DTOTools.GTR("组件名称：减速机油脂");
                    labTips2.Text = DTOTools.GTR("提示：");
                    labTips3.Text = DTOTools.GTR("若您已完成了减速机油脂的检查加注，请点击“确认”按钮，之后将发生：") + "\r\n";
                    labTips3.Text += DTOTools.GTR("1、上次维保时间会更新为当前时间；") + "\r\n";
                    labTips3.Text += DTOTools.GTR("2、剩余时间会进行重置。") + "\r\n";
                    btnInitAttr.Visible = false;
                    break;
                case M_MaintenanceModule.BALANCE_CYLINDER_SPRINT:
                    labTips1.Text = DTOTools.GTR("组件名称：平衡缸弹簧");
                    labTips2.Text = DTOTools.GTR("提示：");
                    labTips3.Text = DTOTools.GTR("若您已完成了平衡缸弹簧的更换，请点击“确认”按钮，之后将发生：") + "\r\n";
                    labTips3.Text += DTOTools.GTR("1、上次维保时间会更新为当前时间；") + "\r\n";
                    labTips3.Text += DTOTools.GTR("2、损耗百分比会重新计算。") + "\r\n";
                    // Only the spring module can show the initial-attribute button, and only when
                    // a presenter exists and reports factory authorisation.
                    btnInitAttr.Visible = Presenter != null && Presenter.IsFactoryAuth();
                    break;
            }
        }
        /// <summary>
        /// Switches the spring dialog into grid mode. It builds a four-column table (hidden ID,
        /// attribute name, value, range) from the presenter's current spring settings, shows it in
        /// place of the tip labels and leaves only the value cell editable.
        /// </summary>
        private void btnInitAttr_Click(object sender, EventArgs e)
        {
            // Guard against rebuilding the table while grid mode is already shown, which would
            // discard values typed so far.
            if (gridInitAttr.Visible) return;
            btnInitAttr.Visible = false;
            DataTable dt = new DataTable();//创建dataTable表
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add(DTOTools.GTR("属性"), typeof(string));
            // The value and range columns are named with translated headers, and later code reads
            // cells through the same GTR calls. The lookups therefore match only while GTR returns
            // the same text each time.
            dt.Columns.Add(DTOTools.GTR("值"), typeof(string));
            dt.Columns.Add(DTOTools.GTR("范围"), typeof(string));
            // The initial-count row is always present. Its value and its upper bound are truncated
            // to int. For example, a threshold of 100000.7 gives the range text "[0,100000]".
            dt.Rows.Add("InitialValue", DTOTools.GTR("初始值设置(次)"), ((int)Presenter.SpringSetProperty.d64SpringCount).ToString(), String.Format("[0,{0}]", (int)Presenter.SpringProperty.d64Threshold));
            // Each of the other four rows is added only when the presenter's range list holds an
            // entry with that node name; FirstOrDefault takes the first entry if names repeat.
            RobotMaintenanceRangeObj LimitStress = Presenter.RobotMaintenanceRange.Where(p => p.NodeName == "LimitStress").FirstOrDefault();
            if (LimitStress != null)
            {
                // The current value is shown with four decimals ("F4"). The bounds use up to
                // eleven decimals with trailing zeros dropped, so limits of 0.002 and 0.05 appear
                // as "[0.002,0.05]".
                dt.Rows.Add("LimitStress", DTOTools.GTR("疲劳极限应力(MPa)"), Presenter.SpringSetProperty.stBalCylinderSpring.f32LimitStress.ToString("F4"), "[" + LimitStress.MinValue.ToString("0.###########") + "," + LimitStress.MaxValue.ToString("0.###########") + "]");
            }
            RobotMaintenanceRangeObj Diameter = Presenter.RobotMaintenanceRange.Where(p => p.NodeName == "Diameter").FirstOrDefault();
            if (Diameter != null)
            {
                dt.Rows.Add("Diameter", DTOTools.GTR("弹簧中径(m)"), Presenter.SpringSetProperty.stBalCylinderSpring.f32SpringDiameter.ToString("F4"), "[" + Diameter.MinValue.ToString("0.###########") + "," + Diameter.MaxValue.ToString("0.###########") + "]");
            }
            RobotMaintenanceRangeObj WireDiameter = Presenter.RobotMaintenanceRange.Where(p => p.NodeName == "WireDiameter").FirstOrDefault();
            if (WireDiameter != null)
            {
                dt.Rows.Add("WireDiameter", DTOTools.GTR("弹簧线径(m)"), Presenter.SpringSetProperty.stBalCylinderSpring.f32SpringWireDiameter.ToString("F4"), "[" + WireDiameter.MinValue.ToString("0.###########") + "," + WireDiameter.MaxValue.ToString("0.###########") + "]");
            }
            RobotMaintenanceRangeObj MaxJoint2Angle = Presenter.RobotMaintenanceRange.Where(p => p.NodeName == "MaxJoint2Angle").FirstOrDefault();
            if (MaxJoint2Angle != null)
            {
                dt.Rows.Add("MaxJoint2Angle", DTOTools.GTR("J2轴极限位置角度(°)"), Presenter.SpringSetProperty.stBalCylinderSpring.f32MaxJoint2Angle.ToString("F4"), "[" + MaxJoint2Angle.MinValue.ToString("0.###########") + "," + MaxJoint2Angle.MaxValue.ToString("0.###########") + "]");
            }
            labTips1.Visible = false;
            labTips2.Visible = false;
            labTips3.Visible = false;
            gridInitAttr.Visible = true;
            gridInitAttr.DataSource = dt;
            // The ID column stays in the table so Confirm and the key filter can identify rows,
            // but the user never sees it.
            gridViewInitAttr.Columns["ID"].Visible = false;
            // With ID hidden, the visible order is attribute (0), value (1), range (2). Skipping
            // visible index 1 therefore leaves only the value column editable.
            foreach (DevExpress.XtraGrid.Columns.GridColumn item in gridViewInitAttr.Columns)
            {
                if (item.VisibleIndex == 1) continue;
                item.OptionsColumn.AllowEdit = false;
            }
        }
        /// <summary>
        /// Every module first needs a connected controller; otherwise a warning is shown and the
        /// form closes. Apart from the spring's grid mode, each branch then needs the
        /// maintenance-setting operation to be valid, asks for confirmation and writes to the
        /// controller. Only a fully successful write refreshes the presenter and closes the form.
        /// After a failed write the dialog stays open with no message.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (MController.GetInstance() == null || MController.GetInstance().GetConnection() == null || MController.GetInstance().GetConnection().GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                XtraMessageBox.Show(DTOTools.GTR("控制器未连接，请先连接控制器！"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }
            switch (MaintenanceModule)
            {
                case M_MaintenanceModule.ENCODER_BATTERY_USETIME:
                    // If the operation check fails, the form closes without a message from this
                    // code.
                    if (!MController.GetInstance().ControllerOperationValid(M_ControllerOperationType.CONTROLLER_OPERATION_TYPE_MAINT_SETTING))
                    {
                        this.Close();
                        return;
                    }
                    DialogResult resulttt = XtraMessageBox.Show(DTOTools.GTR("确认提交编码器电池的维护设置吗？"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (resulttt == DialogResult.Yes)
                    {
                        DateTime d = DateTime.Now;
                        // Only the first entry of AxisNo is written for the encoder battery,
                        // stamped with the current local time split into year to second fields.
                        if (MController.GetInstance().GetRobotMaintenance().SetMaintenanceTime(MaintenanceModule, (byte)AxisNo[0],
                            new M_MaintenanceTime() { Year = (ushort)d.Year, Month = (byte)d.Month, Day = (byte)d.Day, Hour = (byte)d.Hour, Minute = (byte)d.Minute, Second = (byte)d.Second }))
                        {
                            XtraMessageBox.Show(DTOTools.GTR("维护设置完成"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Presenter.RefreshData();
                            this.Close();
                        }
                    }
                    break;
                case M_MaintenanceModule.SCREW_GREASE_USETIME:
                    if (!MController.GetInstance().ControllerOperationValid(M_ControllerOperationType.CONTROLLER_OPERATION_TYPE_MAINT_SETTING))
                    {
                        this.Close();
                        return;
                    }
                    DialogResult resulttt1 = XtraMessageBox.Show(DTOTools.GTR("确认提交丝杆油脂的维护设置吗？"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (resulttt1 == DialogResult.Yes)
                    {
                        // The time is read once before the loop, so every axis receives the same
                        // timestamp.
                        DateTime d = DateTime.Now;
                        int num = 0;
                        foreach (int item in AxisNo)
                        {
                            if (MController.GetInstance().GetRobotMaintenance().SetMaintenanceTime(MaintenanceModule, (byte)item,
                           new M_MaintenanceTime() { Year = (ushort)d.Year, Month = (byte)d.Month, Day = (byte)d.Day, Hour = (byte)d.Hour, Minute = (byte)d.Minute, Second = (byte)d.Second }))
                            {
                                num++;
                            }
                        }
                        // num counts successful writes. With axes {2, 3} and only axis 3
                        // succeeding, num is 1 and not 2, so nothing is shown and the form stays
                        // open even though one axis was already updated.
                        if (AxisNo.Length == num)
                        {
                            XtraMessageBox.Show(DTOTools.GTR("维护设置完成"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Presenter.RefreshData();
                            this.Close();
                        }
                    }
                    break;
                case M_MaintenanceModule.SYNC_BELT_USETIME:
                    if (!MController.GetInstance().ControllerOperationValid(M_ControllerOperationType.CONTROLLER_OPERATION_TYPE_MAINT_SETTING))
                    {
                        this.Close();
                        return;
                    }
                    DialogResult resulttt2 = XtraMessageBox.Show(DTOTools.GTR("确认提交同步带的维护设置吗？"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (resulttt2 == DialogResult.Yes)
                    {
                        DateTime d = DateTime.Now;
                        int num = 0;
                        foreach (int item in AxisNo)
                        {
                            if (MController.GetInstance().GetRobotMaintenance().SetMaintenanceTime(MaintenanceModule, (byte)item,
                           new M_MaintenanceTime() { Year = (ushort)d.Year, Month = (byte)d.Month, Day = (byte)d.Day, Hour = (byte)d.Hour, Minute = (byte)d.Minute, Second = (byte)d.Second }))
                            {
                                num++;
                            }
                        }
                        if (AxisNo.Length == num)
                        {
                            XtraMessageBox.Show(DTOTools.GTR("维护设置完成"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Presenter.RefreshData();
                            this.Close();
                        }
                    }
                    break;
                case M_MaintenanceModule.REDUCER_GREASE_USETIME:
                    if (!MController.GetInstance().ControllerOperationValid(M_ControllerOperationType.CONTROLLER_OPERATION_TYPE_MAINT_SETTING))
                    {
                        this.Close();
                        return;
                    }
                    DialogResult resulttt3 = XtraMessageBox.Show(DTOTools.GTR("确认提交减速机油脂的维护设置吗？"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (resulttt3 == DialogResult.Yes)
                    {
                        DateTime d = DateTime.Now;
                        int num = 0;
                        foreach (int item in AxisNo)
                        {
                            if (MController.GetInstance().GetRobotMaintenance().SetMaintenanceTime(MaintenanceModule, (byte)item,
                           new M_MaintenanceTime() { Year = (ushort)d.Year, Month = (byte)d.Month, Day = (byte)d.Day, Hour = (byte)d.Hour, Minute = (byte)d.Minute, Second = (byte)d.Second }))
                            {
                                num++;
                            }
                        }
                        if (AxisNo.Length == num)
                        {
                            XtraMessageBox.Show(DTOTools.GTR("维护设置完成"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Presenter.RefreshData();
                            this.Close();
                        }
                    }
                    break;
                case M_MaintenanceModule.BALANCE_CYLINDER_SPRINT:
                    // The spring module has two stages: while the grid is visible, Confirm only
                    // copies the edited values into Presenter.SpringSetProperty and returns to the
                    // tip view; a later Confirm from the tip view sends those settings to the
                    // controller.
                    if (gridInitAttr.Visible)
                    {
                        DialogResult result = XtraMessageBox.Show(DTOTools.GTR("确认要使用当前平衡缸弹簧属性吗？"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            for (int i = 0; i < gridViewInitAttr.RowCount; i++)
                            {
                                var item = gridViewInitAttr.GetRow(i) as DataRowView;
                                // Rows are told apart by their hidden ID rather than their
                                // translated name. Each value is parsed with double.Parse or
                                // float.Parse, relying on the key filter and the editor validation
                                // to have kept the text numeric.
                                if (item != null && item["ID"] != null)
                                {
                                    switch (item["ID"].ToString())
                                    {
                                        case "InitialValue":
                                            // The initial count is stored as a double although the
                                            // grid showed it truncated to int.
                                            Presenter.SpringSetProperty.d64SpringCount = double.Parse(item[DTOTools.GTR("值")].ToString());
                                            break;
                                        case "LimitStress":
                                            Presenter.SpringSetProperty.stBalCylinderSpring.f32LimitStress = float.Parse(item[DTOTools.GTR("值")].ToString());
                                            break;
                                        case "Diameter":
                                            Presenter.SpringSetProperty.stBalCylinderSpring.f32SpringDiameter = float.Parse(item[DTOTools.GTR("值")].ToString());
                                            break;
                                        case "WireDiameter":
                                            Presenter.SpringSetProperty.stBalCylinderSpring.f32SpringWireDiameter = float.Parse(item[DTOTools.GTR("值")].ToString());
                                            break;
                                        case "MaxJoint2Angle":
                                            Presenter.SpringSetProperty.stBalCylinderSpring.f32MaxJoint2Angle = float.Parse(item[DTOTools.GTR("值")].ToString());
                                            break;
                                    }
                                }
                            }
                            // Returning to the tip view also shows btnInitAttr again, so the user
                            // can reopen the grid, which is then rebuilt from the values just
                            // copied.
                            gridInitAttr.Visible = false;
                            labTips1.Visible = true;
                            labTips2.Visible = true;
                            labTips3.Visible = true;
                            btnInitAttr.Visible = true;
                        }
                    }
                    else
                    {
                        // The permission check only runs when actually writing to the controller,
                        // not when leaving grid mode.
                        if (!MController.GetInstance().ControllerOperationValid(M_ControllerOperationType.CONTROLLER_OPERATION_TYPE_MAINT_SETTING))
                        {
                            this.Close();
                            return;
                        }
                        DialogResult result = XtraMessageBox.Show(DTOTools.GTR("确认提交平衡缸弹簧的维护设置吗？"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            // Writes the whole spring settings object held by the presenter,
                            // including any values copied from the grid earlier in this dialog.
                            if (MController.GetInstance().GetRobotMaintenance().WriteSpringMaintenance(Presenter.SpringSetProperty))
                            {
                                XtraMessageBox.Show(DTOTools.GTR("维护设置完成"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Presenter.RefreshData();
                                this.Close();
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Cancel closes the form for every module except the spring in grid mode. There it only
        /// returns to the tip view. The edited values are not copied to the presenter, and the next
        /// btnInitAttr click rebuilds the table from the presenter's unchanged settings.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            switch (MaintenanceModule)
            {
                case M_MaintenanceModule.ENCODER_BATTERY_USETIME:
                case M_MaintenanceModule.SCREW_GREASE_USETIME:
                case M_MaintenanceModule.SYNC_BELT_USETIME:
                case M_MaintenanceModule.REDUCER_GREASE_USETIME:
                // The default label shares the close branch with the four timestamp modules, so
                // any other module value also just closes the form.
                default:
                    this.Close();
                    break;
                case M_MaintenanceModule.BALANCE_CYLINDER_SPRINT:
                    if (gridInitAttr.Visible)
                    {
                        gridInitAttr.Visible = false;
                        labTips1.Visible = true;
                        labTips2.Visible = true;
                        labTips3.Visible = true;
                        btnInitAttr.Visible = true;
                        return;
                    }
                    this.Close();
                    break;
            }
        }
        /// <summary>
        /// Checks a value cell when its edit is committed. Empty text, text that is not a number, a
        /// value outside the row's range, or a range text that cannot be read each show a warning.
        /// In each of those cases the entered value is replaced with the cell's current value, so
        /// the cell keeps what it had before.
        /// </summary>
        private void gridViewInitAttr_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null || e.Value == null) return;
            var item = view.GetFocusedRow() as DataRowView;
            if (item == null) return;
            var value = e.Value.ToString();
            // The emptiness test happens before parsing so an empty cell gets its own message
            // rather than the out-of-range one.
            if (value == String.Empty)
            {
                XtraMessageBox.Show(DTOTools.GTR("内容不能为空！"), DTOTools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Value = item[DTOTools.GTR("值")].ToString();
                return;
            }
            var dNum = 0.0;
            // Text that is not a number reaches this branch, for instance "1.2.3", which the key
            // filter lets through because it only checks single characters; it gets the same
            // out-of-range message as a value beyond the bounds.
            if (!double.TryParse(value, out dNum))
            {
                XtraMessageBox.Show(DTOTools.GTR("参数超范围！"), DTOTools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Value = item[DTOTools.GTR("值")].ToString();
                return;
            }
            // The bounds are read back from the row's range text, such as "[0,100000]", rather
            // than from the presenter's range objects.
            var rangeStr = item[DTOTools.GTR("范围")].ToString();

            List<double> range = new List<double>();
            // When GetParaRange reports success, range[0] is used as the lower and range[1] as the
            // upper bound, so it must have filled at least two entries.
            var flag = RobotMaintenanceVars.GetParaRange(rangeStr, ref range);
            if (flag)
            {
                // Both bounds are inclusive. With "[0,100000]", 100000 is accepted and 100001 is
                // reverted.
                if (dNum < range[0] || dNum > range[1])
                {
                    XtraMessageBox.Show(DTOTools.GTR("参数超范围！"), DTOTools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Value = item[DTOTools.GTR("值")].ToString();
                }
                else
                {
                    return;
                }
            }
            else
            {
                XtraMessageBox.Show(DTOTools.GTR("参数范围获取失败，无法设置值！"), DTOTools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Value = item[DTOTools.GTR("值")].ToString();
            }

        }

        private void MaintSettingsView_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Filters typed characters by row. The initial-count row accepts only digits and backspace
        /// (character 8). The other rows also accept '.', so decimals can be typed, but no minus
        /// sign can be. Setting Handled drops the character.
        /// </summary>
        private void gridViewInitAttr_KeyPress(object sender, KeyPressEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null) return;
            var item = view.GetFocusedRow() as DataRowView;
            if (item == null) return;
            if (item["ID"].ToString() == "InitialValue")
            {
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8)
                {
                    e.Handled = true;
                }
            }
            else
            {
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != (char)8)
                {
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Key presses inside an in-cell editor arrive at the grid control rather than the view, so
        /// they are forwarded with the focused view as sender and filtered by the same rules.
        /// </summary>
        private void gridInitAttr_EditorKeyPress(object sender, KeyPressEventArgs e)
        {
            DevExpress.XtraGrid.GridControl gridControl = sender as DevExpress.XtraGrid.GridControl;
            gridViewInitAttr_KeyPress(gridControl.FocusedView, e);
        }
    }
}
