using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class SemiAutoNinePointTeachPage
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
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
            this.flowLayoutPanel1 = new InoFlowLayoutPanel();
            this.tableLayoutPanel1 = new InoTableLayoutPanel();
            this.lblCtrlCoord = new InoLabelControl();
            this.btnStopCalibration = new InoSimpleButton();
            this.editCoord6 = new InoTextEdit();
            this.btnGetPresentPoint = new InoSimpleButton();
            this.btnOneKeyCalibration = new InoSimpleButton();
            this.editCoord4 = new InoTextEdit();
            this.labelControl3 = new InoLabelControl();
            this.editCoord3 = new InoTextEdit();
            this.editCoord5 = new InoTextEdit();
            this.editCoord2 = new InoTextEdit();
            this.labelControl2 = new InoLabelControl();
            this.labelControl1 = new InoLabelControl();
            this.labelControl6 = new InoLabelControl();
            this.labelControl5 = new InoLabelControl();
            this.labelControl4 = new InoLabelControl();
            this.editCoord1 = new InoTextEdit();
            this.tableLayoutPanel2 = new InoTableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelP2 = new InoLabelControl();
            this.pictureCoord9 = new InoPictureEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureCoord5 = new InoPictureEdit();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelP1 = new InoLabelControl();
            this.pictureCoord7 = new InoPictureEdit();
            this.pictureCoord4 = new InoPictureEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelP0 = new InoLabelControl();
            this.pictureCoord1 = new InoPictureEdit();
            this.pictureCoord6 = new InoPictureEdit();
            this.pictureCoord8 = new InoPictureEdit();
            this.pictureCoord3 = new InoPictureEdit();
            this.pictureCoord2 = new InoPictureEdit();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord1.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord9.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord5.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord4.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel1);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel2);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(13, 13);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(575, 321);
            this.flowLayoutPanel1.TabIndex = 264;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblCtrlCoord, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnStopCalibration, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.editCoord6, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnGetPresentPoint, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOneKeyCalibration, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.editCoord4, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.editCoord3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.editCoord5, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.editCoord2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.editCoord1, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(236, 276);
            this.tableLayoutPanel1.TabIndex = 105;
            // 
            // lblCtrlCoord
            // 
            this.lblCtrlCoord.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.lblCtrlCoord, 4);
            this.lblCtrlCoord.Location = new System.Drawing.Point(8, 54);
            this.lblCtrlCoord.Margin = new System.Windows.Forms.Padding(8);
            this.lblCtrlCoord.Name = "lblCtrlCoord";
            this.lblCtrlCoord.Size = new System.Drawing.Size(148, 14);
            this.lblCtrlCoord.TabIndex = 93;
            this.lblCtrlCoord.Text = UITools.GTR("机器人关节坐标：(单位：°)");
            // 
            // btnStopCalibration
            // 
            this.btnStopCalibration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnStopCalibration.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.btnStopCalibration, 4);
            this.btnStopCalibration.Location = new System.Drawing.Point(8, 238);
            this.btnStopCalibration.Margin = new System.Windows.Forms.Padding(8);
            this.btnStopCalibration.MinimumSize = new System.Drawing.Size(95, 30);
            this.btnStopCalibration.Name = "btnStopCalibration";
            this.btnStopCalibration.Padding = new System.Windows.Forms.Padding(18, 0, 18, 0);
            this.btnStopCalibration.Size = new System.Drawing.Size(95, 30);
            this.btnStopCalibration.TabIndex = 101;
            this.btnStopCalibration.Text = UITools.GTR("停止标定");
            this.btnStopCalibration.Click += new System.EventHandler(this.btnStopCalibration_Click);
            // 
            // editCoord6
            // 
            this.editCoord6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editCoord6.EditValue = "0";
            this.editCoord6.Location = new System.Drawing.Point(158, 156);
            this.editCoord6.Margin = new System.Windows.Forms.Padding(8);
            this.editCoord6.MinimumSize = new System.Drawing.Size(70, 20);
            this.editCoord6.Name = "editCoord6";
            this.editCoord6.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editCoord6.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editCoord6.Properties.MaskSettings.Set("mask", "f3");
            this.editCoord6.Size = new System.Drawing.Size(70, 20);
            this.editCoord6.TabIndex = 99;
            // 
            // btnGetPresentPoint
            // 
            this.btnGetPresentPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnGetPresentPoint.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.btnGetPresentPoint, 4);
            this.btnGetPresentPoint.Location = new System.Drawing.Point(8, 8);
            this.btnGetPresentPoint.Margin = new System.Windows.Forms.Padding(8);
            this.btnGetPresentPoint.MinimumSize = new System.Drawing.Size(95, 30);
            this.btnGetPresentPoint.Name = "btnGetPresentPoint";
            this.btnGetPresentPoint.Padding = new System.Windows.Forms.Padding(18, 0, 18, 0);
            this.btnGetPresentPoint.Size = new System.Drawing.Size(95, 30);
            this.btnGetPresentPoint.TabIndex = 92;
            this.btnGetPresentPoint.Text = UITools.GTR("取当前点");
            this.btnGetPresentPoint.Click += new System.EventHandler(this.btnGetPresentPoint_Click);
            // 
            // btnOneKeyCalibration
            // 
            this.btnOneKeyCalibration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOneKeyCalibration.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.btnOneKeyCalibration, 4);
            this.btnOneKeyCalibration.Location = new System.Drawing.Point(8, 192);
            this.btnOneKeyCalibration.Margin = new System.Windows.Forms.Padding(8);
            this.btnOneKeyCalibration.MinimumSize = new System.Drawing.Size(95, 30);
            this.btnOneKeyCalibration.Name = "btnOneKeyCalibration";
            this.btnOneKeyCalibration.Padding = new System.Windows.Forms.Padding(18, 0, 18, 0);
            this.btnOneKeyCalibration.Size = new System.Drawing.Size(95, 30);
            this.btnOneKeyCalibration.TabIndex = 100;
            this.btnOneKeyCalibration.Text = UITools.GTR("一键标定");
            this.btnOneKeyCalibration.Click += new System.EventHandler(this.btnOneKeyCalibration_Click);
            // 
            // editCoord4
            // 
            this.editCoord4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editCoord4.EditValue = "0";
            this.editCoord4.Location = new System.Drawing.Point(158, 120);
            this.editCoord4.Margin = new System.Windows.Forms.Padding(8);
            this.editCoord4.MinimumSize = new System.Drawing.Size(70, 20);
            this.editCoord4.Name = "editCoord4";
            this.editCoord4.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editCoord4.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editCoord4.Properties.MaskSettings.Set("mask", "f3");
            this.editCoord4.Size = new System.Drawing.Size(70, 20);
            this.editCoord4.TabIndex = 95;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(8, 159);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(16, 14);
            this.labelControl3.TabIndex = 105;
            this.labelControl3.Text = UITools.GTR("J5:");
            // 
            // editCoord3
            // 
            this.editCoord3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editCoord3.EditValue = "0";
            this.editCoord3.Location = new System.Drawing.Point(40, 120);
            this.editCoord3.Margin = new System.Windows.Forms.Padding(8);
            this.editCoord3.MinimumSize = new System.Drawing.Size(70, 20);
            this.editCoord3.Name = "editCoord3";
            this.editCoord3.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editCoord3.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editCoord3.Properties.MaskSettings.Set("mask", "f3");
            this.editCoord3.Size = new System.Drawing.Size(70, 20);
            this.editCoord3.TabIndex = 97;
            // 
            // editCoord5
            // 
            this.editCoord5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editCoord5.EditValue = "0";
            this.editCoord5.Location = new System.Drawing.Point(40, 156);
            this.editCoord5.Margin = new System.Windows.Forms.Padding(8);
            this.editCoord5.MinimumSize = new System.Drawing.Size(70, 20);
            this.editCoord5.Name = "editCoord5";
            this.editCoord5.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editCoord5.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editCoord5.Properties.MaskSettings.Set("mask", "f3");
            this.editCoord5.Size = new System.Drawing.Size(70, 20);
            this.editCoord5.TabIndex = 98;
            // 
            // editCoord2
            // 
            this.editCoord2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editCoord2.EditValue = "0";
            this.editCoord2.Location = new System.Drawing.Point(158, 84);
            this.editCoord2.Margin = new System.Windows.Forms.Padding(8);
            this.editCoord2.MinimumSize = new System.Drawing.Size(70, 20);
            this.editCoord2.Name = "editCoord2";
            this.editCoord2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editCoord2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editCoord2.Properties.MaskSettings.Set("mask", "f3");
            this.editCoord2.Size = new System.Drawing.Size(70, 20);
            this.editCoord2.TabIndex = 96;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(8, 123);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(16, 14);
            this.labelControl2.TabIndex = 104;
            this.labelControl2.Text = UITools.GTR("J3:");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(8, 87);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(16, 14);
            this.labelControl1.TabIndex = 102;
            this.labelControl1.Text = UITools.GTR("J1:");
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(126, 159);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(8);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(16, 14);
            this.labelControl6.TabIndex = 108;
            this.labelControl6.Text = UITools.GTR("J6:");
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(126, 123);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(8);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(16, 14);
            this.labelControl5.TabIndex = 107;
            this.labelControl5.Text = UITools.GTR("J4:");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(126, 87);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(8);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(16, 14);
            this.labelControl4.TabIndex = 106;
            this.labelControl4.Text = UITools.GTR("J2:");
            // 
            // editCoord1
            // 
            this.editCoord1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editCoord1.EditValue = "0";
            this.editCoord1.Location = new System.Drawing.Point(40, 84);
            this.editCoord1.Margin = new System.Windows.Forms.Padding(8);
            this.editCoord1.MinimumSize = new System.Drawing.Size(70, 20);
            this.editCoord1.Name = "editCoord1";
            this.editCoord1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editCoord1.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editCoord1.Properties.MaskSettings.Set("mask", "f3");
            this.editCoord1.Size = new System.Drawing.Size(70, 20);
            this.editCoord1.TabIndex = 94;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.panel5, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.pictureCoord4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureCoord6, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.pictureCoord8, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.pictureCoord3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureCoord2, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(252, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(323, 321);
            this.tableLayoutPanel2.TabIndex = 263;
            // 
            // panel5
            // 
            this.panel5.AutoSize = true;
            this.panel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel5.Controls.Add(this.labelP2);
            this.panel5.Controls.Add(this.pictureCoord9);
            this.panel5.Location = new System.Drawing.Point(243, 241);
            this.panel5.Margin = new System.Windows.Forms.Padding(25);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(55, 55);
            this.panel5.TabIndex = 266;
            // 
            // labelP2
            // 
            this.labelP2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelP2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelP2.Appearance.Options.UseFont = true;
            this.labelP2.Location = new System.Drawing.Point(12, 18);
            this.labelP2.Margin = new System.Windows.Forms.Padding(5);
            this.labelP2.Name = "labelP2";
            this.labelP2.Size = new System.Drawing.Size(30, 19);
            this.labelP2.TabIndex = 262;
            this.labelP2.Text = UITools.GTR("P[2]");
            this.labelP2.Click += new System.EventHandler(this.labelP2_Click);
            // 
            // pictureCoord9
            // 
            this.pictureCoord9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord9.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord9.Location = new System.Drawing.Point(0, 0);
            this.pictureCoord9.Margin = new System.Windows.Forms.Padding(0);
            this.pictureCoord9.MinimumSize = new System.Drawing.Size(55, 55);
            this.pictureCoord9.Name = "pictureCoord9";
            this.pictureCoord9.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord9.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord9.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord9.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord9.TabIndex = 98;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.pictureCoord5);
            this.panel1.Location = new System.Drawing.Point(130, 130);
            this.panel1.Margin = new System.Windows.Forms.Padding(25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(63, 61);
            this.panel1.TabIndex = 103;
            // 
            // pictureCoord5
            // 
            this.pictureCoord5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord5.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord5.Location = new System.Drawing.Point(3, 1);
            this.pictureCoord5.Margin = new System.Windows.Forms.Padding(5);
            this.pictureCoord5.MinimumSize = new System.Drawing.Size(55, 55);
            this.pictureCoord5.Name = "pictureCoord5";
            this.pictureCoord5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord5.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord5.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord5.TabIndex = 94;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.Controls.Add(this.labelP1);
            this.panel3.Controls.Add(this.pictureCoord7);
            this.panel3.Location = new System.Drawing.Point(25, 241);
            this.panel3.Margin = new System.Windows.Forms.Padding(25);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(55, 55);
            this.panel3.TabIndex = 264;
            // 
            // labelP1
            // 
            this.labelP1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelP1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelP1.Appearance.Options.UseFont = true;
            this.labelP1.Location = new System.Drawing.Point(13, 17);
            this.labelP1.Margin = new System.Windows.Forms.Padding(5);
            this.labelP1.Name = "labelP1";
            this.labelP1.Size = new System.Drawing.Size(30, 19);
            this.labelP1.TabIndex = 261;
            this.labelP1.Text = UITools.GTR("P[1]");
            this.labelP1.Click += new System.EventHandler(this.labelP1_Click);
            // 
            // pictureCoord7
            // 
            this.pictureCoord7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord7.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord7.Location = new System.Drawing.Point(0, 0);
            this.pictureCoord7.Margin = new System.Windows.Forms.Padding(0);
            this.pictureCoord7.MinimumSize = new System.Drawing.Size(55, 55);
            this.pictureCoord7.Name = "pictureCoord7";
            this.pictureCoord7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord7.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord7.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord7.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord7.TabIndex = 96;
            // 
            // pictureCoord4
            // 
            this.pictureCoord4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord4.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord4.Location = new System.Drawing.Point(25, 133);
            this.pictureCoord4.Margin = new System.Windows.Forms.Padding(25);
            this.pictureCoord4.MinimumSize = new System.Drawing.Size(55, 55);
            this.pictureCoord4.Name = "pictureCoord4";
            this.pictureCoord4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord4.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord4.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord4.TabIndex = 93;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.Controls.Add(this.labelP0);
            this.panel2.Controls.Add(this.pictureCoord1);
            this.panel2.Location = new System.Drawing.Point(25, 25);
            this.panel2.Margin = new System.Windows.Forms.Padding(25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(55, 55);
            this.panel2.TabIndex = 264;
            // 
            // labelP0
            // 
            this.labelP0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelP0.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelP0.Appearance.Options.UseFont = true;
            this.labelP0.Location = new System.Drawing.Point(12, 21);
            this.labelP0.Margin = new System.Windows.Forms.Padding(0);
            this.labelP0.Name = "labelP0";
            this.labelP0.Size = new System.Drawing.Size(30, 19);
            this.labelP0.TabIndex = 102;
            this.labelP0.Text = UITools.GTR("P[0]");
            this.labelP0.Click += new System.EventHandler(this.labelP0_Click);
            // 
            // pictureCoord1
            // 
            this.pictureCoord1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord1.Location = new System.Drawing.Point(0, 0);
            this.pictureCoord1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureCoord1.MinimumSize = new System.Drawing.Size(55, 55);
            this.pictureCoord1.Name = "pictureCoord1";
            this.pictureCoord1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord1.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord1.TabIndex = 90;
            // 
            // pictureCoord6
            // 
            this.pictureCoord6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord6.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord6.Location = new System.Drawing.Point(243, 133);
            this.pictureCoord6.Margin = new System.Windows.Forms.Padding(25);
            this.pictureCoord6.MinimumSize = new System.Drawing.Size(55, 55);
            this.pictureCoord6.Name = "pictureCoord6";
            this.pictureCoord6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord6.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord6.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord6.TabIndex = 95;
            // 
            // pictureCoord8
            // 
            this.pictureCoord8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord8.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord8.Location = new System.Drawing.Point(130, 241);
            this.pictureCoord8.Margin = new System.Windows.Forms.Padding(25);
            this.pictureCoord8.MinimumSize = new System.Drawing.Size(55, 55);
            this.pictureCoord8.Name = "pictureCoord8";
            this.pictureCoord8.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord8.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord8.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord8.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord8.TabIndex = 97;
            // 
            // pictureCoord3
            // 
            this.pictureCoord3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord3.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord3.Location = new System.Drawing.Point(243, 25);
            this.pictureCoord3.Margin = new System.Windows.Forms.Padding(25);
            this.pictureCoord3.MinimumSize = new System.Drawing.Size(55, 55);
            this.pictureCoord3.Name = "pictureCoord3";
            this.pictureCoord3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord3.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord3.TabIndex = 92;
            // 
            // pictureCoord2
            // 
            this.pictureCoord2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord2.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord2.Location = new System.Drawing.Point(130, 25);
            this.pictureCoord2.Margin = new System.Windows.Forms.Padding(25);
            this.pictureCoord2.MinimumSize = new System.Drawing.Size(55, 55);
            this.pictureCoord2.Name = "pictureCoord2";
            this.pictureCoord2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord2.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord2.TabIndex = 91;
            // 
            // SemiAutoNinePointTeachPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "SemiAutoNinePointTeachPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(593, 339);
            this.Load += new System.EventHandler(this.OnViewLoad);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord1.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord9.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord5.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord4.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord2.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoLabelControl labelP2;
        private InoLabelControl labelP1;
        private InoTableLayoutPanel tableLayoutPanel1;
        private InoLabelControl lblCtrlCoord;
        private InoSimpleButton btnStopCalibration;
        private InoTextEdit editCoord6;
        private InoSimpleButton btnGetPresentPoint;
        private InoSimpleButton btnOneKeyCalibration;
        private InoTextEdit editCoord4;
        private InoLabelControl labelControl3;
        private InoTextEdit editCoord3;
        private InoTextEdit editCoord5;
        private InoTextEdit editCoord2;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl6;
        private InoLabelControl labelControl5;
        private InoLabelControl labelControl4;
        private InoTextEdit editCoord1;
        private System.Windows.Forms.Panel panel3;
        private InoPictureEdit pictureCoord7;
        private InoTableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private InoPictureEdit pictureCoord5;
        private InoPictureEdit pictureCoord4;
        private InoPictureEdit pictureCoord9;
        private System.Windows.Forms.Panel panel2;
        private InoLabelControl labelP0;
        private InoPictureEdit pictureCoord1;
        private InoPictureEdit pictureCoord6;
        private InoPictureEdit pictureCoord8;
        private InoPictureEdit pictureCoord3;
        private InoPictureEdit pictureCoord2;
        private System.Windows.Forms.Panel panel5;
        private InoFlowLayoutPanel flowLayoutPanel1;
    }
}
