using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class ManualNinePointTeachPage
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
            this.editCoord6 = new SyvaTia.Business.InoTextEdit();
            this.labelControl2 = new SyvaTia.Business.InoLabelControl();
            this.editCoord5 = new SyvaTia.Business.InoTextEdit();
            this.editCoord1 = new SyvaTia.Business.InoTextEdit();
            this.editCoord3 = new SyvaTia.Business.InoTextEdit();
            this.editCoord4 = new SyvaTia.Business.InoTextEdit();
            this.editCoord2 = new SyvaTia.Business.InoTextEdit();
            this.labelControl1 = new SyvaTia.Business.InoLabelControl();
            this.editCoordCamaraY = new SyvaTia.Business.InoTextEdit();
            this.labelControl3 = new SyvaTia.Business.InoLabelControl();
            this.editCoordCamaraX = new SyvaTia.Business.InoTextEdit();
            this.checkEditGetCamaraCoord = new SyvaTia.Business.InoCheckEdit();
            this.btnGetPresentPoint = new SyvaTia.Business.InoSimpleButton();
            this.pictureCoord9 = new SyvaTia.Business.InoPictureEdit();
            this.pictureCoord8 = new SyvaTia.Business.InoPictureEdit();
            this.pictureCoord7 = new SyvaTia.Business.InoPictureEdit();
            this.pictureCoord4 = new SyvaTia.Business.InoPictureEdit();
            this.pictureCoord5 = new SyvaTia.Business.InoPictureEdit();
            this.pictureCoord6 = new SyvaTia.Business.InoPictureEdit();
            this.pictureCoord3 = new SyvaTia.Business.InoPictureEdit();
            this.pictureCoord2 = new SyvaTia.Business.InoPictureEdit();
            this.pictureCoord1 = new SyvaTia.Business.InoPictureEdit();
            this.tableLayoutPanelRight = new SyvaTia.Business.InoTableLayoutPanel();
            this.tableLayoutPanelLeft = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelControl6 = new SyvaTia.Business.InoLabelControl();
            this.labelControl8 = new SyvaTia.Business.InoLabelControl();
            this.labelControl7 = new SyvaTia.Business.InoLabelControl();
            this.labelControl4 = new SyvaTia.Business.InoLabelControl();
            this.labelControl5 = new SyvaTia.Business.InoLabelControl();
            this.labelControlJ1 = new SyvaTia.Business.InoLabelControl();
            this.flowLayoutPanel = new SyvaTia.Business.InoFlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoordCamaraY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoordCamaraX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGetCamaraCoord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord1.Properties)).BeginInit();
            this.tableLayoutPanelRight.SuspendLayout();
            this.tableLayoutPanelLeft.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // editCoord6
            // 
            this.editCoord6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editCoord6.EditValue = "0";
            this.editCoord6.Location = new System.Drawing.Point(63, 309);
            this.editCoord6.Margin = new System.Windows.Forms.Padding(5);
            this.editCoord6.MinimumSize = new System.Drawing.Size(70, 20);
            this.editCoord6.Name = "editCoord6";
            this.editCoord6.Size = new System.Drawing.Size(70, 20);
            this.editCoord6.TabIndex = 252;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanelLeft.SetColumnSpan(this.labelControl2, 2);
            this.labelControl2.Location = new System.Drawing.Point(5, 135);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(148, 14);
            this.labelControl2.TabIndex = 246;
            this.labelControl2.Text = UITools.GTR("机器人关节坐标：(单位：°)");
            // 
            // editCoord5
            // 
            this.editCoord5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editCoord5.EditValue = "0";
            this.editCoord5.Location = new System.Drawing.Point(63, 279);
            this.editCoord5.Margin = new System.Windows.Forms.Padding(5);
            this.editCoord5.MinimumSize = new System.Drawing.Size(70, 20);
            this.editCoord5.Name = "editCoord5";
            this.editCoord5.Size = new System.Drawing.Size(70, 20);
            this.editCoord5.TabIndex = 251;
            // 
            // editCoord1
            // 
            this.editCoord1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editCoord1.EditValue = "0";
            this.editCoord1.Location = new System.Drawing.Point(63, 159);
            this.editCoord1.Margin = new System.Windows.Forms.Padding(5);
            this.editCoord1.MinimumSize = new System.Drawing.Size(70, 20);
            this.editCoord1.Name = "editCoord1";
            this.editCoord1.Size = new System.Drawing.Size(70, 20);
            this.editCoord1.TabIndex = 247;
            // 
            // editCoord3
            // 
            this.editCoord3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editCoord3.EditValue = "0";
            this.editCoord3.Location = new System.Drawing.Point(63, 219);
            this.editCoord3.Margin = new System.Windows.Forms.Padding(5);
            this.editCoord3.MinimumSize = new System.Drawing.Size(70, 20);
            this.editCoord3.Name = "editCoord3";
            this.editCoord3.Size = new System.Drawing.Size(70, 20);
            this.editCoord3.TabIndex = 250;
            // 
            // editCoord4
            // 
            this.editCoord4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editCoord4.EditValue = "0";
            this.editCoord4.Location = new System.Drawing.Point(63, 249);
            this.editCoord4.Margin = new System.Windows.Forms.Padding(5);
            this.editCoord4.MinimumSize = new System.Drawing.Size(70, 20);
            this.editCoord4.Name = "editCoord4";
            this.editCoord4.Size = new System.Drawing.Size(70, 20);
            this.editCoord4.TabIndex = 248;
            // 
            // editCoord2
            // 
            this.editCoord2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editCoord2.EditValue = "0";
            this.editCoord2.Location = new System.Drawing.Point(63, 189);
            this.editCoord2.Margin = new System.Windows.Forms.Padding(5);
            this.editCoord2.MinimumSize = new System.Drawing.Size(70, 20);
            this.editCoord2.Name = "editCoord2";
            this.editCoord2.Size = new System.Drawing.Size(70, 20);
            this.editCoord2.TabIndex = 249;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 108);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 245;
            this.labelControl1.Text = UITools.GTR("相机 Y：");
            // 
            // editCoordCamaraY
            // 
            this.editCoordCamaraY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editCoordCamaraY.EditValue = "0";
            this.editCoordCamaraY.Location = new System.Drawing.Point(63, 105);
            this.editCoordCamaraY.Margin = new System.Windows.Forms.Padding(5);
            this.editCoordCamaraY.MinimumSize = new System.Drawing.Size(70, 20);
            this.editCoordCamaraY.Name = "editCoordCamaraY";
            this.editCoordCamaraY.Properties.Mask.EditMask = "f3";
            this.editCoordCamaraY.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editCoordCamaraY.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editCoordCamaraY.Size = new System.Drawing.Size(75, 20);
            this.editCoordCamaraY.TabIndex = 244;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(5, 78);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(47, 14);
            this.labelControl3.TabIndex = 243;
            this.labelControl3.Text = UITools.GTR("相机 X：");
            // 
            // editCoordCamaraX
            // 
            this.editCoordCamaraX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editCoordCamaraX.EditValue = "0";
            this.editCoordCamaraX.Location = new System.Drawing.Point(63, 75);
            this.editCoordCamaraX.Margin = new System.Windows.Forms.Padding(5);
            this.editCoordCamaraX.MinimumSize = new System.Drawing.Size(70, 20);
            this.editCoordCamaraX.Name = "editCoordCamaraX";
            this.editCoordCamaraX.Properties.Mask.EditMask = "f3";
            this.editCoordCamaraX.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editCoordCamaraX.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editCoordCamaraX.Size = new System.Drawing.Size(75, 20);
            this.editCoordCamaraX.TabIndex = 242;
            // 
            // checkEditGetCamaraCoord
            // 
            this.checkEditGetCamaraCoord.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanelLeft.SetColumnSpan(this.checkEditGetCamaraCoord, 2);
            this.checkEditGetCamaraCoord.Location = new System.Drawing.Point(5, 45);
            this.checkEditGetCamaraCoord.Margin = new System.Windows.Forms.Padding(5);
            this.checkEditGetCamaraCoord.Name = "checkEditGetCamaraCoord";
            this.checkEditGetCamaraCoord.Properties.Caption = UITools.GTR("获取相机坐标:(单位：像素)");
            this.checkEditGetCamaraCoord.Size = new System.Drawing.Size(179, 20);
            this.checkEditGetCamaraCoord.TabIndex = 241;
            this.checkEditGetCamaraCoord.CheckedChanged += new System.EventHandler(this.checkEditGetCamaraCoord_CheckedChanged);
            // 
            // btnGetPresentPoint
            // 
            this.btnGetPresentPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnGetPresentPoint.AutoSize = true;
            this.tableLayoutPanelLeft.SetColumnSpan(this.btnGetPresentPoint, 2);
            this.btnGetPresentPoint.Location = new System.Drawing.Point(5, 5);
            this.btnGetPresentPoint.Margin = new System.Windows.Forms.Padding(5);
            this.btnGetPresentPoint.MinimumSize = new System.Drawing.Size(95, 30);
            this.btnGetPresentPoint.Name = "btnGetPresentPoint";
            this.btnGetPresentPoint.Size = new System.Drawing.Size(95, 30);
            this.btnGetPresentPoint.TabIndex = 240;
            this.btnGetPresentPoint.Text = UITools.GTR("取当前点");
            this.btnGetPresentPoint.Click += new System.EventHandler(this.btnGetPresentPoint_Click);
            // 
            // pictureCoord9
            // 
            this.pictureCoord9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord9.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord9.Location = new System.Drawing.Point(235, 235);
            this.pictureCoord9.Margin = new System.Windows.Forms.Padding(25);
            this.pictureCoord9.Name = "pictureCoord9";
            this.pictureCoord9.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord9.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord9.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord9.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord9.TabIndex = 257;
            // 
            // pictureCoord8
            // 
            this.pictureCoord8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord8.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord8.Location = new System.Drawing.Point(130, 235);
            this.pictureCoord8.Margin = new System.Windows.Forms.Padding(25);
            this.pictureCoord8.Name = "pictureCoord8";
            this.pictureCoord8.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord8.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord8.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord8.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord8.TabIndex = 256;
            // 
            // pictureCoord7
            // 
            this.pictureCoord7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord7.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord7.Location = new System.Drawing.Point(25, 235);
            this.pictureCoord7.Margin = new System.Windows.Forms.Padding(25);
            this.pictureCoord7.Name = "pictureCoord7";
            this.pictureCoord7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord7.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord7.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord7.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord7.TabIndex = 255;
            // 
            // pictureCoord4
            // 
            this.pictureCoord4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord4.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord4.Location = new System.Drawing.Point(235, 130);
            this.pictureCoord4.Margin = new System.Windows.Forms.Padding(25);
            this.pictureCoord4.Name = "pictureCoord4";
            this.pictureCoord4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord4.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord4.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord4.TabIndex = 252;
            // 
            // pictureCoord5
            // 
            this.pictureCoord5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord5.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord5.Location = new System.Drawing.Point(130, 130);
            this.pictureCoord5.Margin = new System.Windows.Forms.Padding(25);
            this.pictureCoord5.Name = "pictureCoord5";
            this.pictureCoord5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord5.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord5.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord5.TabIndex = 253;
            // 
            // pictureCoord6
            // 
            this.pictureCoord6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord6.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord6.Location = new System.Drawing.Point(25, 130);
            this.pictureCoord6.Margin = new System.Windows.Forms.Padding(25);
            this.pictureCoord6.Name = "pictureCoord6";
            this.pictureCoord6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord6.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord6.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord6.TabIndex = 254;
            // 
            // pictureCoord3
            // 
            this.pictureCoord3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord3.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord3.Location = new System.Drawing.Point(235, 25);
            this.pictureCoord3.Margin = new System.Windows.Forms.Padding(25);
            this.pictureCoord3.Name = "pictureCoord3";
            this.pictureCoord3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord3.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord3.TabIndex = 251;
            // 
            // pictureCoord2
            // 
            this.pictureCoord2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord2.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord2.Location = new System.Drawing.Point(130, 25);
            this.pictureCoord2.Margin = new System.Windows.Forms.Padding(25);
            this.pictureCoord2.Name = "pictureCoord2";
            this.pictureCoord2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord2.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord2.TabIndex = 250;
            // 
            // pictureCoord1
            // 
            this.pictureCoord1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureCoord1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureCoord1.Location = new System.Drawing.Point(25, 25);
            this.pictureCoord1.Margin = new System.Windows.Forms.Padding(25);
            this.pictureCoord1.Name = "pictureCoord1";
            this.pictureCoord1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureCoord1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureCoord1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureCoord1.Size = new System.Drawing.Size(55, 55);
            this.pictureCoord1.TabIndex = 249;
            // 
            // tableLayoutPanelRight
            // 
            this.tableLayoutPanelRight.AutoSize = true;
            this.tableLayoutPanelRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelRight.ColumnCount = 3;
            this.tableLayoutPanelRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRight.Controls.Add(this.pictureCoord1, 0, 0);
            this.tableLayoutPanelRight.Controls.Add(this.pictureCoord7, 0, 2);
            this.tableLayoutPanelRight.Controls.Add(this.pictureCoord8, 1, 2);
            this.tableLayoutPanelRight.Controls.Add(this.pictureCoord9, 2, 2);
            this.tableLayoutPanelRight.Controls.Add(this.pictureCoord2, 1, 0);
            this.tableLayoutPanelRight.Controls.Add(this.pictureCoord3, 2, 0);
            this.tableLayoutPanelRight.Controls.Add(this.pictureCoord6, 0, 1);
            this.tableLayoutPanelRight.Controls.Add(this.pictureCoord4, 2, 1);
            this.tableLayoutPanelRight.Controls.Add(this.pictureCoord5, 1, 1);
            this.tableLayoutPanelRight.Location = new System.Drawing.Point(189, 0);
            this.tableLayoutPanelRight.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelRight.Name = "tableLayoutPanelRight";
            this.tableLayoutPanelRight.RowCount = 3;
            this.tableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRight.Size = new System.Drawing.Size(315, 315);
            this.tableLayoutPanelRight.TabIndex = 258;
            // 
            // tableLayoutPanelLeft
            // 
            this.tableLayoutPanelLeft.AutoSize = false;
            this.tableLayoutPanelLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelLeft.ColumnCount = 2;
            this.tableLayoutPanelLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLeft.Controls.Add(this.labelControl6, 0, 10);
            this.tableLayoutPanelLeft.Controls.Add(this.labelControl8, 0, 9);
            this.tableLayoutPanelLeft.Controls.Add(this.labelControl7, 0, 8);
            this.tableLayoutPanelLeft.Controls.Add(this.editCoord6, 1, 10);
            this.tableLayoutPanelLeft.Controls.Add(this.editCoordCamaraY, 1, 3);
            this.tableLayoutPanelLeft.Controls.Add(this.labelControl4, 0, 7);
            this.tableLayoutPanelLeft.Controls.Add(this.labelControl5, 0, 6);
            this.tableLayoutPanelLeft.Controls.Add(this.editCoord5, 1, 9);
            this.tableLayoutPanelLeft.Controls.Add(this.labelControl2, 0, 4);
            this.tableLayoutPanelLeft.Controls.Add(this.labelControlJ1, 0, 5);
            this.tableLayoutPanelLeft.Controls.Add(this.editCoord4, 1, 8);
            this.tableLayoutPanelLeft.Controls.Add(this.editCoord3, 1, 7);
            this.tableLayoutPanelLeft.Controls.Add(this.editCoord1, 1, 5);
            this.tableLayoutPanelLeft.Controls.Add(this.labelControl1, 0, 3);
            this.tableLayoutPanelLeft.Controls.Add(this.editCoord2, 1, 6);
            this.tableLayoutPanelLeft.Controls.Add(this.btnGetPresentPoint, 0, 0);
            this.tableLayoutPanelLeft.Controls.Add(this.checkEditGetCamaraCoord, 0, 1);
            this.tableLayoutPanelLeft.Controls.Add(this.editCoordCamaraX, 1, 2);
            this.tableLayoutPanelLeft.Controls.Add(this.labelControl3, 0, 2);
            this.tableLayoutPanelLeft.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelLeft.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelLeft.Name = "tableLayoutPanelLeft";
            this.tableLayoutPanelLeft.RowCount = 11;
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelLeft.Size = new System.Drawing.Size(189, 334);
            this.tableLayoutPanelLeft.TabIndex = 259;
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(5, 312);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(16, 14);
            this.labelControl6.TabIndex = 263;
            this.labelControl6.Text = UITools.GTR("J6:");
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl8.Location = new System.Drawing.Point(5, 282);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(16, 14);
            this.labelControl8.TabIndex = 264;
            this.labelControl8.Text = UITools.GTR("J5:");
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl7.Location = new System.Drawing.Point(5, 252);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(24, 14);
            this.labelControl7.TabIndex = 264;
            this.labelControl7.Text = UITools.GTR("J4：");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(5, 222);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(16, 14);
            this.labelControl4.TabIndex = 261;
            this.labelControl4.Text = UITools.GTR("J3:");
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(5, 192);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(16, 14);
            this.labelControl5.TabIndex = 262;
            this.labelControl5.Text = UITools.GTR("J2:");
            // 
            // labelControlJ1
            // 
            this.labelControlJ1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControlJ1.Location = new System.Drawing.Point(5, 162);
            this.labelControlJ1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControlJ1.Name = "labelControlJ1";
            this.labelControlJ1.Size = new System.Drawing.Size(16, 14);
            this.labelControlJ1.TabIndex = 260;
            this.labelControlJ1.Text = UITools.GTR("J1:");
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel.Controls.Add(this.tableLayoutPanelLeft);
            this.flowLayoutPanel.Controls.Add(this.tableLayoutPanelRight);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(504, 334);
            this.flowLayoutPanel.TabIndex = 260;
            // 
            // ManualNinePointTeachPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel);
            this.DoubleBuffered = true;
            this.Name = "ManualNinePointTeachPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(524, 354);
            ((System.ComponentModel.ISupportInitialize)(this.editCoord6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoord2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoordCamaraY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCoordCamaraX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGetCamaraCoord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCoord1.Properties)).EndInit();
            this.tableLayoutPanelRight.ResumeLayout(false);
            this.tableLayoutPanelLeft.ResumeLayout(false);
            this.tableLayoutPanelLeft.PerformLayout();
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private InoLabelControl labelControl1;
        private InoTextEdit editCoordCamaraY;
        private InoLabelControl labelControl3;
        private InoTextEdit editCoordCamaraX;
        private InoCheckEdit checkEditGetCamaraCoord;
        private InoSimpleButton btnGetPresentPoint;
        private InoTextEdit editCoord6;
        private InoLabelControl labelControl2;
        private InoTextEdit editCoord5;
        private InoTextEdit editCoord1;
        private InoTextEdit editCoord3;
        private InoTextEdit editCoord4;
        private InoTextEdit editCoord2;
        private InoPictureEdit pictureCoord9;
        private InoPictureEdit pictureCoord8;
        private InoPictureEdit pictureCoord7;
        private InoPictureEdit pictureCoord4;
        private InoPictureEdit pictureCoord5;
        private InoPictureEdit pictureCoord6;
        private InoPictureEdit pictureCoord3;
        private InoPictureEdit pictureCoord2;
        private InoPictureEdit pictureCoord1;
        private InoTableLayoutPanel tableLayoutPanelLeft;
        private InoLabelControl labelControl6;
        private InoLabelControl labelControl8;
        private InoLabelControl labelControl7;
        private InoLabelControl labelControl4;
        private InoLabelControl labelControl5;
        private InoLabelControl labelControlJ1;
        private InoTableLayoutPanel tableLayoutPanelRight;
        private InoFlowLayoutPanel flowLayoutPanel;
    }
}
