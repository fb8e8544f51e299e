using DevExpress.Utils;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class EMMCConfigSubView
    {
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoLabelControl labelControl1;
        private InoGroupControl groupControl1;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoRadioButton openRadio;
        private InoRadioButton closeRadio;
        private InoLabelControl curStartPosValTypeLabel;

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
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.labelControl1 = new InoLabelControl();
            this.groupControl1 = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.openRadio = new InoRadioButton();
            this.closeRadio = new InoRadioButton();
            this.curStartPosValTypeLabel = new InoLabelControl();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.groupControl1, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.curStartPosValTypeLabel, 1, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(210, 125);
            this.inoTableLayoutPanel2.TabIndex = 6;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = UITools.GTR("当前:");
            this.labelControl1.UseMnemonic = false;
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.SetColumnSpan(this.groupControl1, 2);
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(5, 29);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl1.MinimumSize = new System.Drawing.Size(200, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(200, 91);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = UITools.GTR("EMMC检查开关");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.openRadio, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.closeRadio, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(186, 56);
            this.inoTableLayoutPanel1.TabIndex = 5;
            // 
            // openRadio
            // 
            this.openRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.openRadio.AutoSize = true;
            this.openRadio.Location = new System.Drawing.Point(5, 33);
            this.openRadio.Margin = new System.Windows.Forms.Padding(5);
            this.openRadio.Name = "openRadio";
            this.openRadio.Size = new System.Drawing.Size(37, 18);
            this.openRadio.TabIndex = 1;
            this.openRadio.TabStop = true;
            this.openRadio.Text = UITools.GTR("开启");
            this.openRadio.UseVisualStyleBackColor = true;
            // 
            // closeRadio
            // 
            this.closeRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.closeRadio.AutoSize = true;
            this.closeRadio.Location = new System.Drawing.Point(5, 5);
            this.closeRadio.Margin = new System.Windows.Forms.Padding(5);
            this.closeRadio.Name = "closeRadio";
            this.closeRadio.Size = new System.Drawing.Size(37, 18);
            this.closeRadio.TabIndex = 0;
            this.closeRadio.TabStop = true;
            this.closeRadio.Text = UITools.GTR("关闭");
            this.closeRadio.UseVisualStyleBackColor = true;
            // 
            // curStartPosValTypeLabel
            // 
            this.curStartPosValTypeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.curStartPosValTypeLabel.Location = new System.Drawing.Point(43, 5);
            this.curStartPosValTypeLabel.Margin = new System.Windows.Forms.Padding(5);
            this.curStartPosValTypeLabel.Name = "curStartPosValTypeLabel";
            this.curStartPosValTypeLabel.Size = new System.Drawing.Size(24, 14);
            this.curStartPosValTypeLabel.TabIndex = 4;
            this.curStartPosValTypeLabel.Text = UITools.GTR("未知");
            this.curStartPosValTypeLabel.UseMnemonic = false;
            // 
            // EMMCConfigSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.Name = "StartPosValSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(220, 135);
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
