using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
  partial class EncoderResolutionSettingPage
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
    /// 设计器支持所需的方法
    /// </summary>
    private void InitializeComponent()
    {
      this.btnGetPoint1 = new InoSimpleButton();
      this.btnGetPoint2 = new InoSimpleButton();
      this.editP1_x = new InoTextEdit();
      this.editP2_x = new InoTextEdit();
      this.editP1_y = new InoTextEdit();
      this.editP2_y = new InoTextEdit();
      this.editP1_z = new InoTextEdit();
      this.editP2_z = new InoTextEdit();
      this.editP2_Encoder = new InoTextEdit();
      this.editP1_Encoder = new InoTextEdit();
      this.labelControl1 = new InoLabelControl();
      this.labelControl3 = new InoLabelControl();
      this.labelControl5 = new InoLabelControl();
      this.labelControl7 = new InoLabelControl();
      this.btnCalculate = new InoSimpleButton();
      this.labelControl4 = new InoLabelControl();
      this.groupEncoderDir = new InoGroupControl();
      this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
      this.radioNegtive = new InoRadioButton();
      this.radioPositive = new InoRadioButton();
      this.editEncoderResolution = new InoTextEdit();
      this.labelUnit = new InoLabelControl();
      this.btnResolutionVerification = new InoSimpleButton();
      this.groupEncoderFilt = new InoGroupControl();
      this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
      this.radioNo = new InoRadioButton();
      this.radioYes = new InoRadioButton();
      this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
      this.inoLabelEncoderRatioTip = new InoLabelControl();
      this.inoLabelEncoderDirTip = new InoLabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.editP1_x.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.editP2_x.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.editP1_y.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.editP2_y.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.editP1_z.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.editP2_z.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.editP2_Encoder.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.editP1_Encoder.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupEncoderDir)).BeginInit();
      this.groupEncoderDir.SuspendLayout();
      this.inoTableLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.editEncoderResolution.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupEncoderFilt)).BeginInit();
      this.groupEncoderFilt.SuspendLayout();
      this.inoTableLayoutPanel3.SuspendLayout();
      this.inoTableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnGetPoint1
      // 
      this.btnGetPoint1.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.btnGetPoint1.AutoSize = true;
      this.btnGetPoint1.Location = new System.Drawing.Point(5, 29);
      this.btnGetPoint1.Margin = new System.Windows.Forms.Padding(5);
      this.btnGetPoint1.MinimumSize = new System.Drawing.Size(80, 25);
      this.btnGetPoint1.Name = "btnGetPoint1";
      this.btnGetPoint1.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
      this.btnGetPoint1.Size = new System.Drawing.Size(80, 25);
      this.btnGetPoint1.TabIndex = 0;
      this.btnGetPoint1.Text = UITools.GTR("取第一点");
      this.btnGetPoint1.Click += new System.EventHandler(this.btnGetPoint1_Click);
      // 
      // btnGetPoint2
      // 
      this.btnGetPoint2.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.btnGetPoint2.AutoSize = true;
      this.btnGetPoint2.Location = new System.Drawing.Point(5, 64);
      this.btnGetPoint2.Margin = new System.Windows.Forms.Padding(5);
      this.btnGetPoint2.MinimumSize = new System.Drawing.Size(80, 25);
      this.btnGetPoint2.Name = "btnGetPoint2";
      this.btnGetPoint2.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
      this.btnGetPoint2.Size = new System.Drawing.Size(80, 25);
      this.btnGetPoint2.TabIndex = 1;
      this.btnGetPoint2.Text = UITools.GTR("取第二点");
      this.btnGetPoint2.Click += new System.EventHandler(this.btnGetPoint2_Click);
      // 
      // editP1_x
      // 
      this.editP1_x.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.editP1_x.EditValue = "0";
      this.editP1_x.Location = new System.Drawing.Point(95, 31);
      this.editP1_x.Margin = new System.Windows.Forms.Padding(5);
      this.editP1_x.MinimumSize = new System.Drawing.Size(70, 20);
      this.editP1_x.Name = "editP1_x";
      this.editP1_x.Properties.Mask.EditMask = "f3";
      this.editP1_x.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.editP1_x.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.editP1_x.Size = new System.Drawing.Size(87, 20);
      this.editP1_x.TabIndex = 2;
      this.editP1_x.EditValueChanged += new System.EventHandler(this.OnSettingValueChanged);
      // 
      // editP2_x
      // 
      this.editP2_x.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.editP2_x.EditValue = "0";
      this.editP2_x.Location = new System.Drawing.Point(95, 66);
      this.editP2_x.Margin = new System.Windows.Forms.Padding(5);
      this.editP2_x.MinimumSize = new System.Drawing.Size(70, 20);
      this.editP2_x.Name = "editP2_x";
      this.editP2_x.Properties.Mask.EditMask = "f3";
      this.editP2_x.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.editP2_x.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.editP2_x.Size = new System.Drawing.Size(87, 20);
      this.editP2_x.TabIndex = 3;
      this.editP2_x.EditValueChanged += new System.EventHandler(this.OnSettingValueChanged);
      // 
      // editP1_y
      // 
      this.editP1_y.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.editP1_y.EditValue = "0";
      this.editP1_y.Location = new System.Drawing.Point(192, 31);
      this.editP1_y.Margin = new System.Windows.Forms.Padding(5);
      this.editP1_y.MinimumSize = new System.Drawing.Size(70, 20);
      this.editP1_y.Name = "editP1_y";
      this.editP1_y.Properties.Mask.EditMask = "f3";
      this.editP1_y.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.editP1_y.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.editP1_y.Size = new System.Drawing.Size(87, 20);
      this.editP1_y.TabIndex = 4;
      this.editP1_y.EditValueChanged += new System.EventHandler(this.OnSettingValueChanged);
      // 
      // editP2_y
      // 
      this.editP2_y.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.editP2_y.EditValue = "0";
      this.editP2_y.Location = new System.Drawing.Point(192, 66);
      this.editP2_y.Margin = new System.Windows.Forms.Padding(5);
      this.editP2_y.MinimumSize = new System.Drawing.Size(70, 20);
      this.editP2_y.Name = "editP2_y";
      this.editP2_y.Properties.Mask.EditMask = "f3";
      this.editP2_y.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.editP2_y.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.editP2_y.Size = new System.Drawing.Size(87, 20);
      this.editP2_y.TabIndex = 5;
      this.editP2_y.EditValueChanged += new System.EventHandler(this.OnSettingValueChanged);
      // 
      // editP1_z
      // 
      this.editP1_z.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.editP1_z.EditValue = "0";
      this.editP1_z.Location = new System.Drawing.Point(289, 31);
      this.editP1_z.Margin = new System.Windows.Forms.Padding(5);
      this.editP1_z.MinimumSize = new System.Drawing.Size(70, 20);
      this.editP1_z.Name = "editP1_z";
      this.editP1_z.Properties.Mask.EditMask = "f3";
      this.editP1_z.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.editP1_z.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.editP1_z.Size = new System.Drawing.Size(87, 20);
      this.editP1_z.TabIndex = 6;
      this.editP1_z.EditValueChanged += new System.EventHandler(this.OnSettingValueChanged);
      // 
      // editP2_z
      // 
      this.editP2_z.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.editP2_z.EditValue = "0";
      this.editP2_z.Location = new System.Drawing.Point(289, 66);
      this.editP2_z.Margin = new System.Windows.Forms.Padding(5);
      this.editP2_z.MinimumSize = new System.Drawing.Size(70, 20);
      this.editP2_z.Name = "editP2_z";
      this.editP2_z.Properties.Mask.EditMask = "f3";
      this.editP2_z.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.editP2_z.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.editP2_z.Size = new System.Drawing.Size(87, 20);
      this.editP2_z.TabIndex = 7;
      this.editP2_z.EditValueChanged += new System.EventHandler(this.OnSettingValueChanged);
      // 
      // editP2_Encoder
      // 
      this.editP2_Encoder.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.editP2_Encoder.EditValue = "0";
      this.editP2_Encoder.Location = new System.Drawing.Point(386, 66);
      this.editP2_Encoder.Margin = new System.Windows.Forms.Padding(5);
      this.editP2_Encoder.MinimumSize = new System.Drawing.Size(70, 20);
      this.editP2_Encoder.Name = "editP2_Encoder";
      this.editP2_Encoder.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.editP2_Encoder.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
      this.editP2_Encoder.Properties.MaskSettings.Set("mask", "d");
      this.editP2_Encoder.Properties.MaskSettings.Set("valueType", typeof(long));
      this.editP2_Encoder.Size = new System.Drawing.Size(87, 20);
      this.editP2_Encoder.TabIndex = 8;
      this.editP2_Encoder.EditValueChanged += new System.EventHandler(this.OnSettingValueChanged);
      // 
      // editP1_Encoder
      // 
      this.editP1_Encoder.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.editP1_Encoder.EditValue = "0";
      this.editP1_Encoder.Location = new System.Drawing.Point(386, 31);
      this.editP1_Encoder.Margin = new System.Windows.Forms.Padding(5);
      this.editP1_Encoder.MinimumSize = new System.Drawing.Size(70, 20);
      this.editP1_Encoder.Name = "editP1_Encoder";
      this.editP1_Encoder.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.editP1_Encoder.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
      this.editP1_Encoder.Properties.MaskSettings.Set("mask", "d");
      this.editP1_Encoder.Properties.MaskSettings.Set("valueType", typeof(long));
      this.editP1_Encoder.Size = new System.Drawing.Size(87, 20);
      this.editP1_Encoder.TabIndex = 9;
      this.editP1_Encoder.EditValueChanged += new System.EventHandler(this.OnSettingValueChanged);
      // 
      // labelControl1
      // 
      this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.labelControl1.Location = new System.Drawing.Point(95, 5);
      this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(7, 14);
      this.labelControl1.TabIndex = 10;
      this.labelControl1.Text = UITools.GTR("X");
      // 
      // labelControl3
      // 
      this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.labelControl3.Location = new System.Drawing.Point(192, 5);
      this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(8, 14);
      this.labelControl3.TabIndex = 12;
      this.labelControl3.Text = UITools.GTR("Y");
      // 
      // labelControl5
      // 
      this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.labelControl5.Location = new System.Drawing.Point(289, 5);
      this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(7, 14);
      this.labelControl5.TabIndex = 14;
      this.labelControl5.Text = UITools.GTR("Z");
      // 
      // labelControl7
      // 
      this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.labelControl7.Location = new System.Drawing.Point(386, 5);
      this.labelControl7.Margin = new System.Windows.Forms.Padding(5);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new System.Drawing.Size(36, 14);
      this.labelControl7.TabIndex = 16;
      this.labelControl7.Text = UITools.GTR("编码器");
      // 
      // btnCalculate
      // 
      this.btnCalculate.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.btnCalculate.AutoSize = true;
      this.btnCalculate.Location = new System.Drawing.Point(5, 99);
      this.btnCalculate.Margin = new System.Windows.Forms.Padding(5);
      this.btnCalculate.MinimumSize = new System.Drawing.Size(80, 25);
      this.btnCalculate.Name = "btnCalculate";
      this.btnCalculate.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
      this.btnCalculate.Size = new System.Drawing.Size(80, 25);
      this.btnCalculate.TabIndex = 17;
      this.btnCalculate.Text = UITools.GTR("计算");
      this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
      // 
      // labelControl4
      // 
      this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.labelControl4.Location = new System.Drawing.Point(5, 324);
      this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(72, 14);
      this.labelControl4.TabIndex = 19;
      this.labelControl4.Text = UITools.GTR("编码器分辨率");
      // 
      // groupEncoderDir
      // 
      this.groupEncoderDir.AutoSize = true;
      this.groupEncoderDir.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.inoTableLayoutPanel1.SetColumnSpan(this.groupEncoderDir, 4);
      this.groupEncoderDir.Controls.Add(this.inoTableLayoutPanel2);
      this.groupEncoderDir.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupEncoderDir.Location = new System.Drawing.Point(5, 134);
      this.groupEncoderDir.Margin = new System.Windows.Forms.Padding(5);
      this.groupEncoderDir.MinimumSize = new System.Drawing.Size(150, 80);
      this.groupEncoderDir.Name = "groupEncoderDir";
      this.groupEncoderDir.Padding = new System.Windows.Forms.Padding(5);
      this.groupEncoderDir.Size = new System.Drawing.Size(371, 87);
      this.groupEncoderDir.TabIndex = 20;
      this.groupEncoderDir.Text = UITools.GTR("编码器方向");
      // 
      // inoTableLayoutPanel2
      // 
      this.inoTableLayoutPanel2.AutoSize = true;
      this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.inoTableLayoutPanel2.ColumnCount = 3;
      this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.inoTableLayoutPanel2.Controls.Add(this.radioNegtive, 1, 0);
      this.inoTableLayoutPanel2.Controls.Add(this.radioPositive, 0, 0);
      this.inoTableLayoutPanel2.Controls.Add(this.inoLabelEncoderDirTip, 0, 1);
      this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.inoTableLayoutPanel2.Location = new System.Drawing.Point(7, 28);
      this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
      this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
      this.inoTableLayoutPanel2.RowCount = 2;
      this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.inoTableLayoutPanel2.Size = new System.Drawing.Size(357, 52);
      this.inoTableLayoutPanel2.TabIndex = 27;
      // 
      // radioNegtive
      // 
      this.radioNegtive.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.radioNegtive.AutoSize = true;
      this.radioNegtive.Location = new System.Drawing.Point(64, 5);
      this.radioNegtive.Margin = new System.Windows.Forms.Padding(5);
      this.radioNegtive.Name = "radioNegtive";
      this.radioNegtive.Size = new System.Drawing.Size(49, 18);
      this.radioNegtive.TabIndex = 3;
      this.radioNegtive.Text = UITools.GTR("反向");
      this.radioNegtive.UseVisualStyleBackColor = true;
      // 
      // radioPositive
      // 
      this.radioPositive.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.radioPositive.AutoSize = true;
      this.radioPositive.Checked = true;
      this.radioPositive.Location = new System.Drawing.Point(5, 5);
      this.radioPositive.Margin = new System.Windows.Forms.Padding(5);
      this.radioPositive.Name = "radioPositive";
      this.radioPositive.Size = new System.Drawing.Size(49, 18);
      this.radioPositive.TabIndex = 2;
      this.radioPositive.TabStop = true;
      this.radioPositive.Text = UITools.GTR("正向");
      this.radioPositive.UseVisualStyleBackColor = true;
      this.radioPositive.CheckedChanged += new System.EventHandler(this.OnSettingValueChanged);
      // 
      // editEncoderResolution
      // 
      this.editEncoderResolution.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.editEncoderResolution.EditValue = "1.000";
      this.editEncoderResolution.Location = new System.Drawing.Point(95, 321);
      this.editEncoderResolution.Margin = new System.Windows.Forms.Padding(5);
      this.editEncoderResolution.MinimumSize = new System.Drawing.Size(70, 20);
      this.editEncoderResolution.Name = "editEncoderResolution";
      this.editEncoderResolution.Properties.Mask.EditMask = "f3";
      this.editEncoderResolution.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.editEncoderResolution.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.editEncoderResolution.Size = new System.Drawing.Size(87, 20);
      this.editEncoderResolution.TabIndex = 21;
      this.editEncoderResolution.EditValueChanged += new System.EventHandler(this.OnSettingValueChanged);
      this.editEncoderResolution.Validating += new System.ComponentModel.CancelEventHandler(this.editEncoderResolution_Validating);
      // 
      // labelUnit
      // 
      this.labelUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.labelUnit.Location = new System.Drawing.Point(192, 324);
      this.labelUnit.Margin = new System.Windows.Forms.Padding(5);
      this.labelUnit.Name = "labelUnit";
      this.labelUnit.Size = new System.Drawing.Size(53, 14);
      this.labelUnit.TabIndex = 22;
      this.labelUnit.Text = UITools.GTR("pulse/mm");
      // 
      // btnResolutionVerification
      // 
      this.btnResolutionVerification.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.btnResolutionVerification.AutoSize = true;
      this.btnResolutionVerification.Location = new System.Drawing.Point(95, 99);
      this.btnResolutionVerification.Margin = new System.Windows.Forms.Padding(5);
      this.btnResolutionVerification.MinimumSize = new System.Drawing.Size(80, 25);
      this.btnResolutionVerification.Name = "btnResolutionVerification";
      this.btnResolutionVerification.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
      this.btnResolutionVerification.Size = new System.Drawing.Size(85, 25);
      this.btnResolutionVerification.TabIndex = 24;
      this.btnResolutionVerification.Text = UITools.GTR("分辨率验证");
      this.btnResolutionVerification.Click += new System.EventHandler(this.btnResolutionVerification_Click);
      // 
      // groupEncoderFilt
      // 
      this.groupEncoderFilt.AutoSize = true;
      this.groupEncoderFilt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.inoTableLayoutPanel1.SetColumnSpan(this.groupEncoderFilt, 4);
      this.groupEncoderFilt.Controls.Add(this.inoTableLayoutPanel3);
      this.groupEncoderFilt.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupEncoderFilt.Location = new System.Drawing.Point(5, 231);
      this.groupEncoderFilt.Margin = new System.Windows.Forms.Padding(5);
      this.groupEncoderFilt.MinimumSize = new System.Drawing.Size(150, 80);
      this.groupEncoderFilt.Name = "groupEncoderFilt";
      this.groupEncoderFilt.Padding = new System.Windows.Forms.Padding(5);
      this.groupEncoderFilt.Size = new System.Drawing.Size(371, 80);
      this.groupEncoderFilt.TabIndex = 25;
      this.groupEncoderFilt.Text = UITools.GTR("编码器滤波");
      // 
      // inoTableLayoutPanel3
      // 
      this.inoTableLayoutPanel3.AutoSize = true;
      this.inoTableLayoutPanel3.ColumnCount = 3;
      this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.inoTableLayoutPanel3.Controls.Add(this.radioNo, 1, 0);
      this.inoTableLayoutPanel3.Controls.Add(this.radioYes, 0, 0);
      this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.inoTableLayoutPanel3.Location = new System.Drawing.Point(7, 28);
      this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
      this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
      this.inoTableLayoutPanel3.RowCount = 2;
      this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.inoTableLayoutPanel3.Size = new System.Drawing.Size(357, 45);
      this.inoTableLayoutPanel3.TabIndex = 28;
      // 
      // radioNo
      // 
      this.radioNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.radioNo.AutoSize = true;
      this.radioNo.Location = new System.Drawing.Point(52, 5);
      this.radioNo.Margin = new System.Windows.Forms.Padding(5);
      this.radioNo.Name = "radioNo";
      this.radioNo.Size = new System.Drawing.Size(37, 18);
      this.radioNo.TabIndex = 1;
      this.radioNo.Text = UITools.GTR("否");
      this.radioNo.UseVisualStyleBackColor = true;
      this.radioNo.CheckedChanged += new System.EventHandler(this.OnSettingValueChanged);
      this.radioNo.Click += new System.EventHandler(this.radioNo_Click);
      // 
      // radioYes
      // 
      this.radioYes.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.radioYes.AutoSize = true;
      this.radioYes.Checked = true;
      this.radioYes.Location = new System.Drawing.Point(5, 5);
      this.radioYes.Margin = new System.Windows.Forms.Padding(5);
      this.radioYes.Name = "radioYes";
      this.radioYes.Size = new System.Drawing.Size(37, 18);
      this.radioYes.TabIndex = 0;
      this.radioYes.TabStop = true;
      this.radioYes.Text = UITools.GTR("是");
      this.radioYes.UseVisualStyleBackColor = true;
      this.radioYes.CheckedChanged += new System.EventHandler(this.OnSettingValueChanged);
      // 
      // inoTableLayoutPanel1
      // 
      this.inoTableLayoutPanel1.AutoSize = true;
      this.inoTableLayoutPanel1.ColumnCount = 6;
      this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.inoTableLayoutPanel1.Controls.Add(this.inoLabelEncoderRatioTip, 0, 7);
      this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
      this.inoTableLayoutPanel1.Controls.Add(this.labelUnit, 2, 6);
      this.inoTableLayoutPanel1.Controls.Add(this.groupEncoderFilt, 0, 5);
      this.inoTableLayoutPanel1.Controls.Add(this.editEncoderResolution, 1, 6);
      this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 2, 0);
      this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 0, 6);
      this.inoTableLayoutPanel1.Controls.Add(this.labelControl5, 3, 0);
      this.inoTableLayoutPanel1.Controls.Add(this.labelControl7, 4, 0);
      this.inoTableLayoutPanel1.Controls.Add(this.groupEncoderDir, 0, 4);
      this.inoTableLayoutPanel1.Controls.Add(this.btnGetPoint1, 0, 1);
      this.inoTableLayoutPanel1.Controls.Add(this.editP1_x, 1, 1);
      this.inoTableLayoutPanel1.Controls.Add(this.editP1_y, 2, 1);
      this.inoTableLayoutPanel1.Controls.Add(this.btnCalculate, 0, 3);
      this.inoTableLayoutPanel1.Controls.Add(this.editP1_z, 3, 1);
      this.inoTableLayoutPanel1.Controls.Add(this.editP2_Encoder, 4, 2);
      this.inoTableLayoutPanel1.Controls.Add(this.editP1_Encoder, 4, 1);
      this.inoTableLayoutPanel1.Controls.Add(this.editP2_z, 3, 2);
      this.inoTableLayoutPanel1.Controls.Add(this.btnGetPoint2, 0, 2);
      this.inoTableLayoutPanel1.Controls.Add(this.editP2_y, 2, 2);
      this.inoTableLayoutPanel1.Controls.Add(this.editP2_x, 1, 2);
      this.inoTableLayoutPanel1.Controls.Add(this.btnResolutionVerification, 1, 3);
      this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
      this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
      this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
      this.inoTableLayoutPanel1.RowCount = 8;
      this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.inoTableLayoutPanel1.Size = new System.Drawing.Size(478, 370);
      this.inoTableLayoutPanel1.TabIndex = 26;
      // 
      // inoLabelEncoderRatioTip
      // 
      this.inoLabelEncoderRatioTip.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.inoTableLayoutPanel1.SetColumnSpan(this.inoLabelEncoderRatioTip, 3);
      this.inoLabelEncoderRatioTip.Location = new System.Drawing.Point(5, 351);
      this.inoLabelEncoderRatioTip.Margin = new System.Windows.Forms.Padding(5);
      this.inoLabelEncoderRatioTip.Name = "inoLabelEncoderRatioTip";
      this.inoLabelEncoderRatioTip.Size = new System.Drawing.Size(228, 14);
      this.inoLabelEncoderRatioTip.TabIndex = 26;
      this.inoLabelEncoderRatioTip.Text = UITools.GTR("※注意：编码器分辨率需要与主机设置相同");
      // 
      // inoLabelEncoderDirTip
      // 
      this.inoLabelEncoderDirTip.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.inoTableLayoutPanel2.SetColumnSpan(this.inoLabelEncoderDirTip, 3);
      this.inoLabelEncoderDirTip.Location = new System.Drawing.Point(5, 33);
      this.inoLabelEncoderDirTip.Margin = new System.Windows.Forms.Padding(5);
      this.inoLabelEncoderDirTip.Name = "inoLabelEncoderDirTip";
      this.inoLabelEncoderDirTip.Size = new System.Drawing.Size(216, 14);
      this.inoLabelEncoderDirTip.TabIndex = 27;
      this.inoLabelEncoderDirTip.Text = UITools.GTR("※注意：编码器方向需要与主机设置相同");
      // 
      // EncoderResolutionSettingPage
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.inoTableLayoutPanel1);
      this.Name = "EncoderResolutionSettingPage";
      this.Padding = new System.Windows.Forms.Padding(5);
      this.Size = new System.Drawing.Size(488, 380);
      ((System.ComponentModel.ISupportInitialize)(this.editP1_x.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.editP2_x.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.editP1_y.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.editP2_y.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.editP1_z.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.editP2_z.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.editP2_Encoder.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.editP1_Encoder.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupEncoderDir)).EndInit();
      this.groupEncoderDir.ResumeLayout(false);
      this.groupEncoderDir.PerformLayout();
      this.inoTableLayoutPanel2.ResumeLayout(false);
      this.inoTableLayoutPanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.editEncoderResolution.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupEncoderFilt)).EndInit();
      this.groupEncoderFilt.ResumeLayout(false);
      this.groupEncoderFilt.PerformLayout();
      this.inoTableLayoutPanel3.ResumeLayout(false);
      this.inoTableLayoutPanel3.PerformLayout();
      this.inoTableLayoutPanel1.ResumeLayout(false);
      this.inoTableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private InoSimpleButton btnGetPoint1;
    private InoSimpleButton btnGetPoint2;
    private InoTextEdit editP1_x;
    private InoTextEdit editP2_x;
    private InoTextEdit editP1_y;
    private InoTextEdit editP2_y;
    private InoTextEdit editP1_z;
    private InoTextEdit editP2_z;
    private InoTextEdit editP2_Encoder;
    private InoTextEdit editP1_Encoder;
    private InoLabelControl labelControl1;
    private InoLabelControl labelControl3;
    private InoLabelControl labelControl5;
    private InoLabelControl labelControl7;
    private InoSimpleButton btnCalculate;
    private InoLabelControl labelControl4;
    private InoGroupControl groupEncoderDir;
    private InoTextEdit editEncoderResolution;
    private InoLabelControl labelUnit;
    private InoRadioButton radioNegtive;
    private InoRadioButton radioPositive;
    private InoSimpleButton btnResolutionVerification;
    private InoGroupControl groupEncoderFilt;
    private InoRadioButton radioNo;
    private InoRadioButton radioYes;
    private InoTableLayoutPanel inoTableLayoutPanel1;
    private InoTableLayoutPanel inoTableLayoutPanel3;
    private InoTableLayoutPanel inoTableLayoutPanel2;
    private InoLabelControl inoLabelEncoderRatioTip;
    private InoLabelControl inoLabelEncoderDirTip;
  }
}
