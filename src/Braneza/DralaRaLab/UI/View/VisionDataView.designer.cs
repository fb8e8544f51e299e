using DevExpress.XtraEditors;
using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
	partial class VisionDataView
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.cmb_Belt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.visionDataShow = new System.Windows.Forms.RichTextBox();
            this.connectStateGridControl = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.connectStateGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnPauseRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Belt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectStateGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectStateGridView)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmb_Belt
            // 
            this.cmb_Belt.Location = new System.Drawing.Point(3, 3);
            this.cmb_Belt.Name = "cmb_Belt";
            this.cmb_Belt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_Belt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_Belt.Size = new System.Drawing.Size(124, 20);
            this.cmb_Belt.TabIndex = 0;
            this.cmb_Belt.SelectedIndexChanged += new System.EventHandler(this.beltSelectedIndexChanged);
            this.cmb_Belt.Click += new System.EventHandler(this.beltClicked);
            // 
            // visionDataShow
            // 
            this.visionDataShow.BackColor = System.Drawing.SystemColors.Window;
            this.visionDataShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelControl1.SetColumnSpan(this.visionDataShow, 2);
            this.visionDataShow.Location = new System.Drawing.Point(3, 92);
            this.visionDataShow.Name = "visionDataShow";
            this.visionDataShow.ReadOnly = true;
            this.visionDataShow.Size = new System.Drawing.Size(568, 345);
            this.visionDataShow.TabIndex = 23;
            this.visionDataShow.Text = UITools.GTR("");
            // 
            // connectStateGridControl
            // 
            this.panelControl1.SetColumnSpan(this.connectStateGridControl, 2);
            this.connectStateGridControl.Location = new System.Drawing.Point(5, 34);
            this.connectStateGridControl.MainView = this.connectStateGridView;
            this.connectStateGridControl.Margin = new System.Windows.Forms.Padding(5);
            this.connectStateGridControl.Name = "connectStateGridControl";
            this.connectStateGridControl.Size = new System.Drawing.Size(502, 50);
            this.connectStateGridControl.TabIndex = 21;
            this.connectStateGridControl.UseDisabledStatePainter = false;
            this.connectStateGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.connectStateGridView});
            // 
            // connectStateGridView
            // 
            this.connectStateGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.connectStateGridView.ColumnPanelRowHeight = 25;
            this.connectStateGridView.FixedLineWidth = 5;
            this.connectStateGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.connectStateGridView.GridControl = this.connectStateGridControl;
            this.connectStateGridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.connectStateGridView.Name = "connectStateGridView";
            this.connectStateGridView.OptionsBehavior.AutoSelectAllInEditor = false;
            this.connectStateGridView.OptionsBehavior.Editable = false;
            this.connectStateGridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.connectStateGridView.OptionsBehavior.ReadOnly = true;
            this.connectStateGridView.OptionsCustomization.AllowColumnMoving = false;
            this.connectStateGridView.OptionsCustomization.AllowFilter = false;
            this.connectStateGridView.OptionsCustomization.AllowSort = false;
            this.connectStateGridView.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            this.connectStateGridView.OptionsDetail.ShowDetailTabs = false;
            this.connectStateGridView.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.True;
            this.connectStateGridView.OptionsEditForm.EditFormColumnCount = 2;
            this.connectStateGridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.connectStateGridView.OptionsFilter.AllowFilterEditor = false;
            this.connectStateGridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.connectStateGridView.OptionsFilter.AllowMRUFilterList = false;
            this.connectStateGridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.connectStateGridView.OptionsFind.AllowFindPanel = false;
            this.connectStateGridView.OptionsMenu.EnableColumnMenu = false;
            this.connectStateGridView.OptionsMenu.EnableFooterMenu = false;
            this.connectStateGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.connectStateGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.connectStateGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.connectStateGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.connectStateGridView.OptionsMenu.ShowSplitItem = false;
            this.connectStateGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.connectStateGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.connectStateGridView.OptionsView.ColumnAutoWidth = false;
            this.connectStateGridView.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.connectStateGridView.OptionsView.ShowGroupPanel = false;
            this.connectStateGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.connectStateGridView.OptionsView.ShowIndicator = false;
            this.connectStateGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.connectStateGridView.RowHeight = 25;
            this.connectStateGridView.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.connectStateGridView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // btnPauseRefresh
            // 
            this.btnPauseRefresh.Location = new System.Drawing.Point(133, 3);
            this.btnPauseRefresh.Name = "btnPauseRefresh";
            this.btnPauseRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnPauseRefresh.TabIndex = 15;
            this.btnPauseRefresh.Text = UITools.GTR("暂停");
            this.btnPauseRefresh.Click += new System.EventHandler(this.btnPauseRefreshClick);
            // 
            // panelControl1
            // 
            this.panelControl1.AutoScroll = true;
            this.panelControl1.AutoSize = true;
            this.panelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl1.ColumnCount = 2;
            this.panelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelControl1.Controls.Add(this.visionDataShow, 0, 2);
            this.panelControl1.Controls.Add(this.cmb_Belt, 0, 0);
            this.panelControl1.Controls.Add(this.connectStateGridControl, 0, 1);
            this.panelControl1.Controls.Add(this.btnPauseRefresh, 1, 0);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(5, 5);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.RowCount = 3;
            this.panelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelControl1.Size = new System.Drawing.Size(574, 440);
            this.panelControl1.TabIndex = 2;
            // 
            // VisionDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelControl1);
            this.DoubleBuffered = true;
            this.Name = "VisionDataView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(584, 450);
            this.Load += new System.EventHandler(this.OnViewLoad);
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Belt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectStateGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectStateGridView)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private DevExpress.XtraEditors.ComboBoxEdit cmb_Belt;
        private DevExpress.XtraEditors.SimpleButton btnPauseRefresh;
        private RenroRix connectStateGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView connectStateGridView;
        private System.Windows.Forms.RichTextBox visionDataShow;
        private InoTableLayoutPanel panelControl1;
    }
}
