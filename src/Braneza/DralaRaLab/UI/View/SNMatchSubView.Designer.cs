using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class SNMatchSubView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ToggleSwitch snMatchSwitch;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ProgressBarControl ResetSnProgressBar;
        private DevExpress.XtraEditors.SimpleButton ResetSnCodeBtn;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private InoTableLayoutPanel inoTableLayoutPanel1;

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
            this.ResetSnProgressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.ResetSnCodeBtn = new DevExpress.XtraEditors.SimpleButton();
            this.snMatchSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ResetSnProgressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.snMatchSwitch.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ResetSnProgressBar
            // 
            this.ResetSnProgressBar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ResetSnProgressBar.EditValue = "0";
            this.ResetSnProgressBar.Location = new System.Drawing.Point(57, 36);
            this.ResetSnProgressBar.Name = "ResetSnProgressBar";
            this.ResetSnProgressBar.Size = new System.Drawing.Size(100, 18);
            this.ResetSnProgressBar.TabIndex = 3;
            // 
            // ResetSnCodeBtn
            // 
            this.ResetSnCodeBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ResetSnCodeBtn.Location = new System.Drawing.Point(164, 34);
            this.ResetSnCodeBtn.Name = "ResetSnCodeBtn";
            this.ResetSnCodeBtn.Size = new System.Drawing.Size(75, 23);
            this.ResetSnCodeBtn.TabIndex = 2;
            this.ResetSnCodeBtn.Text = UITools.GTR("重置");
            this.ResetSnCodeBtn.Click += new System.EventHandler(this.ResetSnCodeBtn_Click);
            // 
            // snMatchSwitch
            // 
            this.snMatchSwitch.Location = new System.Drawing.Point(57, 3);
            this.snMatchSwitch.Name = "snMatchSwitch";
            this.snMatchSwitch.Properties.AutoWidth = true;
            this.snMatchSwitch.Properties.OffText = UITools.GTR("关闭");
            this.snMatchSwitch.Properties.OnText = UITools.GTR("打开");
            this.snMatchSwitch.Size = new System.Drawing.Size(101, 25);
            this.snMatchSwitch.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(3, 38);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = UITools.GTR("重置进度");
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("匹配开关");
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
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.ResetSnCodeBtn, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.ResetSnProgressBar, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.snMatchSwitch, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(242, 60);
            this.inoTableLayoutPanel1.TabIndex = 4;
            // 
            // SNMatchSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "SNMatchSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(252, 70);
            ((System.ComponentModel.ISupportInitialize)(this.ResetSnProgressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.snMatchSwitch.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
