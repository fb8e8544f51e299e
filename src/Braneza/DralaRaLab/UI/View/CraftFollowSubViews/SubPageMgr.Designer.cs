using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    partial class SubPageMgr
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubPageMgr));
            this.btn4 = new InoSimpleButton();
            this.btn3 = new InoSimpleButton();
            this.btn2 = new InoSimpleButton();
            this.btn1 = new InoSimpleButton();
            this.labelStepDetect = new InoLabelControl();
            this.labelStepBoundary = new InoLabelControl();
            this.labelStepObj = new InoLabelControl();
            this.labelStepEncoder = new InoLabelControl();
            this.labelStepBase = new InoLabelControl();
            this.btnStepNext = new InoSimpleButton();
            this.btnStepLast = new InoSimpleButton();
            this.cmbBoundaryType = new InoComboBoxEdit();
            this.pictureEdit1 = new InoPictureEdit();
            this.labelTitelInfo = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.panelContent = new InoPanelControl();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoundaryType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn4
            // 
            this.btn4.AllowFocus = false;
            this.btn4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn4.AutoSize = true;
            this.btn4.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn4.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn4.ImageOptions.Image")));
            this.btn4.Location = new System.Drawing.Point(19, 233);
            this.btn4.Margin = new System.Windows.Forms.Padding(5);
            this.btn4.MinimumSize = new System.Drawing.Size(1, 1);
            this.btn4.Name = "btn4";
            this.btn4.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn4.Size = new System.Drawing.Size(52, 34);
            this.btn4.TabIndex = 10;
            // 
            // btn3
            // 
            this.btn3.AllowFocus = false;
            this.btn3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn3.AutoSize = true;
            this.btn3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn3.ImageOptions.Image")));
            this.btn3.Location = new System.Drawing.Point(19, 165);
            this.btn3.Margin = new System.Windows.Forms.Padding(5);
            this.btn3.MinimumSize = new System.Drawing.Size(1, 1);
            this.btn3.Name = "btn3";
            this.btn3.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn3.Size = new System.Drawing.Size(52, 34);
            this.btn3.TabIndex = 9;
            // 
            // btn2
            // 
            this.btn2.AllowFocus = false;
            this.btn2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn2.AutoSize = true;
            this.btn2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn2.ImageOptions.Image")));
            this.btn2.Location = new System.Drawing.Point(19, 97);
            this.btn2.Margin = new System.Windows.Forms.Padding(5);
            this.btn2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btn2.Name = "btn2";
            this.btn2.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn2.Size = new System.Drawing.Size(52, 34);
            this.btn2.TabIndex = 8;
            // 
            // btn1
            // 
            this.btn1.AllowFocus = false;
            this.btn1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn1.AutoSize = true;
            this.btn1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn1.ImageOptions.Image")));
            this.btn1.Location = new System.Drawing.Point(19, 29);
            this.btn1.Margin = new System.Windows.Forms.Padding(5);
            this.btn1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btn1.Name = "btn1";
            this.btn1.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn1.Size = new System.Drawing.Size(52, 34);
            this.btn1.TabIndex = 7;
            // 
            // labelStepDetect
            // 
            this.labelStepDetect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelStepDetect.Location = new System.Drawing.Point(9, 277);
            this.labelStepDetect.Margin = new System.Windows.Forms.Padding(5);
            this.labelStepDetect.Name = "labelStepDetect";
            this.labelStepDetect.Size = new System.Drawing.Size(72, 14);
            this.labelStepDetect.TabIndex = 6;
            this.labelStepDetect.Text = UITools.GTR("检测参数设置");
            this.labelStepDetect.Click += new System.EventHandler(this.labelStepDetect_Click);
            // 
            // labelStepBoundary
            // 
            this.labelStepBoundary.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelStepBoundary.Location = new System.Drawing.Point(9, 209);
            this.labelStepBoundary.Margin = new System.Windows.Forms.Padding(5);
            this.labelStepBoundary.Name = "labelStepBoundary";
            this.labelStepBoundary.Size = new System.Drawing.Size(72, 14);
            this.labelStepBoundary.TabIndex = 5;
            this.labelStepBoundary.Text = UITools.GTR("边界参数设置");
            this.labelStepBoundary.Click += new System.EventHandler(this.labelStepBoundary_Click);
            // 
            // labelStepObj
            // 
            this.labelStepObj.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelStepObj.Location = new System.Drawing.Point(9, 141);
            this.labelStepObj.Margin = new System.Windows.Forms.Padding(5);
            this.labelStepObj.Name = "labelStepObj";
            this.labelStepObj.Size = new System.Drawing.Size(72, 14);
            this.labelStepObj.TabIndex = 4;
            this.labelStepObj.Text = UITools.GTR("工件高度校准");
            this.labelStepObj.Click += new System.EventHandler(this.labelStepObj_Click);
            // 
            // labelStepEncoder
            // 
            this.labelStepEncoder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelStepEncoder.Location = new System.Drawing.Point(15, 73);
            this.labelStepEncoder.Margin = new System.Windows.Forms.Padding(5);
            this.labelStepEncoder.Name = "labelStepEncoder";
            this.labelStepEncoder.Size = new System.Drawing.Size(60, 14);
            this.labelStepEncoder.TabIndex = 3;
            this.labelStepEncoder.Text = UITools.GTR("编码器校准");
            this.labelStepEncoder.Click += new System.EventHandler(this.labelStepEncoder_Click);
            // 
            // labelStepBase
            // 
            this.labelStepBase.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelStepBase.Location = new System.Drawing.Point(9, 5);
            this.labelStepBase.Margin = new System.Windows.Forms.Padding(5);
            this.labelStepBase.Name = "labelStepBase";
            this.labelStepBase.Size = new System.Drawing.Size(72, 14);
            this.labelStepBase.TabIndex = 2;
            this.labelStepBase.Text = UITools.GTR("基本参数设置");
            this.labelStepBase.Click += new System.EventHandler(this.labelStepBase_Click);
            // 
            // btnStepNext
            // 
            this.btnStepNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnStepNext.AutoSize = true;
            this.btnStepNext.Location = new System.Drawing.Point(5, 336);
            this.btnStepNext.Margin = new System.Windows.Forms.Padding(5);
            this.btnStepNext.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnStepNext.Name = "btnStepNext";
            this.btnStepNext.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnStepNext.Size = new System.Drawing.Size(80, 25);
            this.btnStepNext.TabIndex = 1;
            this.btnStepNext.Text = UITools.GTR("下一步");
            this.btnStepNext.Click += new System.EventHandler(this.btnStepNext_Click);
            // 
            // btnStepLast
            // 
            this.btnStepLast.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnStepLast.AutoSize = true;
            this.btnStepLast.Location = new System.Drawing.Point(5, 301);
            this.btnStepLast.Margin = new System.Windows.Forms.Padding(5);
            this.btnStepLast.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnStepLast.Name = "btnStepLast";
            this.btnStepLast.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnStepLast.Size = new System.Drawing.Size(80, 25);
            this.btnStepLast.TabIndex = 0;
            this.btnStepLast.Text = UITools.GTR("上一步");
            this.btnStepLast.Click += new System.EventHandler(this.btnStepLast_Click);
            // 
            // cmbBoundaryType
            // 
            this.cmbBoundaryType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbBoundaryType.Location = new System.Drawing.Point(114, 7);
            this.cmbBoundaryType.Margin = new System.Windows.Forms.Padding(5);
            this.cmbBoundaryType.Name = "cmbBoundaryType";
            this.cmbBoundaryType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoundaryType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbBoundaryType.Size = new System.Drawing.Size(106, 20);
            this.cmbBoundaryType.TabIndex = 3;
            this.cmbBoundaryType.SelectedIndexChanged += new System.EventHandler(this.cmbBoundaryType_IndexChanged);
            this.cmbBoundaryType.SelectedValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit1.EditValue = global::Braneza.DralaRaLab.UI.View.Properties.Resources.Close;
            this.pictureEdit1.Location = new System.Drawing.Point(230, 5);
            this.pictureEdit1.Margin = new System.Windows.Forms.Padding(5);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Size = new System.Drawing.Size(24, 24);
            this.pictureEdit1.TabIndex = 2;
            this.pictureEdit1.Click += new System.EventHandler(this.pictureEdit1_Click);
            // 
            // labelTitelInfo
            // 
            this.labelTitelInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTitelInfo.Location = new System.Drawing.Point(5, 10);
            this.labelTitelInfo.Margin = new System.Windows.Forms.Padding(5);
            this.labelTitelInfo.Name = "labelTitelInfo";
            this.labelTitelInfo.Size = new System.Drawing.Size(99, 14);
            this.labelTitelInfo.TabIndex = 0;
            this.labelTitelInfo.Text = UITools.GTR("传送带0: 基本参数");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.Controls.Add(this.btnStepNext, 1, 11);
            this.inoTableLayoutPanel1.Controls.Add(this.labelStepDetect, 1, 9);
            this.inoTableLayoutPanel1.Controls.Add(this.btnStepLast, 1, 10);
            this.inoTableLayoutPanel1.Controls.Add(this.btn4, 1, 8);
            this.inoTableLayoutPanel1.Controls.Add(this.btn1, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.btn3, 1, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelStepBoundary, 1, 7);
            this.inoTableLayoutPanel1.Controls.Add(this.labelStepBase, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btn2, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelStepEncoder, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelStepObj, 1, 5);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(274, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 13;
            this.inoTableLayoutPanel3.SetRowSpan(this.inoTableLayoutPanel1, 2);
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(90, 366);
            this.inoTableLayoutPanel1.TabIndex = 3;
            // 
            // panelContent
            // 
            this.panelContent.AutoSize = true;
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(5, 49);
            this.panelContent.Margin = new System.Windows.Forms.Padding(5);
            this.panelContent.MinimumSize = new System.Drawing.Size(20, 20);
            this.panelContent.Name = "panelContent";
            this.panelContent.Padding = new System.Windows.Forms.Padding(10);
            this.panelContent.Size = new System.Drawing.Size(259, 322);
            this.panelContent.TabIndex = 4;
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 5;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.pictureEdit1, 3, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.cmbBoundaryType, 2, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.labelTitelInfo, 0, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 2;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(259, 34);
            this.inoTableLayoutPanel2.TabIndex = 5;
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 2;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.inoTableLayoutPanel1, 1, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.inoTableLayoutPanel2, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.panelContent, 0, 1);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 2;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(369, 376);
            this.inoTableLayoutPanel3.TabIndex = 6;
            // 
            // SubPageMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel3);
            this.Name = "SubPageMgr";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(379, 386);
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoundaryType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoLabelControl labelTitelInfo;
        private InoSimpleButton btnStepNext;
        private InoSimpleButton btnStepLast;
        private InoLabelControl labelStepDetect;
        private InoLabelControl labelStepBoundary;
        private InoLabelControl labelStepObj;
        private InoLabelControl labelStepEncoder;
        private InoLabelControl labelStepBase;
        private InoSimpleButton btn4;
        private InoSimpleButton btn3;
        private InoSimpleButton btn2;
        private InoSimpleButton btn1;
        private InoPictureEdit pictureEdit1;
        private InoComboBoxEdit cmbBoundaryType;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoPanelControl panelContent;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoTableLayoutPanel inoTableLayoutPanel2;
    }
}
