/*
 * Shows the maintenance table held by the presenter in a grouped grid with checkbox row selection,
 * and routes the toolbar actions. On Load the button texts are localized, Backup/Restore clicks go
 * straight to presenter handlers, the grid is configured, and BindData runs; BindData can be
 * called again later and does nothing until the control exists and data is present.
 * Double-clicking an alarmed row opens a flyout for that row's module. The threshold and
 * maintenance buttons require AUTHORITY_TEACHPAD control authority, collect the checked rows into
 * MaintModuleSelectedItem objects, require a single module type, and open a modal dialog that
 * shares the presenter. Clear asks for confirmation, then clears the data through the controller
 * and has the presenter refresh.
 */
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.View;
using MelraLia;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 机器人维保（维保列表）
    /// </summary>
    public partial class RobotMaintenanceBaseView : XtraUserControl
    {
        /// <summary>
        /// Supplies the bound table, the permission check, the refresh and the backup/restore
        /// handlers, and is passed on to both settings dialogs.
        /// </summary>
        private Presenter.RobotMaintenancePresenter _presenter;

        /// <summary>
        /// Holds the flyout currently open from a double-click; each new double-click disposes it
        /// and replaces it.
        /// </summary>
        protected FlyoutPanel Tooltips { get; private set; }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="presenter"></param>
        public RobotMaintenanceBaseView(Presenter.RobotMaintenancePresenter presenter)
        {
            // Controls must exist before anything else here touches them; the presenter is only
            // stored, so it is used no earlier than Load.
            InitializeComponent();
            Dock = DockStyle.Fill;
            _presenter = presenter;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        public void BindData()
        {
            //绑定数据
            if (_presenter.DTRobotMaintenance == null)
            {
                // With no table the grid keeps whatever it showed before.
                return;
            }
            // Calls made before the handle exists are ignored; Load calls BindData again once
            // Created is true, so the first binding is not lost.
            if (!Created) return;

            // Binding creates the columns, so each column name below must exist in the presenter's
            // table for the lookups that follow.
            gridMaintenance.DataSource = _presenter.DTRobotMaintenance;
            //隐藏CompID 隐藏阈值 分组CompName 隐藏AxisNo，隐藏模块Module，隐藏Status
            gridViewMaintenance.Columns["CompID"].Visible = false;

            // Hidden columns can still group, so rows appear under group rows keyed by component
            // name.
            gridViewMaintenance.Columns["CompName1"].Visible = false;//设置了第一个分组必须是本列
            gridViewMaintenance.Columns["CompName1"].GroupIndex = 1;

            gridViewMaintenance.Columns["CompName2"].Visible = false;//设置了第二个分组必须是本列
            gridViewMaintenance.Columns["CompName2"].GroupIndex = 1;

            gridViewMaintenance.Columns["Status"].Visible = false;
            gridViewMaintenance.Columns["AxisNo"].Visible = false;
            gridViewMaintenance.Columns["CompModule"].Visible = false;
            gridViewMaintenance.Columns["Threshold"].Visible = false;

            // Only GridView instances that currently have groups are touched, and they end with
            // every group expanded after the rebind.
            foreach (BaseView baseView in gridMaintenance.ViewCollection)
            {
                GridView item = baseView as GridView;
                if (item == null)
                {

                }
                else if (item.GroupCount > 0)
                {
                    item.CollapseAllGroups();
                    item.ExpandAllGroups();
                }

            }
        }

        /// <summary>
        /// 控件加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RobotMaintenanceBaseView_Load(object sender, EventArgs e)
        {
            //按钮文字
            btnBackup.Text = DTOTools.GTR("维保备份");
            btnRestore.Text = DTOTools.GTR("维保加载");
            btnClear.Text = DTOTools.GTR("清空维保数据");
            btnThreshold.Text = DTOTools.GTR("修改阈值");
            btnMaint.Text = DTOTools.GTR("维护设置");

            //按钮事件
            btnBackup.Click += _presenter.OnBackupClick;//备份
            btnRestore.Click += _presenter.OnRestoreClick;

            UIHelper.GridviewSetting(gridViewMaintenance);
            // Together with AllowSort below, this stops users from re-sorting and collapsing the
            // expanded groups.
            gridViewMaintenance.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            gridViewMaintenance.OptionsFilter.AllowColumnMRUFilterList = false;//禁用"最近使用的过滤器"
            gridViewMaintenance.OptionsFilter.AllowFilterEditor = false;//禁用过滤筛选编辑器模式
            gridViewMaintenance.OptionsFilter.AllowFilterIncrementalSearch = false;//禁用实时检索
            gridViewMaintenance.OptionsFilter.AllowMRUFilterList = false;//禁用"最近使用的过滤器"
            gridViewMaintenance.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;//禁用主界面复选框筛选功能
            gridViewMaintenance.OptionsDetail.DetailMode = DetailMode.Embedded;
            gridViewMaintenance.OptionsDetail.ShowDetailTabs = false;
            gridViewMaintenance.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.True;
            gridViewMaintenance.OptionsCustomization.AllowSort = false;
            // DevExpress group format: expand image, the group value text ({1}) and the summary
            // ({2}); the column caption ({0}) is left out.
            gridViewMaintenance.GroupFormat = @"[#image]{1}{2}";
            //设置多选
            gridViewMaintenance.OptionsSelection.MultiSelect = true;
            //复选框多选
            gridViewMaintenance.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            //设置多选列的宽度
            this.gridViewMaintenance.OptionsSelection.CheckBoxSelectorColumnWidth = 40;
            //分组时是否提供选择组选择框
            this.gridViewMaintenance.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            //是否显示列表头的多选选择框
            this.gridViewMaintenance.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;


            // Runs after every option is set, so the first binding already uses the grouping and
            // checkbox settings.
            BindData();
        }

        #region 按钮

        /// <summary>
        /// 视图权限刷新
        /// </summary>
        public void ViewShowRefresh()
        {
            // A null presenter counts as no permission, so all five buttons are hidden.
            bool visible = _presenter != null && _presenter.IsManageOrFactoryAuth();

            btnMaint.Visible = visible;
            btnThreshold.Visible = visible;
            btnClear.Visible = visible;

            btnRestore.Visible = visible;
            btnBackup.Visible = visible;
        }

        #endregion

        #region tips
        /// <summary>
        /// 鼠标当前位置
        /// </summary>
        /// <returns></returns>
        private Point getPopupLocation()
        {
            // Starts at the mouse position in screen coordinates and pulls the point back so the
            // flyout fits inside the working area of that screen, with a 10 px margin. Example:
            // working area X 0, width 1920, flyout width 300, mouse X 1800 gives 1800+300-0=2100 >
            // 1920, so X becomes 0+1920-300-10=1610. Tooltips must already be assigned when this
            // is called.
            Point point = MousePosition;
            //获取优先屏幕
            var screen = Screen.GetWorkingArea(point);//获取当前鼠标所在位置的屏幕的工作区域（除去状态栏等等）
            if (point.X + Tooltips.Width - screen.X > screen.Width)
            {
                point.X = screen.X + screen.Width - Tooltips.Width - 10;
            }
            if (point.Y + Tooltips.Height - screen.Y > screen.Height)
            {
                point.Y = screen.Y + screen.Height - Tooltips.Height - 10;
            }
            return point;
        }

        /// <summary>
        /// 报警/预警 详情
        /// </summary>
        private void gridViewMaintenance_DoubleClick(object sender, EventArgs e)
        {
            // Negative handles are group rows or no focus; only data rows continue.
            int handle = gridViewMaintenance.FocusedRowHandle;
            if (handle < 0) return;

            //是否报警
            bool alarmed = (bool)gridViewMaintenance.GetFocusedRowCellValue("Status");
            // Status holds a boolean alarm flag; rows that are not alarmed show nothing.
            if (!alarmed)
            {
                return;
            }

            //当前组件模块
            var module = (M_MaintenanceModule)(sbyte)int.Parse(gridViewMaintenance.GetFocusedRowCellValue("CompModule").ToString());

            // CompModule is read as text, parsed to int and narrowed to sbyte before it is cast to
            // the enum, so non-numeric text throws here.
            UserControl ctrl = new MaintTooltipsView(module);
            //弹出框窗口
            if (Tooltips != null) Tooltips.Dispose();
            // The previous flyout was disposed just above, so only one exists at a time.
            Tooltips = new FlyoutPanel();
            Tooltips.Appearance.BackColor = Color.Transparent;
            Tooltips.Appearance.Options.UseBackColor = true;
            Tooltips.Controls.Add(ctrl);

            //弹出位置
            var location = getPopupLocation();
            // Options.Location is relative to the owner grid, so the screen point is converted to
            // the grid's client coordinates.
            Tooltips.Options.Location = gridMaintenance.PointToClient(location);
            Tooltips.Name = "FlyoutPanel";
            Tooltips.OptionsBeakPanel.BackColor = Color.Transparent;
            Tooltips.OwnerControl = gridMaintenance;
            Tooltips.AutoSize = true;
            Tooltips.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Tooltips.TabIndex = 10;

            //没有箭头
            Tooltips.Options.AnchorType = PopupToolWindowAnchor.Manual;
            Tooltips.Options.AnimationType = PopupToolWindowAnimation.Slide;
            // The flyout closes when the grid is hidden or the user clicks outside it.
            Tooltips.Options.CloseOnHidingOwner = true;
            Tooltips.Options.CloseOnOuterClick = true;
            Tooltips.ShowPopup();
        }
        #endregion

        /// <summary>
        /// 阈值修改
        /// </summary>
        private void btnThreshold_Click(object sender, EventArgs e)
        {
            // Any authority other than AUTHORITY_TEACHPAD only logs a translated warning and
            // changes nothing.
            var auth = MController.GetInstance().GetControlAuthority();
            if (auth != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                Logger.PrintTranslatedWarning("控制权不在应用软件端，不允许修改");
                return;
            }

            // Checked rows can include group rows with negative handles; those are skipped in the
            // loop.
            int[] selectedRows = gridViewMaintenance.GetSelectedRows();
            if (selectedRows == null || selectedRows.Length == 0)
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("请至少选择一条记录！"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                return;
            }

            List<MaintModuleSelectedItem> list = new List<MaintModuleSelectedItem>();
            foreach (var rowHandle in selectedRows)
            {
                if (rowHandle < 0)
                    continue;

                // Rows come back as DataRowView; module, axis and threshold are parsed from their
                // text, so a non-numeric cell throws.
                DataRowView row = gridViewMaintenance.GetRow(rowHandle) as DataRowView;
                if (row != null)
                {
                    list.Add(new MaintModuleSelectedItem
                    {
                        Module = (M_MaintenanceModule)(sbyte)int.Parse(row["CompModule"].ToString()),
                        AxisNo = int.Parse(row["AxisNo"].ToString()),
                        Threshold = double.Parse(row["Threshold"].ToString())
                    });
                }
            }

            //没有选中有效行
            if (list.Count <= 0)
            {
                // Reached when every selected handle was a group row or yielded no DataRowView.
                XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("请至少选择一条记录！"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                return;
            }

            //只允许同一种类组件设置阈值
            if (list.GroupBy(m => m.Module).Count() > 1)
            {
                // Example: two rows of module A and one of B form two groups, so the dialog is
                // refused.
                XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("请选择相同类型的组件！"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                return;
            }

            // All selected axis numbers are passed, but only the first row's threshold is used as
            // the starting value.
            using (ThresholdSettingView view = new ThresholdSettingView(list.First().Module, list.Select(m => m.AxisNo).ToArray(),
                list.First().Threshold, _presenter))
            {
                view.ShowDialog();
            }
        }

        /// <summary>
        /// 维护设置
        /// </summary>
        private void btnMaint_Click(object sender, EventArgs e)
        {
            var auth = MController.GetInstance().GetControlAuthority();
            if (auth != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                Logger.PrintTranslatedWarning("控制权不在应用软件端，不允许修改");
                return;
            }

            // Same selection rules as the threshold button, but the threshold cell is not read.
            int[] selectedRows = gridViewMaintenance.GetSelectedRows();
            if (selectedRows == null || selectedRows.Length == 0)
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("请至少选择一条记录！"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                return;
            }

            List<MaintModuleSelectedItem> list = new List<MaintModuleSelectedItem>();
            foreach (var rowHandle in selectedRows)
            {
                if (rowHandle < 0)
                    continue;

                DataRowView row = gridViewMaintenance.GetRow(rowHandle) as DataRowView;
                if (row != null)
                {
                    list.Add(new MaintModuleSelectedItem
                    {
                        Module = (M_MaintenanceModule)(sbyte)int.Parse(row["CompModule"].ToString()),
                        AxisNo = int.Parse(row["AxisNo"].ToString())
                    });
                }
            }

            //没有选中有效行
            if (list.Count <= 0)
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("请至少选择一条记录！"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                return;
            }

            //只允许同一种类组件设置
            if (list.GroupBy(m => m.Module).Count() > 1)
            {
                // The settings dialog takes one module, so mixed module types are refused.
                XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("请选择相同类型的组件！"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                return;
            }

            // The dialog is disposed when it closes; it receives every selected axis and the
            // presenter.
            using (MaintSettingsView view = new MaintSettingsView(list.First().Module, list.Select(m => m.AxisNo).ToArray(),
                _presenter))
            {
                view.ShowDialog();
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            var auth = MController.GetInstance().GetControlAuthority();
            if (auth != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                Logger.PrintTranslatedWarning("控制权不在应用软件端，不允许修改");
                return;
            }

            // Clearing affects all maintenance data, not just the checked rows, so a Yes answer is
            // required.
            var confirm = XtraMessageBox.Show(UserLookAndFeel.Default,
                DTOTools.GTR("确认清除所有维保数据吗？"),
                DTOTools.GTR("提示"), MessageBoxButtons.YesNo);
            if (confirm == DialogResult.Yes)
            {
                //清空数据
                bool clear = MController.GetInstance().GetRobotMaintenance().MaintenanceDataClear();
                // Only a successful clear logs the message and refreshes; a false result does
                // nothing visible.
                if (clear)
                {
                    //清空数据成功！
                    Logger.PrintMessage(DTOTools.GTR("所有维保数据清除成功！"));
                    // The presenter reloads its data after the controller has cleared it.
                    _presenter.RefreshData();
                }
            }
        }
    }

    /// <summary>
    /// 维保组件信息
    /// </summary>
    public class MaintModuleSelectedItem
    {
        /// <summary>
        /// 模块
        /// </summary>
        public M_MaintenanceModule Module { get; set; }

        /// <summary>
        /// 轴号
        /// </summary>
        public int AxisNo { get; set; }

        /// <summary>
        /// 阈值
        /// </summary>
        public double Threshold { get; set; }
    }
}
