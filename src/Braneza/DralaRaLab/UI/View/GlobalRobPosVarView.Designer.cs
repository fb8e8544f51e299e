using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class GlobalRobPosVarView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bandedGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.位置点 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.位置信息 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.臂参数 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.外部轴 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.其他 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.group_MoveType = new DevExpress.XtraEditors.GroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_MoveType)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bandedGridView
            // 
            this.bandedGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(0, 140, 207);
            this.bandedGridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(0, 140, 207);
            this.bandedGridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.bandedGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.bandedGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.bandedGridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.bandedGridView.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.bandedGridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.bandedGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.bandedGridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.bandedGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.位置点,
            this.位置信息,
            this.臂参数,
            this.外部轴,
            this.其他});
            this.bandedGridView.GridControl = this.gridControl;
            this.bandedGridView.Name = "bandedGridView";
            this.bandedGridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridView.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridView.OptionsCustomization.AllowBandMoving = false;
            this.bandedGridView.OptionsCustomization.AllowColumnMoving = false;
            this.bandedGridView.OptionsCustomization.AllowFilter = false;
            this.bandedGridView.OptionsFind.AllowFindPanel = false;
            this.bandedGridView.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridView.OptionsMenu.EnableFooterMenu = false;
            this.bandedGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.bandedGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.bandedGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.bandedGridView.OptionsMenu.ShowSplitItem = false;
            this.bandedGridView.OptionsSelection.MultiSelect = true;
            this.bandedGridView.OptionsView.ShowGroupPanel = false;
            this.bandedGridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.bandedGridView_ShowingEditor);
            this.bandedGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView_CellValueChanged);
            this.bandedGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bandedGridView_KeyDown);
            // 
            // 位置点
            // 
            this.位置点.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.位置点.AppearanceHeader.Options.UseFont = true;
            this.位置点.Caption = UITools.GTR("位置点");
            this.位置点.Name = "位置点";
            this.位置点.OptionsBand.FixedWidth = true;
            this.位置点.VisibleIndex = 0;
            // 
            // 位置信息
            // 
            this.位置信息.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.位置信息.AppearanceHeader.Options.UseFont = true;
            this.位置信息.Caption = UITools.GTR("位置信息");
            this.位置信息.Name = "位置信息";
            this.位置信息.OptionsBand.FixedWidth = true;
            this.位置信息.VisibleIndex = 1;
            // 
            // 臂参数
            // 
            this.臂参数.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.臂参数.AppearanceHeader.Options.UseFont = true;
            this.臂参数.Caption = UITools.GTR("臂参数");
            this.臂参数.Name = "臂参数";
            this.臂参数.OptionsBand.FixedWidth = true;
            this.臂参数.VisibleIndex = 2;
            // 
            // 外部轴
            // 
            this.外部轴.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.外部轴.AppearanceHeader.Options.UseFont = true;
            this.外部轴.Caption = UITools.GTR("外部轴");
            this.外部轴.Name = "外部轴";
            this.外部轴.OptionsBand.FixedWidth = true;
            this.外部轴.VisibleIndex = 3;
            // 
            // 其他
            // 
            this.其他.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.其他.AppearanceHeader.Options.UseFont = true;
            this.其他.Caption = UITools.GTR("其他");
            this.其他.Name = "其他";
            this.其他.VisibleIndex = 4;
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(3, 3);
            this.gridControl.MainView = this.bandedGridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(653, 212);
            this.gridControl.TabIndex = 8;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView});
            this.gridControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseUp);
            // 
            // popupMenu
            // 
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManager_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(5, 5);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(659, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(5, 349);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(659, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(5, 5);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 344);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(664, 5);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 344);
            // 
            // group_MoveType
            // 
            this.group_MoveType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group_MoveType.Location = new System.Drawing.Point(3, 221);
            this.group_MoveType.MinimumSize = new System.Drawing.Size(0, 120);
            this.group_MoveType.Name = "group_MoveType";
            this.group_MoveType.Size = new System.Drawing.Size(653, 120);
            this.group_MoveType.TabIndex = 7;
            this.group_MoveType.Text = UITools.GTR("运动到点");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 1;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.gridControl, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.group_MoveType, 0, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(659, 344);
            this.inoTableLayoutPanel1.TabIndex = 13;
            // 
            // GlobalRobPosVarView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "GlobalRobPosVarView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(669, 354);
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_MoveType)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.GroupControl group_MoveType;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand 位置点;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand 位置信息;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand 臂参数;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand 外部轴;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand 其他;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
