using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class CsParamBaseView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnClearCalibPts = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnGetResult = new DevExpress.XtraEditors.SimpleButton();
            this.comboMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelMethod = new DevExpress.XtraEditors.LabelControl();
            this.comboCsNo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCsNo = new DevExpress.XtraEditors.LabelControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageCalibPoints = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlCalib = new DevExpress.XtraGrid.GridControl();
            this.gridViewCalib = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pictureEditCalib = new DevExpress.XtraEditors.PictureEdit();
            this.tabPageLoadParam = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlLoad = new DevExpress.XtraGrid.GridControl();
            this.bandedGridViewLoad = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandLoadBaseInfo = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandLoadCs = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandLoadRotationalInertia = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.pictureEditLoad = new DevExpress.XtraEditors.PictureEdit();
            this.panelOp = new InoTableLayoutPanel();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.comboMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCsNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageCalibPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCalib)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCalib)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditCalib.Properties)).BeginInit();
            this.tabPageLoadParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditLoad.Properties)).BeginInit();
            this.panelOp.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClearCalibPts
            // 
            this.btnClearCalibPts.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnClearCalibPts.Location = new System.Drawing.Point(772, 3);
            this.btnClearCalibPts.Name = "btnClearCalibPts";
            this.btnClearCalibPts.Size = new System.Drawing.Size(75, 23);
            this.btnClearCalibPts.TabIndex = 6;
            this.btnClearCalibPts.Text = UITools.GTR("清除标定点");
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.Location = new System.Drawing.Point(934, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = UITools.GTR("保存");
            // 
            // btnGetResult
            // 
            this.btnGetResult.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnGetResult.Location = new System.Drawing.Point(853, 3);
            this.btnGetResult.Name = "btnGetResult";
            this.btnGetResult.Size = new System.Drawing.Size(75, 23);
            this.btnGetResult.TabIndex = 4;
            this.btnGetResult.Text = UITools.GTR("生成");
            // 
            // comboMethod
            // 
            this.comboMethod.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboMethod.Location = new System.Drawing.Point(172, 4);
            this.comboMethod.Name = "comboMethod";
            this.comboMethod.Properties.AllowFocused = false;
            this.comboMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboMethod.Size = new System.Drawing.Size(107, 20);
            this.comboMethod.TabIndex = 3;
            this.comboMethod.SelectedValueChanged += new System.EventHandler(this.combo_SelectedValueChanged);
            this.comboMethod.Enter += new System.EventHandler(this.combo_Enter);
            // 
            // labelMethod
            // 
            this.labelMethod.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelMethod.Location = new System.Drawing.Point(142, 7);
            this.labelMethod.Name = "labelMethod";
            this.labelMethod.Size = new System.Drawing.Size(24, 14);
            this.labelMethod.TabIndex = 2;
            this.labelMethod.Text = UITools.GTR("方法");
            // 
            // comboCsNo
            // 
            this.comboCsNo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboCsNo.Location = new System.Drawing.Point(33, 4);
            this.comboCsNo.Name = "comboCsNo";
            this.comboCsNo.Properties.AllowFocused = false;
            this.comboCsNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboCsNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboCsNo.Size = new System.Drawing.Size(103, 20);
            this.comboCsNo.TabIndex = 1;
            this.comboCsNo.SelectedValueChanged += new System.EventHandler(this.combo_SelectedValueChanged);
            this.comboCsNo.Enter += new System.EventHandler(this.combo_Enter);
            // 
            // labelCsNo
            // 
            this.labelCsNo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelCsNo.Location = new System.Drawing.Point(3, 7);
            this.labelCsNo.Name = "labelCsNo";
            this.labelCsNo.Size = new System.Drawing.Size(24, 14);
            this.labelCsNo.TabIndex = 0;
            this.labelCsNo.Text = UITools.GTR("编号");
            // 
            // gridControl
            // 
            this.panelOp.SetColumnSpan(this.gridControl, 8);
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(3, 32);
            this.gridControl.MainView = this.gridViewMain;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(1006, 63);
            this.gridControl.TabIndex = 1;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMain});
            // 
            // gridViewMain
            // 
            this.gridViewMain.GridControl = this.gridControl;
            this.gridViewMain.Name = "gridViewMain";
            this.gridViewMain.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMain.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMain.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMain.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewMain.OptionsCustomization.AllowFilter = false;
            this.gridViewMain.OptionsCustomization.AllowGroup = false;
            this.gridViewMain.OptionsCustomization.AllowSort = false;
            this.gridViewMain.OptionsView.ShowGroupPanel = false;
            this.gridViewMain.OptionsView.ShowIndicator = false;
            this.gridViewMain.ShownEditor += new System.EventHandler(this.ShownEditor);
            // 
            // tabControl
            // 
            this.panelOp.SetColumnSpan(this.tabControl, 8);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(3, 101);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageCalibPoints;
            this.tabControl.Size = new System.Drawing.Size(1006, 555);
            this.tabControl.TabIndex = 2;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageCalibPoints,
            this.tabPageLoadParam});
            // 
            // tabPageCalibPoints
            // 
            this.tabPageCalibPoints.Controls.Add(this.inoTableLayoutPanel1);
            this.tabPageCalibPoints.Name = "tabPageCalibPoints";
            this.tabPageCalibPoints.Size = new System.Drawing.Size(1004, 529);
            this.tabPageCalibPoints.Text = UITools.GTR("标定点");
            // 
            // gridControlCalib
            // 
            this.gridControlCalib.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlCalib.Location = new System.Drawing.Point(3, 3);
            this.gridControlCalib.MainView = this.gridViewCalib;
            this.gridControlCalib.Name = "gridControlCalib";
            this.gridControlCalib.Size = new System.Drawing.Size(747, 523);
            this.gridControlCalib.TabIndex = 1;
            this.gridControlCalib.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCalib});
            // 
            // gridViewCalib
            // 
            this.gridViewCalib.GridControl = this.gridControlCalib;
            this.gridViewCalib.Name = "gridViewCalib";
            this.gridViewCalib.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewCalib.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewCalib.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewCalib.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewCalib.OptionsCustomization.AllowFilter = false;
            this.gridViewCalib.OptionsCustomization.AllowSort = false;
            this.gridViewCalib.OptionsFind.AllowFindPanel = false;
            this.gridViewCalib.OptionsMenu.EnableColumnMenu = false;
            this.gridViewCalib.OptionsMenu.EnableFooterMenu = false;
            this.gridViewCalib.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewCalib.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridViewCalib.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridViewCalib.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridViewCalib.OptionsMenu.ShowSplitItem = false;
            this.gridViewCalib.OptionsView.ShowGroupPanel = false;
            this.gridViewCalib.OptionsView.ShowIndicator = false;
            this.gridViewCalib.ShownEditor += new System.EventHandler(this.ShownEditor);
            // 
            // pictureEditCalib
            // 
            this.pictureEditCalib.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEditCalib.Location = new System.Drawing.Point(756, 3);
            this.pictureEditCalib.Name = "pictureEditCalib";
            this.pictureEditCalib.Properties.AllowFocused = false;
            this.pictureEditCalib.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditCalib.Size = new System.Drawing.Size(245, 523);
            this.pictureEditCalib.TabIndex = 0;
            // 
            // tabPageLoadParam
            // 
            this.tabPageLoadParam.Controls.Add(this.inoTableLayoutPanel2);
            this.tabPageLoadParam.Name = "tabPageLoadParam";
            this.tabPageLoadParam.Size = new System.Drawing.Size(1004, 529);
            this.tabPageLoadParam.Text = UITools.GTR("负载");
            // 
            // gridControlLoad
            // 
            this.gridControlLoad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlLoad.Location = new System.Drawing.Point(3, 3);
            this.gridControlLoad.MainView = this.bandedGridViewLoad;
            this.gridControlLoad.Name = "gridControlLoad";
            this.gridControlLoad.Size = new System.Drawing.Size(747, 523);
            this.gridControlLoad.TabIndex = 2;
            this.gridControlLoad.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridViewLoad});
            // 
            // bandedGridViewLoad
            // 
            this.bandedGridViewLoad.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandLoadBaseInfo,
            this.bandLoadCs,
            this.bandLoadRotationalInertia});
            this.bandedGridViewLoad.GridControl = this.gridControlLoad;
            this.bandedGridViewLoad.Name = "bandedGridViewLoad";
            this.bandedGridViewLoad.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridViewLoad.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridViewLoad.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridViewLoad.OptionsCustomization.AllowBandMoving = false;
            this.bandedGridViewLoad.OptionsCustomization.AllowColumnMoving = false;
            this.bandedGridViewLoad.OptionsCustomization.AllowFilter = false;
            this.bandedGridViewLoad.OptionsCustomization.AllowSort = false;
            this.bandedGridViewLoad.OptionsFind.AllowFindPanel = false;
            this.bandedGridViewLoad.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridViewLoad.OptionsMenu.EnableFooterMenu = false;
            this.bandedGridViewLoad.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridViewLoad.OptionsMenu.ShowAutoFilterRowItem = false;
            this.bandedGridViewLoad.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.bandedGridViewLoad.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.bandedGridViewLoad.OptionsMenu.ShowSplitItem = false;
            this.bandedGridViewLoad.OptionsView.ShowGroupPanel = false;
            this.bandedGridViewLoad.OptionsView.ShowIndicator = false;
            this.bandedGridViewLoad.ShownEditor += new System.EventHandler(this.ShownEditor);
            // 
            // bandLoadBaseInfo
            // 
            this.bandLoadBaseInfo.Caption = UITools.GTR("基本信息");
            this.bandLoadBaseInfo.MinWidth = 14;
            this.bandLoadBaseInfo.Name = "bandLoadBaseInfo";
            this.bandLoadBaseInfo.VisibleIndex = 0;
            this.bandLoadBaseInfo.Width = 96;
            // 
            // bandLoadCs
            // 
            this.bandLoadCs.Caption = UITools.GTR("负载坐标系");
            this.bandLoadCs.MinWidth = 12;
            this.bandLoadCs.Name = "bandLoadCs";
            this.bandLoadCs.VisibleIndex = 1;
            this.bandLoadCs.Width = 82;
            // 
            // bandLoadRotationalInertia
            // 
            this.bandLoadRotationalInertia.Caption = UITools.GTR("转动惯量");
            this.bandLoadRotationalInertia.Name = "bandLoadRotationalInertia";
            this.bandLoadRotationalInertia.VisibleIndex = 2;
            // 
            // pictureEditLoad
            // 
            this.pictureEditLoad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEditLoad.Location = new System.Drawing.Point(756, 3);
            this.pictureEditLoad.Name = "pictureEditLoad";
            this.pictureEditLoad.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditLoad.Size = new System.Drawing.Size(245, 523);
            this.pictureEditLoad.TabIndex = 0;
            // 
            // panelOp
            // 
            this.panelOp.AutoSize = true;
            this.panelOp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelOp.ColumnCount = 8;
            this.panelOp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelOp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelOp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelOp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelOp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelOp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelOp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelOp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelOp.Controls.Add(this.btnSave, 7, 0);
            this.panelOp.Controls.Add(this.tabControl, 0, 2);
            this.panelOp.Controls.Add(this.btnClearCalibPts, 5, 0);
            this.panelOp.Controls.Add(this.gridControl, 0, 1);
            this.panelOp.Controls.Add(this.btnGetResult, 6, 0);
            this.panelOp.Controls.Add(this.labelCsNo, 0, 0);
            this.panelOp.Controls.Add(this.comboCsNo, 1, 0);
            this.panelOp.Controls.Add(this.labelMethod, 2, 0);
            this.panelOp.Controls.Add(this.comboMethod, 3, 0);
            this.panelOp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOp.Location = new System.Drawing.Point(10, 10);
            this.panelOp.Margin = new System.Windows.Forms.Padding(0);
            this.panelOp.Name = "panelOp";
            this.panelOp.RowCount = 3;
            this.panelOp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelOp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelOp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelOp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelOp.Size = new System.Drawing.Size(1012, 659);
            this.panelOp.TabIndex = 3;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlCalib, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.pictureEditCalib, 1, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 1;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(1004, 529);
            this.inoTableLayoutPanel1.TabIndex = 2;
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 2;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.inoTableLayoutPanel2.Controls.Add(this.pictureEditLoad, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.gridControlLoad, 0, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 1;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(1004, 529);
            this.inoTableLayoutPanel2.TabIndex = 3;
            // 
            // CsParamBaseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(500, 400);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelOp);
            this.DoubleBuffered = true;
            this.Name = "CsParamBaseView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(1032, 679);
            ((System.ComponentModel.ISupportInitialize)(this.comboMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCsNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageCalibPoints.ResumeLayout(false);
            this.tabPageCalibPoints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCalib)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCalib)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditCalib.Properties)).EndInit();
            this.tabPageLoadParam.ResumeLayout(false);
            this.tabPageLoadParam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditLoad.Properties)).EndInit();
            this.panelOp.ResumeLayout(false);
            this.panelOp.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected DevExpress.XtraEditors.ComboBoxEdit comboMethod;
        protected DevExpress.XtraEditors.LabelControl labelMethod;
        protected DevExpress.XtraEditors.ComboBoxEdit comboCsNo;
        protected DevExpress.XtraEditors.LabelControl labelCsNo;
        protected DevExpress.XtraGrid.GridControl gridControl;
        protected DevExpress.XtraEditors.SimpleButton btnSave;
        protected DevExpress.XtraEditors.SimpleButton btnGetResult;
        protected DevExpress.XtraTab.XtraTabControl tabControl;
        protected DevExpress.XtraTab.XtraTabPage tabPageCalibPoints;
        protected DevExpress.XtraTab.XtraTabPage tabPageLoadParam;
        protected DevExpress.XtraGrid.GridControl gridControlCalib;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewCalib;
        protected DevExpress.XtraGrid.GridControl gridControlLoad;
        protected DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridViewLoad;
        protected DevExpress.XtraGrid.Views.BandedGrid.GridBand bandLoadBaseInfo;
        protected DevExpress.XtraGrid.Views.BandedGrid.GridBand bandLoadCs;
        protected DevExpress.XtraGrid.Views.BandedGrid.GridBand bandLoadRotationalInertia;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
        protected DevExpress.XtraEditors.PictureEdit pictureEditCalib;
        protected DevExpress.XtraEditors.PictureEdit pictureEditLoad;
        protected DevExpress.XtraEditors.SimpleButton btnClearCalibPts;
        private InoTableLayoutPanel panelOp;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
    }
}
