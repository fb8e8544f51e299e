using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class ZeroPointRepairHomeView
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
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelStepDiscrip = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btnCalib = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelStepDiscrip, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 0, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.btnCalib, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.pictureEdit1, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 3);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 8;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(791, 517);
            this.inoTableLayoutPanel1.TabIndex = 42;
            // 
            // labelStepDiscrip
            // 
            this.labelStepDiscrip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelStepDiscrip.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelStepDiscrip.Appearance.Options.UseFont = true;
            this.labelStepDiscrip.Location = new System.Drawing.Point(155, 27);
            this.labelStepDiscrip.Margin = new System.Windows.Forms.Padding(5);
            this.labelStepDiscrip.Name = "labelStepDiscrip";
            this.labelStepDiscrip.Size = new System.Drawing.Size(160, 18);
            this.labelStepDiscrip.TabIndex = 36;
            this.labelStepDiscrip.Text = UITools.GTR("六关节机器人零点标定");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl4, 3);
            this.labelControl4.Location = new System.Drawing.Point(5, 456);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(291, 14);
            this.labelControl4.TabIndex = 41;
            this.labelControl4.Text = UITools.GTR("3. 标定点位的姿态相差尽量大，有利于提高标定精度。");
            // 
            // btnCalib
            // 
            this.btnCalib.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCalib.AutoSize = true;
            this.btnCalib.Location = new System.Drawing.Point(525, 25);
            this.btnCalib.Margin = new System.Windows.Forms.Padding(5);
            this.btnCalib.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnCalib.Name = "btnCalib";
            this.btnCalib.Size = new System.Drawing.Size(75, 23);
            this.btnCalib.TabIndex = 37;
            this.btnCalib.Text = UITools.GTR("标定");
            this.btnCalib.Click += new System.EventHandler(this.btnCalib_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl3, 3);
            this.labelControl3.Location = new System.Drawing.Point(5, 432);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(339, 14);
            this.labelControl3.TabIndex = 40;
            this.labelControl3.Text = UITools.GTR("2. 标定需要人工对点，对点的准确性将影响着零点的标定精度；");
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureEdit1.Location = new System.Drawing.Point(5, 58);
            this.pictureEdit1.Margin = new System.Windows.Forms.Padding(5);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pictureEdit1.Properties.Appearance.Options.UseBorderColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Size = new System.Drawing.Size(460, 316);
            this.pictureEdit1.TabIndex = 35;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl2, 3);
            this.labelControl2.Location = new System.Drawing.Point(5, 408);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(231, 14);
            this.labelControl2.TabIndex = 39;
            this.labelControl2.Text = UITools.GTR("1. 执行零点标定前需要保存原先零点数据；");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl1, 3);
            this.labelControl1.Location = new System.Drawing.Point(5, 384);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 14);
            this.labelControl1.TabIndex = 38;
            this.labelControl1.Text = UITools.GTR("※ 注意");
            // 
            // ZeroPointRepairHomeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "ZeroPointRepairHomeView";
            this.Size = new System.Drawing.Size(791, 517);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCalib;
        private DevExpress.XtraEditors.LabelControl labelStepDiscrip;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
