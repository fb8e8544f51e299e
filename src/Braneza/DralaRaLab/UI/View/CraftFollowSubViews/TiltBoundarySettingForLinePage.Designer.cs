using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    partial class TiltBoundarySettingForLinePage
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.labelControl1 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.labelControl3 = new InoLabelControl();
            this.labelControl4 = new InoLabelControl();
            this.labelControl5 = new InoLabelControl();
            this.labelControl6 = new InoLabelControl();
            this.labelControl7 = new InoLabelControl();
            this.labelControl8 = new InoLabelControl();
            this.btnPointP1 = new InoSimpleButton();
            this.btnPointP2 = new InoSimpleButton();
            this.btnPointP3 = new InoSimpleButton();
            this.btnPointP4 = new InoSimpleButton();
            this.labelControl9 = new InoLabelControl();
            this.btnPointP5 = new InoSimpleButton();
            this.textP5 = new InoTextEdit();
            this.textStopDist = new InoTextEdit();
            this.textP4_Y = new InoTextEdit();
            this.textP3_Y = new InoTextEdit();
            this.textP2_Y = new InoTextEdit();
            this.textP1_Y = new InoTextEdit();
            this.textP4_X = new InoTextEdit();
            this.textP3_X = new InoTextEdit();
            this.textP2_X = new InoTextEdit();
            this.textP1_X = new InoTextEdit();
            this.pictureEdit = new InoPictureEdit();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.Label = new InoLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textP5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textStopDist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP4_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP3_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP2_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP1_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP4_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP3_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP2_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP1_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 206);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = UITools.GTR("工作上界");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 276);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = UITools.GTR("工作下界");
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(63, 206);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(14, 14);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = UITools.GTR("P1");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(63, 241);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(14, 14);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = UITools.GTR("P2");
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(63, 276);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(14, 14);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = UITools.GTR("P3");
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(63, 311);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(14, 14);
            this.labelControl6.TabIndex = 6;
            this.labelControl6.Text = UITools.GTR("P4");
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControl7.Location = new System.Drawing.Point(115, 177);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(37, 14);
            this.labelControl7.TabIndex = 7;
            this.labelControl7.Text = UITools.GTR("X(mm)");
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControl8.Location = new System.Drawing.Point(200, 177);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(38, 14);
            this.labelControl8.TabIndex = 8;
            this.labelControl8.Text = UITools.GTR("Y(mm)");
            // 
            // btnPointP1
            // 
            this.btnPointP1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPointP1.AutoSize = true;
            this.btnPointP1.Location = new System.Drawing.Point(269, 201);
            this.btnPointP1.Margin = new System.Windows.Forms.Padding(5);
            this.btnPointP1.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnPointP1.Name = "btnPointP1";
            this.btnPointP1.Size = new System.Drawing.Size(80, 25);
            this.btnPointP1.TabIndex = 17;
            this.btnPointP1.Text = UITools.GTR("取当前点");
            this.btnPointP1.Click += new System.EventHandler(this.btnPointP1_Click);
            // 
            // btnPointP2
            // 
            this.btnPointP2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPointP2.AutoSize = true;
            this.btnPointP2.Location = new System.Drawing.Point(269, 236);
            this.btnPointP2.Margin = new System.Windows.Forms.Padding(5);
            this.btnPointP2.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnPointP2.Name = "btnPointP2";
            this.btnPointP2.Size = new System.Drawing.Size(80, 25);
            this.btnPointP2.TabIndex = 18;
            this.btnPointP2.Text = UITools.GTR("取当前点");
            this.btnPointP2.Click += new System.EventHandler(this.btnPointP2_Click);
            // 
            // btnPointP3
            // 
            this.btnPointP3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPointP3.AutoSize = true;
            this.btnPointP3.Location = new System.Drawing.Point(269, 271);
            this.btnPointP3.Margin = new System.Windows.Forms.Padding(5);
            this.btnPointP3.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnPointP3.Name = "btnPointP3";
            this.btnPointP3.Size = new System.Drawing.Size(80, 25);
            this.btnPointP3.TabIndex = 19;
            this.btnPointP3.Text = UITools.GTR("取当前点");
            this.btnPointP3.Click += new System.EventHandler(this.btnPointP3_Click);
            // 
            // btnPointP4
            // 
            this.btnPointP4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPointP4.AutoSize = true;
            this.btnPointP4.Location = new System.Drawing.Point(269, 306);
            this.btnPointP4.Margin = new System.Windows.Forms.Padding(5);
            this.btnPointP4.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnPointP4.Name = "btnPointP4";
            this.btnPointP4.Size = new System.Drawing.Size(80, 25);
            this.btnPointP4.TabIndex = 20;
            this.btnPointP4.Text = UITools.GTR("取当前点");
            this.btnPointP4.Click += new System.EventHandler(this.btnPointP4_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl9, 2);
            this.labelControl9.Location = new System.Drawing.Point(5, 379);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(78, 14);
            this.labelControl9.TabIndex = 21;
            this.labelControl9.Text = UITools.GTR("停止距离(mm)");
            // 
            // btnPointP5
            // 
            this.btnPointP5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPointP5.AutoSize = true;
            this.btnPointP5.Location = new System.Drawing.Point(179, 341);
            this.btnPointP5.Margin = new System.Windows.Forms.Padding(5);
            this.btnPointP5.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnPointP5.Name = "btnPointP5";
            this.btnPointP5.Size = new System.Drawing.Size(80, 25);
            this.btnPointP5.TabIndex = 1;
            this.btnPointP5.Text = UITools.GTR("取当前点");
            this.btnPointP5.Click += new System.EventHandler(this.btnPointP5_Click);
            // 
            // textP5
            // 
            this.textP5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textP5.EditValue = "0.000";
            this.textP5.Location = new System.Drawing.Point(99, 343);
            this.textP5.Margin = new System.Windows.Forms.Padding(5);
            this.textP5.MinimumSize = new System.Drawing.Size(70, 20);
            this.textP5.Name = "textP5";
            this.textP5.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textP5.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textP5.Properties.MaskSettings.Set("mask", "f3");
            this.textP5.Size = new System.Drawing.Size(70, 20);
            this.textP5.TabIndex = 0;
            this.textP5.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // textStopDist
            // 
            this.textStopDist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textStopDist.EditValue = "0.000";
            this.textStopDist.Location = new System.Drawing.Point(99, 376);
            this.textStopDist.Margin = new System.Windows.Forms.Padding(5);
            this.textStopDist.MinimumSize = new System.Drawing.Size(70, 20);
            this.textStopDist.Name = "textStopDist";
            this.textStopDist.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textStopDist.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textStopDist.Properties.MaskSettings.Set("mask", "f3");
            this.textStopDist.Size = new System.Drawing.Size(70, 20);
            this.textStopDist.TabIndex = 23;
            this.textStopDist.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // textP4_Y
            // 
            this.textP4_Y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textP4_Y.EditValue = "0.000";
            this.textP4_Y.Location = new System.Drawing.Point(179, 308);
            this.textP4_Y.Margin = new System.Windows.Forms.Padding(5);
            this.textP4_Y.MinimumSize = new System.Drawing.Size(70, 20);
            this.textP4_Y.Name = "textP4_Y";
            this.textP4_Y.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textP4_Y.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textP4_Y.Properties.MaskSettings.Set("mask", "f3");
            this.textP4_Y.Size = new System.Drawing.Size(70, 20);
            this.textP4_Y.TabIndex = 16;
            this.textP4_Y.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // textP3_Y
            // 
            this.textP3_Y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textP3_Y.EditValue = "0.000";
            this.textP3_Y.Location = new System.Drawing.Point(179, 273);
            this.textP3_Y.Margin = new System.Windows.Forms.Padding(5);
            this.textP3_Y.MinimumSize = new System.Drawing.Size(70, 20);
            this.textP3_Y.Name = "textP3_Y";
            this.textP3_Y.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textP3_Y.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textP3_Y.Properties.MaskSettings.Set("mask", "f3");
            this.textP3_Y.Size = new System.Drawing.Size(70, 20);
            this.textP3_Y.TabIndex = 15;
            this.textP3_Y.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // textP2_Y
            // 
            this.textP2_Y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textP2_Y.EditValue = "0.000";
            this.textP2_Y.Location = new System.Drawing.Point(179, 238);
            this.textP2_Y.Margin = new System.Windows.Forms.Padding(5);
            this.textP2_Y.MinimumSize = new System.Drawing.Size(70, 20);
            this.textP2_Y.Name = "textP2_Y";
            this.textP2_Y.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textP2_Y.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textP2_Y.Properties.MaskSettings.Set("mask", "f3");
            this.textP2_Y.Size = new System.Drawing.Size(70, 20);
            this.textP2_Y.TabIndex = 14;
            this.textP2_Y.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // textP1_Y
            // 
            this.textP1_Y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textP1_Y.EditValue = "0.000";
            this.textP1_Y.Location = new System.Drawing.Point(179, 203);
            this.textP1_Y.Margin = new System.Windows.Forms.Padding(5);
            this.textP1_Y.MinimumSize = new System.Drawing.Size(70, 20);
            this.textP1_Y.Name = "textP1_Y";
            this.textP1_Y.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textP1_Y.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textP1_Y.Properties.MaskSettings.Set("mask", "f3");
            this.textP1_Y.Size = new System.Drawing.Size(70, 20);
            this.textP1_Y.TabIndex = 13;
            this.textP1_Y.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // textP4_X
            // 
            this.textP4_X.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textP4_X.EditValue = "0.000";
            this.textP4_X.Location = new System.Drawing.Point(99, 308);
            this.textP4_X.Margin = new System.Windows.Forms.Padding(5);
            this.textP4_X.MinimumSize = new System.Drawing.Size(70, 20);
            this.textP4_X.Name = "textP4_X";
            this.textP4_X.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textP4_X.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textP4_X.Properties.MaskSettings.Set("mask", "f3");
            this.textP4_X.Size = new System.Drawing.Size(70, 20);
            this.textP4_X.TabIndex = 12;
            this.textP4_X.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // textP3_X
            // 
            this.textP3_X.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textP3_X.EditValue = "0.000";
            this.textP3_X.Location = new System.Drawing.Point(99, 273);
            this.textP3_X.Margin = new System.Windows.Forms.Padding(5);
            this.textP3_X.MinimumSize = new System.Drawing.Size(70, 20);
            this.textP3_X.Name = "textP3_X";
            this.textP3_X.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textP3_X.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textP3_X.Properties.MaskSettings.Set("mask", "f3");
            this.textP3_X.Size = new System.Drawing.Size(70, 20);
            this.textP3_X.TabIndex = 11;
            this.textP3_X.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // textP2_X
            // 
            this.textP2_X.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textP2_X.EditValue = "0.000";
            this.textP2_X.Location = new System.Drawing.Point(99, 238);
            this.textP2_X.Margin = new System.Windows.Forms.Padding(5);
            this.textP2_X.MinimumSize = new System.Drawing.Size(70, 20);
            this.textP2_X.Name = "textP2_X";
            this.textP2_X.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textP2_X.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textP2_X.Properties.MaskSettings.Set("mask", "f3");
            this.textP2_X.Size = new System.Drawing.Size(70, 20);
            this.textP2_X.TabIndex = 10;
            this.textP2_X.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // textP1_X
            // 
            this.textP1_X.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textP1_X.EditValue = "0.000";
            this.textP1_X.Location = new System.Drawing.Point(99, 203);
            this.textP1_X.Margin = new System.Windows.Forms.Padding(5);
            this.textP1_X.MinimumSize = new System.Drawing.Size(70, 20);
            this.textP1_X.Name = "textP1_X";
            this.textP1_X.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textP1_X.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textP1_X.Properties.MaskSettings.Set("mask", "f3");
            this.textP1_X.Size = new System.Drawing.Size(70, 20);
            this.textP1_X.TabIndex = 9;
            this.textP1_X.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // pictureEdit
            // 
            this.pictureEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.pictureEdit, 6);
            this.pictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit.Location = new System.Drawing.Point(5, 5);
            this.pictureEdit.Margin = new System.Windows.Forms.Padding(5);
            this.pictureEdit.MinimumSize = new System.Drawing.Size(486, 162);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.AllowFocused = false;
            this.pictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit.Size = new System.Drawing.Size(486, 162);
            this.pictureEdit.TabIndex = 0;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 7;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.btnPointP5, 3, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.Label, 0, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.textP5, 2, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.textP1_X, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.textP1_Y, 3, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.btnPointP1, 4, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl8, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnPointP4, 4, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl7, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.btnPointP3, 4, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.textP2_X, 2, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.textP3_Y, 3, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.textP4_Y, 3, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.btnPointP2, 4, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.textP2_Y, 3, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.textP4_X, 2, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl5, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.textP3_X, 2, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl6, 1, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.pictureEdit, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl9, 0, 7);
            this.inoTableLayoutPanel1.Controls.Add(this.textStopDist, 2, 7);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 9;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(496, 401);
            this.inoTableLayoutPanel1.TabIndex = 26;
            // 
            // Label
            // 
            this.Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.Label, 2);
            this.Label.Location = new System.Drawing.Point(5, 346);
            this.Label.Margin = new System.Windows.Forms.Padding(5);
            this.Label.Name = "Label";
            this.Label.Size = new System.Drawing.Size(84, 14);
            this.Label.TabIndex = 27;
            this.Label.Text = UITools.GTR("拾取下界偏移值");
            // 
            // TiltBoundarySettingForLinePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "TiltBoundarySettingForLinePage";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(516, 421);
            ((System.ComponentModel.ISupportInitialize)(this.textP5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textStopDist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP4_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP3_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP2_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP1_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP4_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP3_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP2_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textP1_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoPictureEdit pictureEdit;
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl3;
        private InoLabelControl labelControl4;
        private InoLabelControl labelControl5;
        private InoLabelControl labelControl6;
        private InoLabelControl labelControl7;
        private InoLabelControl labelControl8;
        private InoTextEdit textP1_X;
        private InoTextEdit textP2_X;
        private InoTextEdit textP3_X;
        private InoTextEdit textP4_X;
        private InoTextEdit textP1_Y;
        private InoTextEdit textP2_Y;
        private InoTextEdit textP3_Y;
        private InoTextEdit textP4_Y;
        private InoSimpleButton btnPointP1;
        private InoSimpleButton btnPointP2;
        private InoSimpleButton btnPointP3;
        private InoSimpleButton btnPointP4;
        private InoLabelControl labelControl9;
        private InoTextEdit textStopDist;
        private InoSimpleButton btnPointP5;
        private InoTextEdit textP5;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoLabelControl Label;
    }
}
