using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    public partial class MainPage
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
            this.gridControl = new RenroRix();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupBase = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelDetectType = new InoLabelControl();
            this.labelControl1 = new InoLabelControl();
            this.labelControl4 = new InoLabelControl();
            this.labelEncoderChanel = new InoLabelControl();
            this.labelCsNum = new InoLabelControl();
            this.labelBeltType = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.labelControl3 = new InoLabelControl();
            this.groupControl1 = new InoGroupControl();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            this.labelControl5 = new InoLabelControl();
            this.editDx = new InoTextEdit();
            this.labelControl7 = new InoLabelControl();
            this.editDy = new InoTextEdit();
            this.labelControl9 = new InoLabelControl();
            this.editDz = new InoTextEdit();
            this.editDc = new InoTextEdit();
            this.labelControl6 = new InoLabelControl();
            this.labelControl10 = new InoLabelControl();
            this.editDb = new InoTextEdit();
            this.editDa = new InoTextEdit();
            this.labelControl8 = new InoLabelControl();
            this.btnSetParam = new InoSimpleButton();
            this.gcCaliError = new InoGroupControl();
            this.inoTableLayoutPanel4 = new InoTableLayoutPanel();
            this.labelYLenPerPixel = new InoLabelControl();
            this.labelControl27 = new InoLabelControl();
            this.labelXLenPerPixel = new InoLabelControl();
            this.labelXAvgErr = new InoLabelControl();
            this.labelControl23 = new InoLabelControl();
            this.labelControl19 = new InoLabelControl();
            this.labelYAvgErr = new InoLabelControl();
            this.labelYMaxErr = new InoLabelControl();
            this.labelControl18 = new InoLabelControl();
            this.labelControl25 = new InoLabelControl();
            this.labelXMaxErr = new InoLabelControl();
            this.labelControl17 = new InoLabelControl();
            this.btnAccuracyVerification = new InoSimpleButton();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.btnMasterSlaveSet = new InoSimpleButton();
            this.MasterAndSlave = new InoGroupControl();
            this.inoTableLayoutPanel5 = new InoTableLayoutPanel();
            this.memberNum = new InoTextEdit();
            this.validSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.masterAndSlaveTypeLabel = new InoLabelControl();
            this.memberNumLabel = new InoLabelControl();
            this.masterAndSlaveType = new InoComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBase)).BeginInit();
            this.groupBase.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editDx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCaliError)).BeginInit();
            this.gcCaliError.SuspendLayout();
            this.inoTableLayoutPanel4.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasterAndSlave)).BeginInit();
            this.MasterAndSlave.SuspendLayout();
            this.inoTableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memberNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validSwitch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.masterAndSlaveType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(5, 5);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Margin = new System.Windows.Forms.Padding(5);
            this.gridControl.Name = "gridControl";
            this.inoTableLayoutPanel2.SetRowSpan(this.gridControl, 6);
            this.gridControl.Size = new System.Drawing.Size(138, 357);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.ActiveFilterEnabled = false;
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView.OptionsFilter.AllowFilterEditor = false;
            this.gridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridView.OptionsFilter.AllowMRUFilterList = false;
            this.gridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridView.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this.gridView.OptionsFind.AllowFindPanel = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView.OptionsMenu.ShowSplitItem = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_ShowingEditor);
            // 
            // groupBase
            // 
            this.groupBase.AutoSize = true;
            this.groupBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.SetColumnSpan(this.groupBase, 3);
            this.groupBase.Controls.Add(this.inoTableLayoutPanel1);
            this.groupBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBase.Location = new System.Drawing.Point(153, 5);
            this.groupBase.Margin = new System.Windows.Forms.Padding(5);
            this.groupBase.Name = "groupBase";
            this.groupBase.Padding = new System.Windows.Forms.Padding(5);
            this.groupBase.Size = new System.Drawing.Size(417, 83);
            this.groupBase.TabIndex = 1;
            this.groupBase.Text = UITools.GTR("传送带0: 基本参数");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 6;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelDetectType, 4, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelEncoderChanel, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelCsNum, 4, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelBeltType, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 3, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(403, 48);
            this.inoTableLayoutPanel1.TabIndex = 7;
            // 
            // labelDetectType
            // 
            this.labelDetectType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDetectType.Location = new System.Drawing.Point(219, 29);
            this.labelDetectType.Margin = new System.Windows.Forms.Padding(5);
            this.labelDetectType.Name = "labelDetectType";
            this.labelDetectType.Size = new System.Drawing.Size(36, 14);
            this.labelDetectType.TabIndex = 7;
            this.labelDetectType.Text = UITools.GTR("传感器");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("传动带类型:");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(145, 29);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(52, 14);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = UITools.GTR("检测方式:");
            // 
            // labelEncoderChanel
            // 
            this.labelEncoderChanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEncoderChanel.Location = new System.Drawing.Point(79, 29);
            this.labelEncoderChanel.Margin = new System.Windows.Forms.Padding(5);
            this.labelEncoderChanel.Name = "labelEncoderChanel";
            this.labelEncoderChanel.Size = new System.Drawing.Size(7, 14);
            this.labelEncoderChanel.TabIndex = 5;
            this.labelEncoderChanel.Text = UITools.GTR("0");
            // 
            // labelCsNum
            // 
            this.labelCsNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCsNum.Location = new System.Drawing.Point(219, 5);
            this.labelCsNum.Margin = new System.Windows.Forms.Padding(5);
            this.labelCsNum.Name = "labelCsNum";
            this.labelCsNum.Size = new System.Drawing.Size(7, 14);
            this.labelCsNum.TabIndex = 6;
            this.labelCsNum.Text = UITools.GTR("0");
            // 
            // labelBeltType
            // 
            this.labelBeltType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBeltType.Location = new System.Drawing.Point(79, 5);
            this.labelBeltType.Margin = new System.Windows.Forms.Padding(5);
            this.labelBeltType.Name = "labelBeltType";
            this.labelBeltType.Size = new System.Drawing.Size(36, 14);
            this.labelBeltType.TabIndex = 4;
            this.labelBeltType.Text = UITools.GTR("圆盘型");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 29);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(64, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = UITools.GTR("编码器通道:");
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(145, 5);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(64, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = UITools.GTR("关联坐标系:");
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.SetColumnSpan(this.groupControl1, 3);
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel3);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(153, 98);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(417, 95);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = UITools.GTR("抓取位置补偿");
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 7;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl5, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.editDx, 1, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl7, 2, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.editDy, 3, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl9, 4, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.editDz, 5, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.editDc, 5, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl6, 0, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl10, 4, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.editDb, 3, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.editDa, 1, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl8, 2, 1);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 3;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(403, 60);
            this.inoTableLayoutPanel3.TabIndex = 9;
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(5, 8);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(44, 14);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = UITools.GTR("dX(mm)");
            // 
            // editDx
            // 
            this.editDx.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editDx.EditValue = "0.000";
            this.editDx.Location = new System.Drawing.Point(59, 5);
            this.editDx.Margin = new System.Windows.Forms.Padding(5);
            this.editDx.MinimumSize = new System.Drawing.Size(70, 20);
            this.editDx.Name = "editDx";
            this.editDx.Properties.Mask.EditMask = "f3";
            this.editDx.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editDx.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editDx.Size = new System.Drawing.Size(70, 20);
            this.editDx.TabIndex = 14;
            this.editDx.EditValueChanged += new System.EventHandler(this.OnEditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl7.Location = new System.Drawing.Point(139, 8);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(45, 14);
            this.labelControl7.TabIndex = 10;
            this.labelControl7.Text = UITools.GTR("dY(mm)");
            // 
            // editDy
            // 
            this.editDy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editDy.EditValue = "0.000";
            this.editDy.Location = new System.Drawing.Point(194, 5);
            this.editDy.Margin = new System.Windows.Forms.Padding(5);
            this.editDy.MinimumSize = new System.Drawing.Size(70, 20);
            this.editDy.Name = "editDy";
            this.editDy.Properties.Mask.EditMask = "f3";
            this.editDy.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editDy.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editDy.Size = new System.Drawing.Size(70, 20);
            this.editDy.TabIndex = 16;
            this.editDy.EditValueChanged += new System.EventHandler(this.OnEditValueChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl9.Location = new System.Drawing.Point(274, 8);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(44, 14);
            this.labelControl9.TabIndex = 12;
            this.labelControl9.Text = UITools.GTR("dZ(mm)");
            // 
            // editDz
            // 
            this.editDz.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editDz.EditValue = "0.000";
            this.editDz.Location = new System.Drawing.Point(328, 5);
            this.editDz.Margin = new System.Windows.Forms.Padding(5);
            this.editDz.MinimumSize = new System.Drawing.Size(70, 20);
            this.editDz.Name = "editDz";
            this.editDz.Properties.Mask.EditMask = "f3";
            this.editDz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editDz.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editDz.Size = new System.Drawing.Size(70, 20);
            this.editDz.TabIndex = 18;
            this.editDz.EditValueChanged += new System.EventHandler(this.OnEditValueChanged);
            // 
            // editDc
            // 
            this.editDc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editDc.EditValue = "0.000";
            this.editDc.Location = new System.Drawing.Point(328, 35);
            this.editDc.Margin = new System.Windows.Forms.Padding(5);
            this.editDc.MinimumSize = new System.Drawing.Size(70, 20);
            this.editDc.Name = "editDc";
            this.editDc.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.editDc.Properties.MaskSettings.Set("mask", "(-)?(((\\d|[1-9]\\d|1[0-7]\\d|0)\\.\\d{0,3})|(\\d|[1-9]\\d|1[0-7]\\d|0)|180\\.0{0,3}|180)" +
        "");
            this.editDc.Properties.MaskSettings.Set("MaskManagerSignature", "isOptimistic=False");
            this.editDc.Properties.MaskSettings.Set("allowBlankInput", false);
            this.editDc.Properties.MaskSettings.Set("showPlaceholders", false);
            this.editDc.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editDc.Size = new System.Drawing.Size(70, 20);
            this.editDc.TabIndex = 19;
            this.editDc.EditValueChanged += new System.EventHandler(this.OnEditValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(5, 38);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(31, 14);
            this.labelControl6.TabIndex = 9;
            this.labelControl6.Text = UITools.GTR("dA(°)");
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl10.Location = new System.Drawing.Point(274, 38);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(30, 14);
            this.labelControl10.TabIndex = 13;
            this.labelControl10.Text = UITools.GTR("dC(°)");
            // 
            // editDb
            // 
            this.editDb.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editDb.EditValue = "0.000";
            this.editDb.Location = new System.Drawing.Point(194, 35);
            this.editDb.Margin = new System.Windows.Forms.Padding(5);
            this.editDb.MinimumSize = new System.Drawing.Size(70, 20);
            this.editDb.Name = "editDb";
            this.editDb.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.editDb.Properties.MaskSettings.Set("mask", "(-)?(((\\d|[1-9]\\d|1[0-7]\\d|0)\\.\\d{0,3})|(\\d|[1-9]\\d|1[0-7]\\d|0)|180\\.0{0,3}|180)" +
        "");
            this.editDb.Properties.MaskSettings.Set("MaskManagerSignature", "isOptimistic=False");
            this.editDb.Properties.MaskSettings.Set("allowBlankInput", false);
            this.editDb.Properties.MaskSettings.Set("showPlaceholders", false);
            this.editDb.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editDb.Size = new System.Drawing.Size(70, 20);
            this.editDb.TabIndex = 17;
            this.editDb.EditValueChanged += new System.EventHandler(this.OnEditValueChanged);
            // 
            // editDa
            // 
            this.editDa.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editDa.EditValue = "0.000";
            this.editDa.Location = new System.Drawing.Point(59, 35);
            this.editDa.Margin = new System.Windows.Forms.Padding(5);
            this.editDa.MinimumSize = new System.Drawing.Size(70, 20);
            this.editDa.Name = "editDa";
            this.editDa.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.editDa.Properties.MaskSettings.Set("mask", "(-)?(((\\d|[1-9]\\d|1[0-7]\\d|0)\\.\\d{0,3})|(\\d|[1-9]\\d|1[0-7]\\d|0)|180\\.0{0,3}|180)" +
        "");
            this.editDa.Properties.MaskSettings.Set("MaskManagerSignature", "isOptimistic=False");
            this.editDa.Properties.MaskSettings.Set("allowBlankInput", false);
            this.editDa.Properties.MaskSettings.Set("showPlaceholders", false);
            this.editDa.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editDa.Size = new System.Drawing.Size(70, 20);
            this.editDa.TabIndex = 15;
            this.editDa.EditValueChanged += new System.EventHandler(this.OnEditValueChanged);
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl8.Location = new System.Drawing.Point(139, 38);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(30, 14);
            this.labelControl8.TabIndex = 11;
            this.labelControl8.Text = UITools.GTR("dB(°)");
            // 
            // btnSetParam
            // 
            this.btnSetParam.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSetParam.AutoSize = true;
            this.btnSetParam.Location = new System.Drawing.Point(333, 395);
            this.btnSetParam.Margin = new System.Windows.Forms.Padding(5);
            this.btnSetParam.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnSetParam.Name = "btnSetParam";
            this.btnSetParam.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnSetParam.Size = new System.Drawing.Size(80, 25);
            this.btnSetParam.TabIndex = 3;
            this.btnSetParam.Text = UITools.GTR("参数设置");
            this.btnSetParam.Click += new System.EventHandler(this.btnSetParam_Click);
            // 
            // gcCaliError
            // 
            this.gcCaliError.AutoSize = true;
            this.gcCaliError.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.SetColumnSpan(this.gcCaliError, 3);
            this.gcCaliError.Controls.Add(this.inoTableLayoutPanel4);
            this.gcCaliError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCaliError.Location = new System.Drawing.Point(153, 203);
            this.gcCaliError.Margin = new System.Windows.Forms.Padding(5);
            this.gcCaliError.Name = "gcCaliError";
            this.gcCaliError.Padding = new System.Windows.Forms.Padding(5);
            this.gcCaliError.Size = new System.Drawing.Size(417, 107);
            this.gcCaliError.TabIndex = 4;
            this.gcCaliError.Text = UITools.GTR("标定精度");
            // 
            // inoTableLayoutPanel4
            // 
            this.inoTableLayoutPanel4.AutoSize = true;
            this.inoTableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel4.ColumnCount = 6;
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.Controls.Add(this.labelYLenPerPixel, 4, 2);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl27, 3, 2);
            this.inoTableLayoutPanel4.Controls.Add(this.labelXLenPerPixel, 1, 2);
            this.inoTableLayoutPanel4.Controls.Add(this.labelXAvgErr, 1, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl23, 3, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl19, 0, 2);
            this.inoTableLayoutPanel4.Controls.Add(this.labelYAvgErr, 4, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.labelYMaxErr, 4, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl18, 0, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl25, 3, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.labelXMaxErr, 1, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl17, 0, 0);
            this.inoTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel4.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel4.Name = "inoTableLayoutPanel4";
            this.inoTableLayoutPanel4.RowCount = 4;
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.Size = new System.Drawing.Size(403, 72);
            this.inoTableLayoutPanel4.TabIndex = 10;
            // 
            // labelYLenPerPixel
            // 
            this.labelYLenPerPixel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelYLenPerPixel.Location = new System.Drawing.Point(362, 53);
            this.labelYLenPerPixel.Margin = new System.Windows.Forms.Padding(5);
            this.labelYLenPerPixel.Name = "labelYLenPerPixel";
            this.labelYLenPerPixel.Size = new System.Drawing.Size(32, 14);
            this.labelYLenPerPixel.TabIndex = 0;
            this.labelYLenPerPixel.Text = UITools.GTR("0.000");
            // 
            // labelControl27
            // 
            this.labelControl27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl27.Location = new System.Drawing.Point(214, 53);
            this.labelControl27.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(138, 14);
            this.labelControl27.TabIndex = 0;
            this.labelControl27.Text = UITools.GTR("Y方向单位像素尺寸(mm):");
            // 
            // labelXLenPerPixel
            // 
            this.labelXLenPerPixel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelXLenPerPixel.Location = new System.Drawing.Point(152, 53);
            this.labelXLenPerPixel.Margin = new System.Windows.Forms.Padding(5);
            this.labelXLenPerPixel.Name = "labelXLenPerPixel";
            this.labelXLenPerPixel.Size = new System.Drawing.Size(32, 14);
            this.labelXLenPerPixel.TabIndex = 0;
            this.labelXLenPerPixel.Text = UITools.GTR("0.000");
            // 
            // labelXAvgErr
            // 
            this.labelXAvgErr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelXAvgErr.Location = new System.Drawing.Point(152, 5);
            this.labelXAvgErr.Margin = new System.Windows.Forms.Padding(5);
            this.labelXAvgErr.Name = "labelXAvgErr";
            this.labelXAvgErr.Size = new System.Drawing.Size(32, 14);
            this.labelXAvgErr.TabIndex = 0;
            this.labelXAvgErr.Text = UITools.GTR("0.000");
            // 
            // labelControl23
            // 
            this.labelControl23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl23.Location = new System.Drawing.Point(214, 5);
            this.labelControl23.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(114, 14);
            this.labelControl23.TabIndex = 0;
            this.labelControl23.Text = UITools.GTR("Y方向平均误差(mm):");
            // 
            // labelControl19
            // 
            this.labelControl19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl19.Location = new System.Drawing.Point(5, 53);
            this.labelControl19.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(137, 14);
            this.labelControl19.TabIndex = 0;
            this.labelControl19.Text = UITools.GTR("X方向单位像素尺寸(mm):");
            // 
            // labelYAvgErr
            // 
            this.labelYAvgErr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelYAvgErr.Location = new System.Drawing.Point(362, 5);
            this.labelYAvgErr.Margin = new System.Windows.Forms.Padding(5);
            this.labelYAvgErr.Name = "labelYAvgErr";
            this.labelYAvgErr.Size = new System.Drawing.Size(32, 14);
            this.labelYAvgErr.TabIndex = 0;
            this.labelYAvgErr.Text = UITools.GTR("0.000");
            // 
            // labelYMaxErr
            // 
            this.labelYMaxErr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelYMaxErr.Location = new System.Drawing.Point(362, 29);
            this.labelYMaxErr.Margin = new System.Windows.Forms.Padding(5);
            this.labelYMaxErr.Name = "labelYMaxErr";
            this.labelYMaxErr.Size = new System.Drawing.Size(32, 14);
            this.labelYMaxErr.TabIndex = 0;
            this.labelYMaxErr.Text = UITools.GTR("0.000");
            // 
            // labelControl18
            // 
            this.labelControl18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl18.Location = new System.Drawing.Point(5, 29);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(113, 14);
            this.labelControl18.TabIndex = 0;
            this.labelControl18.Text = UITools.GTR("X方向最大误差(mm):");
            // 
            // labelControl25
            // 
            this.labelControl25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl25.Location = new System.Drawing.Point(214, 29);
            this.labelControl25.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(114, 14);
            this.labelControl25.TabIndex = 0;
            this.labelControl25.Text = UITools.GTR("Y方向最大误差(mm):");
            // 
            // labelXMaxErr
            // 
            this.labelXMaxErr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelXMaxErr.Location = new System.Drawing.Point(152, 29);
            this.labelXMaxErr.Margin = new System.Windows.Forms.Padding(5);
            this.labelXMaxErr.Name = "labelXMaxErr";
            this.labelXMaxErr.Size = new System.Drawing.Size(32, 14);
            this.labelXMaxErr.TabIndex = 0;
            this.labelXMaxErr.Text = UITools.GTR("0.000");
            // 
            // labelControl17
            // 
            this.labelControl17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl17.Location = new System.Drawing.Point(5, 5);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(113, 14);
            this.labelControl17.TabIndex = 0;
            this.labelControl17.Text = UITools.GTR("X方向平均误差(mm):");
            // 
            // btnAccuracyVerification
            // 
            this.btnAccuracyVerification.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAccuracyVerification.AutoSize = true;
            this.btnAccuracyVerification.Location = new System.Drawing.Point(243, 395);
            this.btnAccuracyVerification.Margin = new System.Windows.Forms.Padding(5);
            this.btnAccuracyVerification.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnAccuracyVerification.Name = "btnAccuracyVerification";
            this.btnAccuracyVerification.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnAccuracyVerification.Size = new System.Drawing.Size(80, 25);
            this.btnAccuracyVerification.TabIndex = 6;
            this.btnAccuracyVerification.Text = UITools.GTR("精度验证");
            this.btnAccuracyVerification.Click += new System.EventHandler(this.btnAccuracyVerification_Click);
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 5;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.groupBase, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.groupControl1, 1, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.gcCaliError, 1, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.btnAccuracyVerification, 2, 4);
            this.inoTableLayoutPanel2.Controls.Add(this.btnMasterSlaveSet, 1, 4);
            this.inoTableLayoutPanel2.Controls.Add(this.btnSetParam, 3, 4);
            this.inoTableLayoutPanel2.Controls.Add(this.MasterAndSlave, 1, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.gridControl, 0, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 6;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(575, 425);
            this.inoTableLayoutPanel2.TabIndex = 8;
            // 
            // btnMasterSlaveSet
            // 
            this.btnMasterSlaveSet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMasterSlaveSet.AutoSize = true;
            this.btnMasterSlaveSet.Location = new System.Drawing.Point(153, 395);
            this.btnMasterSlaveSet.Margin = new System.Windows.Forms.Padding(5);
            this.btnMasterSlaveSet.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnMasterSlaveSet.Name = "btnMasterSlaveSet";
            this.btnMasterSlaveSet.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnMasterSlaveSet.Size = new System.Drawing.Size(80, 25);
            this.btnMasterSlaveSet.TabIndex = 9;
            this.btnMasterSlaveSet.Text = UITools.GTR("主/从设定");
            this.btnMasterSlaveSet.Click += new System.EventHandler(this.btnMasterSlaveSetClick);
            // 
            // MasterAndSlave
            // 
            this.MasterAndSlave.AutoSize = true;
            this.MasterAndSlave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.SetColumnSpan(this.MasterAndSlave, 3);
            this.MasterAndSlave.Controls.Add(this.inoTableLayoutPanel5);
            this.MasterAndSlave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MasterAndSlave.Location = new System.Drawing.Point(153, 320);
            this.MasterAndSlave.Margin = new System.Windows.Forms.Padding(5);
            this.MasterAndSlave.Name = "MasterAndSlave";
            this.MasterAndSlave.Padding = new System.Windows.Forms.Padding(5);
            this.MasterAndSlave.Size = new System.Drawing.Size(417, 65);
            this.MasterAndSlave.TabIndex = 10;
            this.MasterAndSlave.Text = UITools.GTR("主从功能");
            // 
            // inoTableLayoutPanel5
            // 
            this.inoTableLayoutPanel5.AutoSize = true;
            this.inoTableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel5.ColumnCount = 6;
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.Controls.Add(this.memberNum, 4, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.validSwitch, 0, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.masterAndSlaveTypeLabel, 1, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.memberNumLabel, 3, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.masterAndSlaveType, 2, 0);
            this.inoTableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel5.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel5.Name = "inoTableLayoutPanel5";
            this.inoTableLayoutPanel5.RowCount = 2;
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.Size = new System.Drawing.Size(403, 30);
            this.inoTableLayoutPanel5.TabIndex = 5;
            // 
            // memberNum
            // 
            this.memberNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.memberNum.EditValue = "2";
            this.memberNum.Location = new System.Drawing.Point(290, 5);
            this.memberNum.Margin = new System.Windows.Forms.Padding(5);
            this.memberNum.MinimumSize = new System.Drawing.Size(70, 20);
            this.memberNum.Name = "memberNum";
            this.memberNum.Properties.AllowFocused = false;
            this.memberNum.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.memberNum.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.memberNum.Properties.MaskSettings.Set("MaskManagerSignature", "isOptimistic=False");
            this.memberNum.Properties.MaskSettings.Set("allowBlankInput", false);
            this.memberNum.Properties.MaskSettings.Set("showPlaceholders", false);
            this.memberNum.Properties.MaskSettings.Set("mask", "((-)?[2-5])");
            this.memberNum.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.memberNum.Size = new System.Drawing.Size(78, 20);
            this.memberNum.TabIndex = 4;
            this.memberNum.EditValueChanged += new System.EventHandler(this.OnMemberNumChanged);
            // 
            // validSwitch
            // 
            this.validSwitch.Location = new System.Drawing.Point(3, 3);
            this.validSwitch.Name = "validSwitch";
            this.validSwitch.Properties.AllowFocused = false;
            this.validSwitch.Properties.AutoWidth = true;
            this.validSwitch.Properties.OffText = UITools.GTR("无效");
            this.validSwitch.Properties.OnText = UITools.GTR("有效");
            this.validSwitch.Size = new System.Drawing.Size(81, 19);
            this.validSwitch.TabIndex = 0;
            this.validSwitch.Toggled += new System.EventHandler(this.MasterAndSlaveValidSwitch);
            // 
            // masterAndSlaveTypeLabel
            // 
            this.masterAndSlaveTypeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.masterAndSlaveTypeLabel.Location = new System.Drawing.Point(92, 8);
            this.masterAndSlaveTypeLabel.Margin = new System.Windows.Forms.Padding(5);
            this.masterAndSlaveTypeLabel.Name = "masterAndSlaveTypeLabel";
            this.masterAndSlaveTypeLabel.Size = new System.Drawing.Size(48, 14);
            this.masterAndSlaveTypeLabel.TabIndex = 1;
            this.masterAndSlaveTypeLabel.Text = UITools.GTR("设定为：");
            this.masterAndSlaveTypeLabel.Visible = false;
            // 
            // memberNumLabel
            // 
            this.memberNumLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.memberNumLabel.Location = new System.Drawing.Point(220, 8);
            this.memberNumLabel.Margin = new System.Windows.Forms.Padding(5);
            this.memberNumLabel.Name = "memberNumLabel";
            this.memberNumLabel.Size = new System.Drawing.Size(60, 14);
            this.memberNumLabel.TabIndex = 3;
            this.memberNumLabel.Text = UITools.GTR("成员数量：");
            // 
            // masterAndSlaveType
            // 
            this.masterAndSlaveType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.masterAndSlaveType.EditValue = "主控";
            this.masterAndSlaveType.Location = new System.Drawing.Point(150, 5);
            this.masterAndSlaveType.Margin = new System.Windows.Forms.Padding(5);
            this.masterAndSlaveType.Name = "masterAndSlaveType";
            this.masterAndSlaveType.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            this.masterAndSlaveType.Properties.AllowFocused = false;
            this.masterAndSlaveType.Properties.AllowMouseWheel = false;
            this.masterAndSlaveType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.masterAndSlaveType.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.masterAndSlaveType.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.masterAndSlaveType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.masterAndSlaveType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.masterAndSlaveType.Size = new System.Drawing.Size(60, 20);
            this.masterAndSlaveType.TabIndex = 2;
            this.masterAndSlaveType.Visible = false;
            this.masterAndSlaveType.SelectedIndexChanged += new System.EventHandler(this.MasterAndSlaveTypeChanged);
            // 
            // MainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.Name = "MainPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(585, 435);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBase)).EndInit();
            this.groupBase.ResumeLayout(false);
            this.groupBase.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editDx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCaliError)).EndInit();
            this.gcCaliError.ResumeLayout(false);
            this.gcCaliError.PerformLayout();
            this.inoTableLayoutPanel4.ResumeLayout(false);
            this.inoTableLayoutPanel4.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasterAndSlave)).EndInit();
            this.MasterAndSlave.ResumeLayout(false);
            this.MasterAndSlave.PerformLayout();
            this.inoTableLayoutPanel5.ResumeLayout(false);
            this.inoTableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memberNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validSwitch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.masterAndSlaveType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        string Presenter.IView.Name { get => base.Name; set => base.Name = value; }
        #region 私有成员
        private RenroRix gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private InoGroupControl groupBase;
        private InoGroupControl groupControl1;
        private InoSimpleButton btnSetParam;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl4;
        private InoLabelControl labelControl3;
        private InoLabelControl labelDetectType;
        private InoLabelControl labelCsNum;
        private InoLabelControl labelEncoderChanel;
        private InoLabelControl labelBeltType;
        private InoLabelControl labelControl7;
        private InoLabelControl labelControl6;
        private InoLabelControl labelControl5;
        private InoTextEdit editDc;
        private InoTextEdit editDz;
        private InoTextEdit editDb;
        private InoTextEdit editDy;
        private InoTextEdit editDa;
        private InoTextEdit editDx;
        private InoLabelControl labelControl10;
        private InoLabelControl labelControl9;
        private InoLabelControl labelControl8;
        private InoGroupControl gcCaliError;
        private InoLabelControl labelYLenPerPixel;
        private InoLabelControl labelXLenPerPixel;
        private InoLabelControl labelControl27;
        private InoLabelControl labelControl19;
        private InoLabelControl labelYMaxErr;
        private InoLabelControl labelXMaxErr;
        private InoLabelControl labelControl25;
        private InoLabelControl labelControl18;
        private InoLabelControl labelYAvgErr;
        private InoLabelControl labelControl23;
        private InoLabelControl labelXAvgErr;
        private InoLabelControl labelControl17;
        private InoSimpleButton btnAccuracyVerification;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoTableLayoutPanel inoTableLayoutPanel4;
        private InoSimpleButton btnMasterSlaveSet;
        private InoGroupControl MasterAndSlave;
        private InoTableLayoutPanel inoTableLayoutPanel5;
        private InoTextEdit memberNum;
        private DevExpress.XtraEditors.ToggleSwitch validSwitch;
        private InoLabelControl masterAndSlaveTypeLabel;
        private InoLabelControl memberNumLabel;
        private InoComboBoxEdit masterAndSlaveType;
        #endregion
    }
}
