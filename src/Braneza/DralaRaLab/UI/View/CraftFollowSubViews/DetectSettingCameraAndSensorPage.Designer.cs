using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    partial class DetectSettingCameraAndSensorPage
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
            this.groupControl1 = new InoGroupControl();
            this.evbevioTableLayoutPanel2 = new InoTableLayoutPanel();
            this.labelControl1 = new InoLabelControl();
            this.textSensorRepRejectDist = new InoTextEdit();
            this.cmbSensorTriggerType = new InoComboBoxEdit();
            this.labelSensorRepRejectDist = new InoLabelControl();
            this.textSensorDINo = new InoTextEdit();
            this.labelControl2 = new InoLabelControl();
            this.groupControl2 = new InoGroupControl();
            this.evbevioTableLayoutPanel3 = new InoTableLayoutPanel();
            this.labelControl4 = new InoLabelControl();
            this.textIOHoldTime = new InoTextEdit();
            this.textCameraDONo = new InoTextEdit();
            this.labelControl3 = new InoLabelControl();
            this.labelCameraDelayDist = new InoLabelControl();
            this.textCameraRepDetectDist = new InoTextEdit();
            this.cmbCameraDataType = new InoComboBoxEdit();
            this.textCameraDelayDist = new InoTextEdit();
            this.labelControl8 = new InoLabelControl();
            this.cmbCameraTriggerType = new InoComboBoxEdit();
            this.labelControl5 = new InoLabelControl();
            this.labelCameraRepDetectDist = new InoLabelControl();
            this.pictureEdit_Line = new InoPictureEdit();
            this.pictureEdit_Circle = new InoPictureEdit();
            this.evbevioTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.evbevioTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textSensorRepRejectDist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSensorTriggerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSensorDINo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.evbevioTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textIOHoldTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCameraDONo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCameraRepDetectDist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCameraDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCameraDelayDist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCameraTriggerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Line.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Circle.Properties)).BeginInit();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl1.Controls.Add(this.evbevioTableLayoutPanel2);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(5, 5);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(518, 75);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = UITools.GTR("传感器参数");
            // 
            // evbevioTableLayoutPanel2
            // 
            this.evbevioTableLayoutPanel2.AutoSize = true;
            this.evbevioTableLayoutPanel2.ColumnCount = 7;
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.evbevioTableLayoutPanel2.Controls.Add(this.textSensorRepRejectDist, 5, 0);
            this.evbevioTableLayoutPanel2.Controls.Add(this.cmbSensorTriggerType, 3, 0);
            this.evbevioTableLayoutPanel2.Controls.Add(this.labelSensorRepRejectDist, 4, 0);
            this.evbevioTableLayoutPanel2.Controls.Add(this.textSensorDINo, 1, 0);
            this.evbevioTableLayoutPanel2.Controls.Add(this.labelControl2, 2, 0);
            this.evbevioTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel2.Location = new System.Drawing.Point(12, 33);
            this.evbevioTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel2.Name = "evbevioTableLayoutPanel2";
            this.evbevioTableLayoutPanel2.RowCount = 2;
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.Size = new System.Drawing.Size(494, 30);
            this.evbevioTableLayoutPanel2.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("传感器DI口");
            // 
            // textSensorRepRejectDist
            // 
            this.textSensorRepRejectDist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textSensorRepRejectDist.EditValue = "0.000";
            this.textSensorRepRejectDist.Location = new System.Drawing.Point(419, 5);
            this.textSensorRepRejectDist.Margin = new System.Windows.Forms.Padding(5);
            this.textSensorRepRejectDist.MinimumSize = new System.Drawing.Size(70, 20);
            this.textSensorRepRejectDist.Name = "textSensorRepRejectDist";
            this.textSensorRepRejectDist.Properties.AutoHeight = false;
            this.textSensorRepRejectDist.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textSensorRepRejectDist.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textSensorRepRejectDist.Properties.MaskSettings.Set("mask", "(([0-9]|[1-9]\\d{1,})(\\.\\d{0,3})?)");
            this.textSensorRepRejectDist.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textSensorRepRejectDist.Size = new System.Drawing.Size(70, 20);
            this.textSensorRepRejectDist.TabIndex = 4;
            this.textSensorRepRejectDist.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // cmbSensorTriggerType
            // 
            this.cmbSensorTriggerType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbSensorTriggerType.EditValue = "";
            this.cmbSensorTriggerType.Location = new System.Drawing.Point(213, 5);
            this.cmbSensorTriggerType.Margin = new System.Windows.Forms.Padding(5);
            this.cmbSensorTriggerType.Name = "cmbSensorTriggerType";
            this.cmbSensorTriggerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSensorTriggerType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSensorTriggerType.Size = new System.Drawing.Size(60, 20);
            this.cmbSensorTriggerType.TabIndex = 5;
            this.cmbSensorTriggerType.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelSensorRepRejectDist
            // 
            this.labelSensorRepRejectDist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSensorRepRejectDist.Location = new System.Drawing.Point(283, 8);
            this.labelSensorRepRejectDist.Margin = new System.Windows.Forms.Padding(5);
            this.labelSensorRepRejectDist.Name = "labelSensorRepRejectDist";
            this.labelSensorRepRejectDist.Size = new System.Drawing.Size(126, 14);
            this.labelSensorRepRejectDist.TabIndex = 2;
            this.labelSensorRepRejectDist.Text = UITools.GTR("再输入DI无效距离(mm)");
            // 
            // textSensorDINo
            // 
            this.textSensorDINo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textSensorDINo.EditValue = "0";
            this.textSensorDINo.Location = new System.Drawing.Point(75, 5);
            this.textSensorDINo.Margin = new System.Windows.Forms.Padding(5);
            this.textSensorDINo.MinimumSize = new System.Drawing.Size(70, 20);
            this.textSensorDINo.Name = "textSensorDINo";
            this.textSensorDINo.Properties.AutoHeight = false;
            this.textSensorDINo.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textSensorDINo.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textSensorDINo.Properties.MaskSettings.Set("mask", "[0-9]|([1-9][0-9])|(1[0-1][0-9])|(12[0-7])");
            this.textSensorDINo.Size = new System.Drawing.Size(70, 20);
            this.textSensorDINo.TabIndex = 3;
            this.textSensorDINo.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(155, 8);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = UITools.GTR("信号类型");
            // 
            // groupControl2
            // 
            this.groupControl2.AutoSize = true;
            this.groupControl2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl2.Controls.Add(this.evbevioTableLayoutPanel3);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(5, 90);
            this.groupControl2.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl2.Size = new System.Drawing.Size(518, 135);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = UITools.GTR("相机参数");
            // 
            // evbevioTableLayoutPanel3
            // 
            this.evbevioTableLayoutPanel3.AutoSize = true;
            this.evbevioTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel3.ColumnCount = 4;
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.Controls.Add(this.labelControl4, 0, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.textIOHoldTime, 3, 2);
            this.evbevioTableLayoutPanel3.Controls.Add(this.textCameraDONo, 1, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.labelControl3, 2, 2);
            this.evbevioTableLayoutPanel3.Controls.Add(this.labelCameraDelayDist, 0, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.textCameraRepDetectDist, 3, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.cmbCameraDataType, 3, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.textCameraDelayDist, 1, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.labelControl8, 0, 2);
            this.evbevioTableLayoutPanel3.Controls.Add(this.cmbCameraTriggerType, 1, 2);
            this.evbevioTableLayoutPanel3.Controls.Add(this.labelControl5, 2, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.labelCameraRepDetectDist, 2, 1);
            this.evbevioTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel3.Location = new System.Drawing.Point(12, 33);
            this.evbevioTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel3.Name = "evbevioTableLayoutPanel3";
            this.evbevioTableLayoutPanel3.RowCount = 3;
            this.evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel3.Size = new System.Drawing.Size(494, 90);
            this.evbevioTableLayoutPanel3.TabIndex = 5;
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(5, 8);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(65, 14);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = UITools.GTR("相机触发DO");
            // 
            // textIOHoldTime
            // 
            this.textIOHoldTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textIOHoldTime.EditValue = "20.000";
            this.textIOHoldTime.Location = new System.Drawing.Point(326, 65);
            this.textIOHoldTime.Margin = new System.Windows.Forms.Padding(5);
            this.textIOHoldTime.MinimumSize = new System.Drawing.Size(70, 20);
            this.textIOHoldTime.Name = "textIOHoldTime";
            this.textIOHoldTime.Properties.AutoHeight = false;
            this.textIOHoldTime.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textIOHoldTime.Properties.MaskSettings.Set("mask", "(([2-9][0-9]|\\d{3,})(\\.\\d{0,3})?)");
            this.textIOHoldTime.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textIOHoldTime.Properties.MaskSettings.Set("allowBlankInput", false);
            this.textIOHoldTime.Properties.UseMaskAsDisplayFormat = true;
            this.textIOHoldTime.Size = new System.Drawing.Size(80, 20);
            this.textIOHoldTime.TabIndex = 13;
            this.textIOHoldTime.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // textCameraDONo
            // 
            this.textCameraDONo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textCameraDONo.EditValue = "null";
            this.textCameraDONo.Location = new System.Drawing.Point(100, 5);
            this.textCameraDONo.Margin = new System.Windows.Forms.Padding(5);
            this.textCameraDONo.MinimumSize = new System.Drawing.Size(70, 20);
            this.textCameraDONo.Name = "textCameraDONo";
            this.textCameraDONo.Properties.AutoHeight = false;
            this.textCameraDONo.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textCameraDONo.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textCameraDONo.Properties.MaskSettings.Set("mask", "[0-9]|([1-9][0-9])|(1[0-1][0-9])|(12[0-7])|null");
            this.textCameraDONo.Size = new System.Drawing.Size(80, 20);
            this.textCameraDONo.TabIndex = 5;
            this.textCameraDONo.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(190, 68);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(114, 14);
            this.labelControl3.TabIndex = 12;
            this.labelControl3.Text = UITools.GTR("DO电平保持时间(ms)");
            // 
            // labelCameraDelayDist
            // 
            this.labelCameraDelayDist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCameraDelayDist.Location = new System.Drawing.Point(5, 38);
            this.labelCameraDelayDist.Margin = new System.Windows.Forms.Padding(5);
            this.labelCameraDelayDist.Name = "labelCameraDelayDist";
            this.labelCameraDelayDist.Size = new System.Drawing.Size(85, 14);
            this.labelCameraDelayDist.TabIndex = 2;
            this.labelCameraDelayDist.Text = UITools.GTR("延时距离S(mm)");
            // 
            // textCameraRepDetectDist
            // 
            this.textCameraRepDetectDist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textCameraRepDetectDist.EditValue = "0.000";
            this.textCameraRepDetectDist.Location = new System.Drawing.Point(326, 35);
            this.textCameraRepDetectDist.Margin = new System.Windows.Forms.Padding(5);
            this.textCameraRepDetectDist.MinimumSize = new System.Drawing.Size(70, 20);
            this.textCameraRepDetectDist.Name = "textCameraRepDetectDist";
            this.textCameraRepDetectDist.Properties.AutoHeight = false;
            this.textCameraRepDetectDist.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textCameraRepDetectDist.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textCameraRepDetectDist.Properties.MaskSettings.Set("mask", "(([0-9]|[1-9]\\d{1,})(\\.\\d{0,3})?)");
            this.textCameraRepDetectDist.Properties.MaskSettings.Set("allowBlankInput", false);
            this.textCameraRepDetectDist.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textCameraRepDetectDist.Size = new System.Drawing.Size(80, 20);
            this.textCameraRepDetectDist.TabIndex = 7;
            this.textCameraRepDetectDist.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // cmbCameraDataType
            // 
            this.cmbCameraDataType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbCameraDataType.EditValue = "";
            this.cmbCameraDataType.Location = new System.Drawing.Point(326, 5);
            this.cmbCameraDataType.Margin = new System.Windows.Forms.Padding(5);
            this.cmbCameraDataType.Name = "cmbCameraDataType";
            this.cmbCameraDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCameraDataType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbCameraDataType.Size = new System.Drawing.Size(80, 20);
            this.cmbCameraDataType.TabIndex = 9;
            this.cmbCameraDataType.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // textCameraDelayDist
            // 
            this.textCameraDelayDist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textCameraDelayDist.EditValue = "0.000";
            this.textCameraDelayDist.Location = new System.Drawing.Point(100, 35);
            this.textCameraDelayDist.Margin = new System.Windows.Forms.Padding(5);
            this.textCameraDelayDist.MinimumSize = new System.Drawing.Size(70, 20);
            this.textCameraDelayDist.Name = "textCameraDelayDist";
            this.textCameraDelayDist.Properties.AutoHeight = false;
            this.textCameraDelayDist.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textCameraDelayDist.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textCameraDelayDist.Properties.MaskSettings.Set("mask", "(([0-9]|[1-9]\\d{1,})(\\.\\d{0,3})?)");
            this.textCameraDelayDist.Properties.MaskSettings.Set("allowBlankInput", false);
            this.textCameraDelayDist.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textCameraDelayDist.Size = new System.Drawing.Size(80, 20);
            this.textCameraDelayDist.TabIndex = 6;
            this.textCameraDelayDist.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl8.Location = new System.Drawing.Point(5, 68);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(72, 14);
            this.labelControl8.TabIndex = 4;
            this.labelControl8.Text = UITools.GTR("相机触发信号");
            // 
            // cmbCameraTriggerType
            // 
            this.cmbCameraTriggerType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbCameraTriggerType.EditValue = "";
            this.cmbCameraTriggerType.Location = new System.Drawing.Point(100, 65);
            this.cmbCameraTriggerType.Margin = new System.Windows.Forms.Padding(5);
            this.cmbCameraTriggerType.Name = "cmbCameraTriggerType";
            this.cmbCameraTriggerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCameraTriggerType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbCameraTriggerType.Size = new System.Drawing.Size(80, 20);
            this.cmbCameraTriggerType.TabIndex = 8;
            this.cmbCameraTriggerType.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(190, 8);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(72, 14);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = UITools.GTR("相机数据类型");
            // 
            // labelCameraRepDetectDist
            // 
            this.labelCameraRepDetectDist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCameraRepDetectDist.Location = new System.Drawing.Point(190, 38);
            this.labelCameraRepDetectDist.Margin = new System.Windows.Forms.Padding(5);
            this.labelCameraRepDetectDist.Name = "labelCameraRepDetectDist";
            this.labelCameraRepDetectDist.Size = new System.Drawing.Size(126, 14);
            this.labelCameraRepDetectDist.TabIndex = 3;
            this.labelCameraRepDetectDist.Text = UITools.GTR("重复检测判定距离(mm)");
            // 
            // pictureEdit_Line
            // 
            this.pictureEdit_Line.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureEdit_Line.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit_Line.Location = new System.Drawing.Point(5, 235);
            this.pictureEdit_Line.Margin = new System.Windows.Forms.Padding(5);
            this.pictureEdit_Line.Name = "pictureEdit_Line";
            this.pictureEdit_Line.Properties.AllowFocused = false;
            this.pictureEdit_Line.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit_Line.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit_Line.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit_Line.Size = new System.Drawing.Size(270, 150);
            this.pictureEdit_Line.TabIndex = 2;
            // 
            // pictureEdit_Circle
            // 
            this.pictureEdit_Circle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureEdit_Circle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit_Circle.Location = new System.Drawing.Point(5, 395);
            this.pictureEdit_Circle.Margin = new System.Windows.Forms.Padding(5);
            this.pictureEdit_Circle.Name = "pictureEdit_Circle";
            this.pictureEdit_Circle.Properties.AllowFocused = false;
            this.pictureEdit_Circle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit_Circle.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit_Circle.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit_Circle.Size = new System.Drawing.Size(270, 150);
            this.pictureEdit_Circle.TabIndex = 3;
            // 
            // evbevioTableLayoutPanel1
            // 
            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel1.ColumnCount = 2;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.Controls.Add(this.groupControl1, 0, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.pictureEdit_Circle, 0, 3);
            this.evbevioTableLayoutPanel1.Controls.Add(this.groupControl2, 0, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.pictureEdit_Line, 0, 2);
            this.evbevioTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.evbevioTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.RowCount = 5;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(528, 550);
            this.evbevioTableLayoutPanel1.TabIndex = 4;
            // 
            // DetectSettingCameraAndSensorPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.evbevioTableLayoutPanel1);
            this.Name = "DetectSettingCameraAndSensorPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(548, 570);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.evbevioTableLayoutPanel2.ResumeLayout(false);
            this.evbevioTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textSensorRepRejectDist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSensorTriggerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSensorDINo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.evbevioTableLayoutPanel3.ResumeLayout(false);
            this.evbevioTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textIOHoldTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCameraDONo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCameraRepDetectDist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCameraDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCameraDelayDist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCameraTriggerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Line.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Circle.Properties)).EndInit();
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoGroupControl groupControl1;
        private InoComboBoxEdit cmbSensorTriggerType;
        private InoTextEdit textSensorRepRejectDist;
        private InoTextEdit textSensorDINo;
        private InoLabelControl labelSensorRepRejectDist;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl1;
        private InoGroupControl groupControl2;
        private InoComboBoxEdit cmbCameraDataType;
        private InoComboBoxEdit cmbCameraTriggerType;
        private InoTextEdit textCameraRepDetectDist;
        private InoTextEdit textCameraDelayDist;
        private InoTextEdit textCameraDONo;
        private InoLabelControl labelControl8;
        private InoLabelControl labelCameraRepDetectDist;
        private InoLabelControl labelCameraDelayDist;
        private InoLabelControl labelControl5;
        private InoLabelControl labelControl4;
        private InoPictureEdit pictureEdit_Line;
        private InoTextEdit textIOHoldTime;
        private InoLabelControl labelControl3;
        private InoPictureEdit pictureEdit_Circle;
        private InoTableLayoutPanel evbevioTableLayoutPanel2;
        private InoTableLayoutPanel evbevioTableLayoutPanel1;
        private InoTableLayoutPanel evbevioTableLayoutPanel3;
    }
}
