/*
 * Shows the mechanical units from the presenter's MechUnitList in a read-only grid, with New and
 * Delete buttons that create or remove units through the presenter. DataBind must run before
 * InitSubView or any refresh or handler, because each of them reads Presenter. Each focus change
 * stores the focused row in Presenter.CurMechUnit and the handle in _focusRowHandle, then raises
 * MechUnitChangeEvent. During create and delete the grid shows a copy of the table, so the
 * presenter's edits appear only when the grid is bound to the live table again after success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Braneza.DralaRaLab.DTO;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.ICore;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 机械单元配置控件
    /// </summary>
    public class MechUnitCreateSubView : UserControl
    {
        /// <summary>
        /// Created on the first New click and reused after that, so it keeps the presenter it was
        /// given then. It is disposed in Dispose because it is not part of components.
        /// </summary>
        private InoNewMechUnitDlg _inoNewMechanicalUnitDlg;

        private InoTableLayoutPanel inoTableLayoutPanel1;
        private RenroRix gridControl_MechUnitList;
        private GridView gridView_MechUnitList;
        private InoSimpleButton btn_New;
        private InoSimpleButton btn_Delete;
        private IContainer components = null;

        /// <summary>
        /// 当前聚焦行号
        /// </summary>
        private int _focusRowHandle = 0;

        public MechUnitCreateSubView()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Assigned by DataBind. It must not be null once the view is initialised or any button or
        /// grid event fires.
        /// </summary>
        public MechUnitConfigPresenter Presenter { get; set; }
        
        /// <summary>
        /// 机械单元类型选择改变事件
        /// </summary>
        public event EventHandler MechUnitChangeEvent;

        #region  公共属性

        /// <summary>
        /// 获取机械单元列表中选中的项
        /// </summary>
        public DataRow FocusMechUnit => gridView_MechUnitList.GetFocusedDataRow();

        #endregion
        #region 事件回调响应

        #endregion

        #region  消息接收响应

        #endregion

        #region 界面初始化

        #region  数据绑定

        public void DataBind(MechUnitConfigPresenter presenter)
        {
            Presenter = presenter;
        }



        #endregion

        #region  控件初始化

        /// <summary>
        /// 控件初始化
        /// </summary>
        public void InitSubView()
        {
            //加载机械单元列表信息
            gridControl_MechUnitList.DataSource = Presenter.MechUnitList;
            
            //初始化控件数据
            InitControls();
        }

        /// <summary>
        /// 刷新界面操作权限显示，刷新按当前权限模式配置的控件使能属性显示
        /// </summary>
        public void RefreshControlShow()
        {
            // For example, Authority true while the active controller is debugging gives false, so
            // both buttons are disabled.
            bool curAuthorityAndDebugMode = Presenter.Authority;
            //当前示教器处于仿真状态时，点击新建及删除机械系统都是无效的
            curAuthorityAndDebugMode &= !ControllerManager.GetActiveController().IsDebugging;
            btn_New.Enabled = curAuthorityAndDebugMode;
            btn_Delete.Enabled =  curAuthorityAndDebugMode;
        }

        /// <summary>
        /// 刷新界面数据显示
        /// </summary>
        public void RefreshDataShow()
        {
            gridControl_MechUnitList.DataSource = Presenter.MechUnitList;
            // Keeps the presenter's current unit in line with the newly bound grid. The focused
            // row can be null when the table has no rows.
            Presenter.CurMechUnit = FocusMechUnit;
        }

        /// <summary>
        /// 设置聚焦行
        /// </summary>
        public void SetFocusRow()
        {
            // Restores the handle last recorded when focus changed. Before any change it is 0, the
            // first row.
            gridView_MechUnitList.FocusedRowHandle = _focusRowHandle;
        }

        private void InitControls()
        {
            // These column names must exist in the bound table, so the data source is set first,
            // as InitSubView does.
            gridView_MechUnitList.Columns["SelfID"].Visible = false;
            gridView_MechUnitList.Columns["UnitParam"].Visible = false;
            gridView_MechUnitList.Columns["CalibData"].Visible = false;
            
            gridView_MechUnitList.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView_MechUnitList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            gridControl_MechUnitList.InoResizeGridControlWidth(null, null);
        }

        #endregion

        #endregion

        #region 控件操作响应

        #region  按钮

        /// <summary>
        /// 新建按钮点击事件
        /// </summary>
        private void btn_New_Click(object sender, EventArgs e)
        {
            if (_inoNewMechanicalUnitDlg == null) _inoNewMechanicalUnitDlg = new InoNewMechUnitDlg(Presenter);

            var dr = _inoNewMechanicalUnitDlg.ShowDialog();
            if (dr != DialogResult.OK) return;

            // The saved handle is put back after binding the copy, so the highlight stays on the
            // same row while the presenter changes its own table.
            int foucusHanle = gridView_MechUnitList.FocusedRowHandle;
            gridControl_MechUnitList.DataSource = Presenter.MechUnitList.Copy();
            gridView_MechUnitList.FocusedRowHandle = foucusHanle;

            var bResult = Presenter.CreateNewMechUnit(_inoNewMechanicalUnitDlg.MechUnitType, _inoNewMechanicalUnitDlg.MechUnitName);
            if (!bResult) return; //新建有异常时，不刷新界面

            gridControl_MechUnitList.DataSource = Presenter.MechUnitList;
            // Focuses the last row. With four units after creation, that is handle 3. The call
            // below then passes the new row to the presenter and raises the change event.
            gridView_MechUnitList.FocusedRowHandle = Presenter.MechUnitList.Rows.Count - 1;
            gridView_MechUnitList_FocusedRowChanged(false);
        }

        /// <summary>
        /// 删除按钮点击事件
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // This reads the focused row and does nothing when no row is
            // focused.
            var dr = gridView_MechUnitList.GetFocusedDataRow();
            if (dr == null) return;
            int foucusHanle = gridView_MechUnitList.FocusedRowHandle;
            // The name is put in after translation, so the translated text must still contain {0}.
            var result = XtraMessageBox.Show(UITools.GTR("将删除机械单元{0},是否继续？").Replace("{0}", dr[MechUnitConfigPresenter.Name].ToString()??""), UITools.GTR("提示"), MessageBoxButtons.OKCancel);
            if (result != DialogResult.OK) return;
            gridControl_MechUnitList.DataSource = Presenter.MechUnitList.Copy();
            gridView_MechUnitList.FocusedRowHandle = foucusHanle;

            var bResult = Presenter.DeleteMechUnit(dr[MechUnitConfigPresenter.Name].ToString());
            if (bResult)
            {
                gridControl_MechUnitList.DataSource = Presenter.MechUnitList;
                // Keeps the old handle only while it is below the last index, otherwise it moves
                // to the last row. With five rows, deleting handle 2 leaves four rows and focus
                // stays at 2; deleting handle 4 moves focus to 3. An emptied table gives -1.
                if (foucusHanle < Presenter.MechUnitList.Rows.Count - 1) gridView_MechUnitList.FocusedRowHandle = foucusHanle;//处理因增加授权行导致只能删除最后两行的bug
                else gridView_MechUnitList.FocusedRowHandle = Presenter.MechUnitList.Rows.Count - 1;
                gridView_MechUnitList_FocusedRowChanged(false);
            }
        }
        #endregion

        #region  列表

        /// <summary>
        /// The presenter is updated before the event is raised, so listeners read the new
        /// CurMechUnit. The event is sent with a null sender.
        /// </summary>
        private void gridView_MechUnitList_FocusedRowChanged(bool isSaveCurMechUnit)
        {
            Presenter.CurMechUnit = FocusMechUnit;
            _focusRowHandle = gridView_MechUnitList.FocusedRowHandle;
            
            EventTrigger.TriggerEvent(MechUnitChangeEvent, null, EventArgs.Empty);
        }

        private void gridView_MechUnitList_RowClick(object sender, RowClickEventArgs e)
        {
            // Compares by reference and acts only when the clicked row differs from the
            // presenter's current unit.
            if (Presenter.CurMechUnit == FocusMechUnit) return;
            gridView_MechUnitList_FocusedRowChanged(true);
        }
        
        private void gridView_MechUnitList_RowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // While the presenter reports invalid values, focus is forced back to the current
            // unit's row, so the user cannot move to another unit. IndexOf gives -1 if that row is
            // not in the table.
            if (!Presenter.GridViewValueValid)
            {
                gridView_MechUnitList.FocusedRowHandle = Presenter.MechUnitList.Rows.IndexOf(Presenter.CurMechUnit);
                return;
            }
        }

        private void gridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            var view = sender as GridView;
            // Selected rows are drawn white on blue. HighPriority makes this override the grid's
            // other appearance settings.
            if (view.IsRowSelected(e.RowHandle))
            {
                e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
                e.HighPriority = true;
            }
        }
        #endregion

        #endregion

        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing) _inoNewMechanicalUnitDlg?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills row 0 at 100% height, and the two buttons sit in auto-sized rows 1 and 2
        /// under it.
        /// </summary>
        private void InitializeComponent()
        {
            inoTableLayoutPanel1 = new InoTableLayoutPanel();
            gridControl_MechUnitList = new RenroRix();
            gridView_MechUnitList = new GridView();
            btn_New = new InoSimpleButton();
            btn_Delete = new InoSimpleButton();
            inoTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)gridControl_MechUnitList).BeginInit();
            ((ISupportInitialize)gridView_MechUnitList).BeginInit();
            SuspendLayout();
            // 
            // inoTableLayoutPanel1
            // 
            inoTableLayoutPanel1.AutoSize = true;
            inoTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            inoTableLayoutPanel1.ColumnCount = 1;
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            inoTableLayoutPanel1.Controls.Add(gridControl_MechUnitList, 0, 0);
            inoTableLayoutPanel1.Controls.Add(btn_New, 0, 1);
            inoTableLayoutPanel1.Controls.Add(btn_Delete, 0, 2);
            inoTableLayoutPanel1.Dock = DockStyle.Fill;
            inoTableLayoutPanel1.Location = new Point(0, 0);
            inoTableLayoutPanel1.Margin = new Padding(0);
            inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            inoTableLayoutPanel1.RowCount = 3;
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.Size = new Size(130, 380);
            inoTableLayoutPanel1.TabIndex = 2;
            // 
            // gridControl_MechUnitList
            // 
            gridControl_MechUnitList.Dock = DockStyle.Fill;
            gridControl_MechUnitList.Location = new Point(5, 5);
            gridControl_MechUnitList.MainView = gridView_MechUnitList;
            gridControl_MechUnitList.Margin = new Padding(5);
            gridControl_MechUnitList.Name = "gridControl_MechUnitList";
            gridControl_MechUnitList.Size = new Size(120, 300);
            gridControl_MechUnitList.TabIndex = 0;
            gridControl_MechUnitList.ViewCollection.AddRange(new BaseView[] { gridView_MechUnitList });
            // 
            // gridView_MechUnitList
            // 
            gridView_MechUnitList.Appearance.FocusedCell.BackColor = Color.FromArgb(0, 140, 207);
            gridView_MechUnitList.Appearance.FocusedCell.BackColor2 = Color.FromArgb(0, 140, 207);
            gridView_MechUnitList.Appearance.FocusedCell.ForeColor = Color.White;
            gridView_MechUnitList.Appearance.FocusedCell.Options.UseBackColor = true;
            gridView_MechUnitList.Appearance.FocusedCell.Options.UseBorderColor = true;
            gridView_MechUnitList.Appearance.FocusedCell.Options.UseForeColor = true;
            gridView_MechUnitList.Appearance.FocusedRow.BackColor = Color.FromArgb(0, 140, 207);
            gridView_MechUnitList.Appearance.FocusedRow.BackColor2 = Color.FromArgb(0, 140, 207);
            gridView_MechUnitList.Appearance.FocusedRow.ForeColor = Color.White;
            gridView_MechUnitList.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView_MechUnitList.Appearance.FocusedRow.Options.UseBorderColor = true;
            gridView_MechUnitList.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView_MechUnitList.Appearance.SelectedRow.BackColor = Color.FromArgb(0, 140, 207);
            gridView_MechUnitList.Appearance.SelectedRow.BackColor2 = Color.FromArgb(0, 140, 207);
            gridView_MechUnitList.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView_MechUnitList.Appearance.SelectedRow.Options.UseForeColor = true;
            gridView_MechUnitList.AppearancePrint.Row.BackColor = SystemColors.Highlight;
            gridView_MechUnitList.AppearancePrint.Row.Options.UseBackColor = true;
            gridView_MechUnitList.FocusRectStyle = DrawFocusRectStyle.None;
            gridView_MechUnitList.GridControl = gridControl_MechUnitList;
            gridView_MechUnitList.Name = "gridView_MechUnitList";
            gridView_MechUnitList.OptionsBehavior.Editable = false;
            gridView_MechUnitList.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView_MechUnitList.OptionsView.ShowColumnHeaders = false;
            gridView_MechUnitList.OptionsView.ShowGroupPanel = false;
            gridView_MechUnitList.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            gridView_MechUnitList.OptionsView.ShowIndicator = false;
            gridView_MechUnitList.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            gridView_MechUnitList.RowClick += new RowClickEventHandler(gridView_MechUnitList_RowClick);
            gridView_MechUnitList.RowStyle += new RowStyleEventHandler(gridView_RowStyle);
            gridView_MechUnitList.FocusedRowChanged += new FocusedRowChangedEventHandler(gridView_MechUnitList_RowChanged);
            // 
            // btn_New
            // 
            btn_New.Anchor = AnchorStyles.None;
            btn_New.AutoSize = true;
            btn_New.Location = new Point(25, 315);
            btn_New.Margin = new Padding(5);
            btn_New.MinimumSize = new Size(80, 25);
            btn_New.Name = "btn_New";
            btn_New.Padding = new Padding(9, 0, 9, 0);
            btn_New.Size = new Size(80, 25);
            btn_New.TabIndex = 0;
            btn_New.Text = UITools.GTR("新建");
            btn_New.Click += new EventHandler(btn_New_Click);
            // 
            // btn_Delete
            // 
            btn_Delete.Anchor = AnchorStyles.None;
            btn_Delete.AutoSize = true;
            btn_Delete.Location = new Point(25, 350);
            btn_Delete.Margin = new Padding(5);
            btn_Delete.MinimumSize = new Size(80, 25);
            btn_Delete.Name = "btn_Delete";
            btn_Delete.Padding = new Padding(9, 0, 9, 0);
            btn_Delete.Size = new Size(80, 25);
            btn_Delete.TabIndex = 1;
            btn_Delete.Text = UITools.GTR("删除");
            btn_Delete.Click += new EventHandler(btn_Delete_Click);
            // 
            // MechUnitCreateSubView
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(inoTableLayoutPanel1);
            DoubleBuffered = true;
            Name = "MechUnitCreateSubView";
            Size = new Size(130, 380);
            inoTableLayoutPanel1.ResumeLayout(false);
            inoTableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)gridControl_MechUnitList).EndInit();
            ((ISupportInitialize)gridView_MechUnitList).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
