using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class WildcardTraceabilitySubView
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

        private void InitializeComponent()
        {
            this.btnWildcardTraceabilityInfo = new InoSimpleButton();
            this.labelControl1 = new InoLabelControl();
            this.openMatchSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl2 = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.openMatchSwitch.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnWildcardTraceabilityInfo
            // 
            this.btnWildcardTraceabilityInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnWildcardTraceabilityInfo.AutoSize = true;
            this.btnWildcardTraceabilityInfo.Location = new System.Drawing.Point(5, 30);
            this.btnWildcardTraceabilityInfo.Margin = new System.Windows.Forms.Padding(5);
            this.btnWildcardTraceabilityInfo.MinimumSize = new System.Drawing.Size(130, 48);
            this.btnWildcardTraceabilityInfo.Name = "btnWildcardTraceabilityInfo";
            this.btnWildcardTraceabilityInfo.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnWildcardTraceabilityInfo.Size = new System.Drawing.Size(130, 48);
            this.btnWildcardTraceabilityInfo.TabIndex = 0;
            this.btnWildcardTraceabilityInfo.Text = UITools.GTR("通配溯源");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(145, 47);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(156, 14);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = UITools.GTR("获取通配信息文件到本地磁盘");
            // 
            // openMatchSwitch
            // 
            this.openMatchSwitch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.openMatchSwitch.Location = new System.Drawing.Point(143, 3);
            this.openMatchSwitch.Name = "openMatchSwitch";
            this.openMatchSwitch.Properties.OffText = UITools.GTR("关闭");
            this.openMatchSwitch.Properties.OnText = UITools.GTR("打开");
            this.openMatchSwitch.Size = new System.Drawing.Size(111, 25);
            this.openMatchSwitch.TabIndex = 6;
            this.openMatchSwitch.Toggled += new System.EventHandler(this.openMatchSwtichToggled);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 5);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = UITools.GTR("通配开关");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.openMatchSwitch, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnWildcardTraceabilityInfo, 0, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(306, 83);
            this.inoTableLayoutPanel1.TabIndex = 8;
            // 
            // WildcardTraceabilitySubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "WildcardTraceabilitySubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(316, 93);
            ((System.ComponentModel.ISupportInitialize)(this.openMatchSwitch.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public InoSimpleButton btnWildcardTraceabilityInfo;
        private InoLabelControl labelControl1;
        private DevExpress.XtraEditors.ToggleSwitch openMatchSwitch;
        private InoLabelControl labelControl2;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
