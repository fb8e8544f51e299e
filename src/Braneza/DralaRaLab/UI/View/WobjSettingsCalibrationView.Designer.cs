using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class WobjSettingsCalibrationView : XtraUserControl
    {
        #region 组件设计器支持代码 Designer generated code

        public InoTableLayoutPanel panelCalib;
        public GroupControl groupCalibResult;
        public InoSimpleButton btnCalibApply;
        public InoSimpleButton btnCalibResultCount;
        public InoLabelControl labelUFrame;
        public InoLabelControl labelOFrame;
        public InoGroupControl groupCalibPoints;
        public RenroRix gridPoints;
        public GridView gridViewPoints;
        public InoTableLayoutPanel inoTableLayoutPanel8;
        public InoComboBoxEdit combCalibPointMoveCmd;
        public InoTextEdit text_RH;
        public InoLabelControl label_RH;
        public InoTextEdit text_MH;
        public InoLabelControl label_LH;
        public InoTextEdit text_LH;
        public InoLabelControl label_MH;
        public InoSimpleButton btnCalibPoint;
        public InoSimpleButton btnCalibPointMove;
        public InoComboBoxEdit combTargetCalib;
        public InoSimpleButton btnCalibCancel;
        public InoLabelControl labelObjCalib;
        public InoLabelControl labelCurrentToolId;
        public InoLabelControl labelUserCalib;
        public InoLabelControl labelWobjCalib;
        public InoLabelControl labelCurToolDesc;
        public InoLabelControl labelCalibWobjDesc;
        public InoComboBoxEdit combUserCalib;
        public InoLabelControl labelCalibWobj;
        public InoTableLayoutPanel inoTableLayoutPanel1;
        public RPosBodyLabel CalibUFrame;
        public RPosBodyLabel CalibOFrame;
        public RPosAllLabel CalibPoint;

        private System.ComponentModel.IContainer components = null;

        public WobjSettingsCalibrationView()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panelCalib = new InoTableLayoutPanel();
            this.groupCalibResult = new GroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelUFrame = new InoLabelControl();
            this.labelOFrame = new InoLabelControl();
            this.btnCalibApply = new InoSimpleButton();
            this.btnCalibResultCount = new InoSimpleButton();
            this.CalibUFrame = new RPosBodyLabel();
            this.CalibOFrame = new RPosBodyLabel();
            this.groupCalibPoints = new InoGroupControl();
            this.inoTableLayoutPanel8 = new InoTableLayoutPanel();
            this.btnCalibPointMove = new InoSimpleButton();
            this.label_RH = new InoLabelControl();
            this.label_MH = new InoLabelControl();
            this.label_LH = new InoLabelControl();
            this.gridPoints = new RenroRix();
            this.gridViewPoints = new GridView();
            this.btnCalibPoint = new InoSimpleButton();
            this.combCalibPointMoveCmd = new InoComboBoxEdit();
            this.text_LH = new InoTextEdit();
            this.text_MH = new InoTextEdit();
            this.text_RH = new InoTextEdit();
            this.CalibPoint = new RPosAllLabel();
            this.combTargetCalib = new InoComboBoxEdit();
            this.btnCalibCancel = new InoSimpleButton();
            this.labelObjCalib = new InoLabelControl();
            this.labelCurrentToolId = new InoLabelControl();
            this.labelUserCalib = new InoLabelControl();
            this.labelWobjCalib = new InoLabelControl();
            this.labelCurToolDesc = new InoLabelControl();
            this.labelCalibWobjDesc = new InoLabelControl();
            this.combUserCalib = new InoComboBoxEdit();
            this.labelCalibWobj = new InoLabelControl();
            this.panelCalib.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCalibResult)).BeginInit();
            this.groupCalibResult.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCalibPoints)).BeginInit();
            this.groupCalibPoints.SuspendLayout();
            this.inoTableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combCalibPointMoveCmd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_LH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_MH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_RH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combTargetCalib.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combUserCalib.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCalib
            // 
            this.panelCalib.AutoSize = true;
            this.panelCalib.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCalib.ColumnCount = 8;
            this.panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelCalib.Controls.Add(this.groupCalibResult, 0, 4);
            this.panelCalib.Controls.Add(this.groupCalibPoints, 0, 3);
            this.panelCalib.Controls.Add(this.combTargetCalib, 4, 2);
            this.panelCalib.Controls.Add(this.btnCalibCancel, 5, 2);
            this.panelCalib.Controls.Add(this.labelObjCalib, 3, 2);
            this.panelCalib.Controls.Add(this.labelCurrentToolId, 1, 2);
            this.panelCalib.Controls.Add(this.labelUserCalib, 3, 1);
            this.panelCalib.Controls.Add(this.labelWobjCalib, 0, 0);
            this.panelCalib.Controls.Add(this.labelCurToolDesc, 0, 2);
            this.panelCalib.Controls.Add(this.labelCalibWobjDesc, 0, 1);
            this.panelCalib.Controls.Add(this.combUserCalib, 4, 1);
            this.panelCalib.Controls.Add(this.labelCalibWobj, 1, 1);
            this.panelCalib.Location = new System.Drawing.Point(5, 5);
            this.panelCalib.Margin = new System.Windows.Forms.Padding(0);
            this.panelCalib.Name = "panelCalib";
            this.panelCalib.RowCount = 5;
            this.panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCalib.Size = new System.Drawing.Size(685, 453);
            this.panelCalib.TabIndex = 104;
            // 
            // groupCalibResult
            // 
            this.groupCalibResult.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupCalibResult.AppearanceCaption.Options.UseFont = true;
            this.groupCalibResult.AutoSize = true;
            this.groupCalibResult.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCalib.SetColumnSpan(this.groupCalibResult, 4);
            this.groupCalibResult.Controls.Add(this.inoTableLayoutPanel1);
            this.groupCalibResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCalibResult.Location = new System.Drawing.Point(5, 345);
            this.groupCalibResult.Margin = new System.Windows.Forms.Padding(5);
            this.groupCalibResult.Name = "groupCalibResult";
            this.groupCalibResult.Padding = new System.Windows.Forms.Padding(5);
            this.groupCalibResult.Size = new System.Drawing.Size(675, 103);
            this.groupCalibResult.TabIndex = 1;
            this.groupCalibResult.Text = UITools.GTR("标定结果");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelUFrame, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelOFrame, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnCalibApply, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnCalibResultCount, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.CalibUFrame, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.CalibOFrame, 1, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(661, 70);
            this.inoTableLayoutPanel1.TabIndex = 105;
            // 
            // labelUFrame
            // 
            this.labelUFrame.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUFrame.Location = new System.Drawing.Point(5, 10);
            this.labelUFrame.Margin = new System.Windows.Forms.Padding(5);
            this.labelUFrame.Name = "labelUFrame";
            this.labelUFrame.Size = new System.Drawing.Size(41, 14);
            this.labelUFrame.TabIndex = 105;
            this.labelUFrame.Text = UITools.GTR("UFrame");
            // 
            // labelOFrame
            // 
            this.labelOFrame.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOFrame.Location = new System.Drawing.Point(5, 45);
            this.labelOFrame.Margin = new System.Windows.Forms.Padding(5);
            this.labelOFrame.Name = "labelOFrame";
            this.labelOFrame.Size = new System.Drawing.Size(42, 14);
            this.labelOFrame.TabIndex = 106;
            this.labelOFrame.Text = UITools.GTR("OFrame");
            // 
            // btnCalibApply
            // 
            this.btnCalibApply.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCalibApply.AutoSize = true;
            this.btnCalibApply.Location = new System.Drawing.Point(547, 40);
            this.btnCalibApply.Margin = new System.Windows.Forms.Padding(5);
            this.btnCalibApply.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCalibApply.Name = "btnCalibApply";
            this.btnCalibApply.Size = new System.Drawing.Size(80, 25);
            this.btnCalibApply.TabIndex = 0;
            this.btnCalibApply.Text = UITools.GTR("应用");
            // 
            // btnCalibResultCount
            // 
            this.btnCalibResultCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCalibResultCount.AutoSize = true;
            this.btnCalibResultCount.Location = new System.Drawing.Point(547, 5);
            this.btnCalibResultCount.Margin = new System.Windows.Forms.Padding(5);
            this.btnCalibResultCount.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCalibResultCount.Name = "btnCalibResultCount";
            this.btnCalibResultCount.Size = new System.Drawing.Size(80, 25);
            this.btnCalibResultCount.TabIndex = 94;
            this.btnCalibResultCount.Text = UITools.GTR("标定计算");
            // 
            // CalibUFrame
            // 
            this.CalibUFrame.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CalibUFrame.Location = new System.Drawing.Point(57, 9);
            this.CalibUFrame.Margin = new System.Windows.Forms.Padding(5);
            this.CalibUFrame.Name = "CalibUFrame";
            this.CalibUFrame.Size = new System.Drawing.Size(480, 16);
            this.CalibUFrame.TabIndex = 107;
            this.CalibUFrame.Text = UITools.GTR("X :0.000 Y :0.000 Z :0.000 A :0.000 B :0.000 C :0.000 ");
            // 
            // CalibOFrame
            // 
            this.CalibOFrame.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CalibOFrame.Location = new System.Drawing.Point(57, 44);
            this.CalibOFrame.Margin = new System.Windows.Forms.Padding(5);
            this.CalibOFrame.Name = "CalibOFrame";
            this.CalibOFrame.Size = new System.Drawing.Size(480, 16);
            this.CalibOFrame.TabIndex = 108;
            this.CalibOFrame.Text = UITools.GTR("X :0.000 Y :0.000 Z :0.000 A :0.000 B :0.000 C :0.000 ");
            // 
            // groupCalibPoints
            // 
            this.groupCalibPoints.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupCalibPoints.AppearanceCaption.Options.UseFont = true;
            this.groupCalibPoints.AutoSize = true;
            this.groupCalibPoints.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCalib.SetColumnSpan(this.groupCalibPoints, 4);
            this.groupCalibPoints.Controls.Add(this.inoTableLayoutPanel8);
            this.groupCalibPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCalibPoints.Location = new System.Drawing.Point(5, 94);
            this.groupCalibPoints.Margin = new System.Windows.Forms.Padding(5);
            this.groupCalibPoints.MinimumSize = new System.Drawing.Size(0, 50);
            this.groupCalibPoints.Name = "groupCalibPoints";
            this.groupCalibPoints.Padding = new System.Windows.Forms.Padding(5);
            this.groupCalibPoints.Size = new System.Drawing.Size(675, 241);
            this.groupCalibPoints.TabIndex = 1;
            this.groupCalibPoints.Text = UITools.GTR("标定中间点");
            // 
            // inoTableLayoutPanel8
            // 
            this.inoTableLayoutPanel8.AutoSize = true;
            this.inoTableLayoutPanel8.ColumnCount = 5;
            this.inoTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel8.Controls.Add(this.btnCalibPointMove, 2, 1);
            this.inoTableLayoutPanel8.Controls.Add(this.label_RH, 0, 4);
            this.inoTableLayoutPanel8.Controls.Add(this.label_MH, 0, 3);
            this.inoTableLayoutPanel8.Controls.Add(this.label_LH, 0, 2);
            this.inoTableLayoutPanel8.Controls.Add(this.gridPoints, 3, 0);
            this.inoTableLayoutPanel8.Controls.Add(this.btnCalibPoint, 3, 5);
            this.inoTableLayoutPanel8.Controls.Add(this.combCalibPointMoveCmd, 0, 1);
            this.inoTableLayoutPanel8.Controls.Add(this.text_LH, 1, 2);
            this.inoTableLayoutPanel8.Controls.Add(this.text_MH, 1, 3);
            this.inoTableLayoutPanel8.Controls.Add(this.text_RH, 1, 4);
            this.inoTableLayoutPanel8.Controls.Add(this.CalibPoint, 0, 0);
            this.inoTableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel8.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel8.Name = "inoTableLayoutPanel8";
            this.inoTableLayoutPanel8.RowCount = 6;
            this.inoTableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel8.Size = new System.Drawing.Size(661, 208);
            this.inoTableLayoutPanel8.TabIndex = 103;
            // 
            // btnCalibPointMove
            // 
            this.btnCalibPointMove.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCalibPointMove.AutoSize = true;
            this.btnCalibPointMove.Location = new System.Drawing.Point(115, 53);
            this.btnCalibPointMove.Margin = new System.Windows.Forms.Padding(5);
            this.btnCalibPointMove.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCalibPointMove.Name = "btnCalibPointMove";
            this.btnCalibPointMove.Size = new System.Drawing.Size(80, 25);
            this.btnCalibPointMove.TabIndex = 4;
            this.btnCalibPointMove.Text = UITools.GTR("执行运动");
            // 
            // label_RH
            // 
            this.label_RH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_RH.Location = new System.Drawing.Point(5, 151);
            this.label_RH.Margin = new System.Windows.Forms.Padding(5);
            this.label_RH.Name = "label_RH";
            this.label_RH.Size = new System.Drawing.Size(15, 14);
            this.label_RH.TabIndex = 103;
            this.label_RH.Text = UITools.GTR("RH");
            // 
            // label_MH
            // 
            this.label_MH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_MH.Location = new System.Drawing.Point(5, 121);
            this.label_MH.Margin = new System.Windows.Forms.Padding(5);
            this.label_MH.Name = "label_MH";
            this.label_MH.Size = new System.Drawing.Size(17, 14);
            this.label_MH.TabIndex = 102;
            this.label_MH.Text = UITools.GTR("MH");
            // 
            // label_LH
            // 
            this.label_LH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_LH.Location = new System.Drawing.Point(5, 91);
            this.label_LH.Margin = new System.Windows.Forms.Padding(5);
            this.label_LH.Name = "label_LH";
            this.label_LH.Size = new System.Drawing.Size(14, 14);
            this.label_LH.TabIndex = 101;
            this.label_LH.Text = UITools.GTR("LH");
            // 
            // gridPoints
            // 
            this.gridPoints.Location = new System.Drawing.Point(491, 5);
            this.gridPoints.MainView = this.gridViewPoints;
            this.gridPoints.Margin = new System.Windows.Forms.Padding(5);
            this.gridPoints.Name = "gridPoints";
            this.inoTableLayoutPanel8.SetRowSpan(this.gridPoints, 3);
            this.gridPoints.Size = new System.Drawing.Size(165, 160);
            this.gridPoints.TabIndex = 94;
            this.gridPoints.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPoints});
            // 
            // gridViewPoints
            // 
            this.gridViewPoints.GridControl = this.gridPoints;
            this.gridViewPoints.Name = "gridViewPoints";
            this.gridViewPoints.OptionsView.ShowGroupPanel = false;
            this.gridViewPoints.OptionsView.ShowIndicator = false;
            // 
            // btnCalibPoint
            // 
            this.btnCalibPoint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCalibPoint.AutoSize = true;
            this.btnCalibPoint.Location = new System.Drawing.Point(533, 178);
            this.btnCalibPoint.Margin = new System.Windows.Forms.Padding(5);
            this.btnCalibPoint.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCalibPoint.Name = "btnCalibPoint";
            this.btnCalibPoint.Size = new System.Drawing.Size(80, 25);
            this.btnCalibPoint.TabIndex = 93;
            this.btnCalibPoint.Text = UITools.GTR("修改位置");
            // 
            // combCalibPointMoveCmd
            // 
            this.combCalibPointMoveCmd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.inoTableLayoutPanel8.SetColumnSpan(this.combCalibPointMoveCmd, 2);
            this.combCalibPointMoveCmd.Location = new System.Drawing.Point(5, 55);
            this.combCalibPointMoveCmd.Margin = new System.Windows.Forms.Padding(5);
            this.combCalibPointMoveCmd.Name = "combCalibPointMoveCmd";
            this.combCalibPointMoveCmd.Properties.AllowMouseWheel = false;
            this.combCalibPointMoveCmd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combCalibPointMoveCmd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combCalibPointMoveCmd.Size = new System.Drawing.Size(100, 20);
            this.combCalibPointMoveCmd.TabIndex = 4;
            // 
            // text_LH
            // 
            this.text_LH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_LH.EditValue = "0.000";
            this.text_LH.Location = new System.Drawing.Point(32, 88);
            this.text_LH.Margin = new System.Windows.Forms.Padding(5);
            this.text_LH.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_LH.Name = "text_LH";
            this.text_LH.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_LH.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.text_LH.Properties.MaskSettings.Set("mask", "f3");
            this.text_LH.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.text_LH.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.text_LH.Properties.UseMaskAsDisplayFormat = true;
            this.text_LH.Size = new System.Drawing.Size(70, 20);
            this.text_LH.TabIndex = 104;
            // 
            // text_MH
            // 
            this.text_MH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_MH.EditValue = "0.000";
            this.text_MH.Location = new System.Drawing.Point(32, 118);
            this.text_MH.Margin = new System.Windows.Forms.Padding(5);
            this.text_MH.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_MH.Name = "text_MH";
            this.text_MH.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_MH.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.text_MH.Properties.MaskSettings.Set("mask", "f3");
            this.text_MH.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.text_MH.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.text_MH.Properties.UseMaskAsDisplayFormat = true;
            this.text_MH.Size = new System.Drawing.Size(70, 20);
            this.text_MH.TabIndex = 105;
            // 
            // text_RH
            // 
            this.text_RH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_RH.EditValue = "0.000";
            this.text_RH.Location = new System.Drawing.Point(32, 148);
            this.text_RH.Margin = new System.Windows.Forms.Padding(5);
            this.text_RH.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_RH.Name = "text_RH";
            this.text_RH.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_RH.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.text_RH.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.text_RH.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.text_RH.Properties.MaskSettings.Set("mask", "f3");
            this.text_RH.Properties.UseMaskAsDisplayFormat = true;
            this.text_RH.Size = new System.Drawing.Size(70, 20);
            this.text_RH.TabIndex = 106;
            // 
            // CalibPoint
            // 
            this.inoTableLayoutPanel8.SetColumnSpan(this.CalibPoint, 3);
            this.CalibPoint.Location = new System.Drawing.Point(3, 3);
            this.CalibPoint.Name = "CalibPoint";
            this.CalibPoint.Size = new System.Drawing.Size(480, 42);
            this.CalibPoint.TabIndex = 107;
            this.CalibPoint.Text = "X :0.000 Y :0.000 Z :0.000 A :0.000 B :0.000 C :0.000 E1:0.000 E2:0.000 E3:0.000 E" +
    "4:0.000 E5:0.000 E6:0.000 ";
            // 
            // combTargetCalib
            // 
            this.combTargetCalib.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.combTargetCalib.Location = new System.Drawing.Point(207, 61);
            this.combTargetCalib.Margin = new System.Windows.Forms.Padding(5);
            this.combTargetCalib.Name = "combTargetCalib";
            this.combTargetCalib.Properties.AllowMouseWheel = false;
            this.combTargetCalib.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combTargetCalib.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combTargetCalib.Size = new System.Drawing.Size(100, 20);
            this.combTargetCalib.TabIndex = 96;
            // 
            // btnCalibCancel
            // 
            this.btnCalibCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCalibCancel.AutoSize = true;
            this.btnCalibCancel.Location = new System.Drawing.Point(317, 59);
            this.btnCalibCancel.Margin = new System.Windows.Forms.Padding(5);
            this.btnCalibCancel.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCalibCancel.Name = "btnCalibCancel";
            this.btnCalibCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCalibCancel.TabIndex = 1;
            this.btnCalibCancel.Text = UITools.GTR("返回");
            // 
            // labelObjCalib
            // 
            this.labelObjCalib.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelObjCalib.Location = new System.Drawing.Point(149, 64);
            this.labelObjCalib.Margin = new System.Windows.Forms.Padding(5);
            this.labelObjCalib.Name = "labelObjCalib";
            this.labelObjCalib.Size = new System.Drawing.Size(48, 14);
            this.labelObjCalib.TabIndex = 99;
            this.labelObjCalib.Text = UITools.GTR("目标标定");
            // 
            // labelCurrentToolId
            // 
            this.labelCurrentToolId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentToolId.Location = new System.Drawing.Point(63, 64);
            this.labelCurrentToolId.Margin = new System.Windows.Forms.Padding(5);
            this.labelCurrentToolId.Name = "labelCurrentToolId";
            this.labelCurrentToolId.Size = new System.Drawing.Size(31, 14);
            this.labelCurrentToolId.TabIndex = 102;
            this.labelCurrentToolId.Text = UITools.GTR("Tool0");
            // 
            // labelUserCalib
            // 
            this.labelUserCalib.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUserCalib.Location = new System.Drawing.Point(149, 32);
            this.labelUserCalib.Margin = new System.Windows.Forms.Padding(5);
            this.labelUserCalib.Name = "labelUserCalib";
            this.labelUserCalib.Size = new System.Drawing.Size(48, 14);
            this.labelUserCalib.TabIndex = 98;
            this.labelUserCalib.Text = UITools.GTR("用户标定");
            // 
            // labelWobjCalib
            // 
            this.labelWobjCalib.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWobjCalib.Location = new System.Drawing.Point(5, 5);
            this.labelWobjCalib.Margin = new System.Windows.Forms.Padding(5);
            this.labelWobjCalib.Name = "labelWobjCalib";
            this.labelWobjCalib.Size = new System.Drawing.Size(48, 14);
            this.labelWobjCalib.TabIndex = 100;
            this.labelWobjCalib.Text = UITools.GTR("工件标定");
            // 
            // labelCurToolDesc
            // 
            this.labelCurToolDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurToolDesc.Location = new System.Drawing.Point(5, 64);
            this.labelCurToolDesc.Margin = new System.Windows.Forms.Padding(5);
            this.labelCurToolDesc.Name = "labelCurToolDesc";
            this.labelCurToolDesc.Size = new System.Drawing.Size(48, 14);
            this.labelCurToolDesc.TabIndex = 101;
            this.labelCurToolDesc.Text = UITools.GTR("当前工具");
            // 
            // labelCalibWobjDesc
            // 
            this.labelCalibWobjDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCalibWobjDesc.Location = new System.Drawing.Point(5, 32);
            this.labelCalibWobjDesc.Margin = new System.Windows.Forms.Padding(5);
            this.labelCalibWobjDesc.Name = "labelCalibWobjDesc";
            this.labelCalibWobjDesc.Size = new System.Drawing.Size(48, 14);
            this.labelCalibWobjDesc.TabIndex = 93;
            this.labelCalibWobjDesc.Text = UITools.GTR("标定工件");
            // 
            // combUserCalib
            // 
            this.combUserCalib.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.combUserCalib.Location = new System.Drawing.Point(207, 29);
            this.combUserCalib.Margin = new System.Windows.Forms.Padding(5);
            this.combUserCalib.Name = "combUserCalib";
            this.combUserCalib.Properties.AllowMouseWheel = false;
            this.combUserCalib.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combUserCalib.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combUserCalib.Size = new System.Drawing.Size(100, 20);
            this.combUserCalib.TabIndex = 5;
            // 
            // labelCalibWobj
            // 
            this.labelCalibWobj.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCalibWobj.Location = new System.Drawing.Point(63, 32);
            this.labelCalibWobj.Margin = new System.Windows.Forms.Padding(5);
            this.labelCalibWobj.Name = "labelCalibWobj";
            this.labelCalibWobj.Size = new System.Drawing.Size(36, 14);
            this.labelCalibWobj.TabIndex = 94;
            this.labelCalibWobj.Text = UITools.GTR("Wobj1");
            // 
            // WobjSettingsCalibrationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelCalib);
            this.DoubleBuffered = true;
            this.Name = "WobjSettingsCalibrationView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(695, 463);
            this.panelCalib.ResumeLayout(false);
            this.panelCalib.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCalibResult)).EndInit();
            this.groupCalibResult.ResumeLayout(false);
            this.groupCalibResult.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCalibPoints)).EndInit();
            this.groupCalibPoints.ResumeLayout(false);
            this.groupCalibPoints.PerformLayout();
            this.inoTableLayoutPanel8.ResumeLayout(false);
            this.inoTableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combCalibPointMoveCmd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_LH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_MH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_RH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combTargetCalib.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combUserCalib.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }
}
