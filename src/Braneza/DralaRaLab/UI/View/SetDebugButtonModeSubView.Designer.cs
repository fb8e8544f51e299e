using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class SetDebugButtonModeSubView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private InoLabelControl curDebugButtonModeLabel;
        private InoLabelControl labelControl1;
        private InoGroupControl groupControl1;
        private InoRadioButton ModeHoldRadio;
        private InoRadioButton ModeClickRadio;
        private InoTableLayoutPanel inoTableLayoutPanel2;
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
            this.curDebugButtonModeLabel = new SyvaTia.Business.InoLabelControl();
            this.labelControl1 = new SyvaTia.Business.InoLabelControl();
            this.groupControl1 = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.ModeClickRadio = new SyvaTia.Business.InoRadioButton();
            this.ModeHoldRadio = new SyvaTia.Business.InoRadioButton();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // curDebugButtonModeLabel
            // 
            this.curDebugButtonModeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.curDebugButtonModeLabel.Location = new System.Drawing.Point(43, 5);
            this.curDebugButtonModeLabel.Margin = new System.Windows.Forms.Padding(5);
            this.curDebugButtonModeLabel.Name = "curDebugButtonModeLabel";
            this.curDebugButtonModeLabel.Size = new System.Drawing.Size(24, 14);
            this.curDebugButtonModeLabel.TabIndex = 7;
            this.curDebugButtonModeLabel.Text = UITools.GTR("未知");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 14);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = UITools.GTR("当前:");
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
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(293, 91);
            this.groupControl1.TabIndex = 5;
            this.groupControl1.Text = UITools.GTR("启动按钮释放策略");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.ModeClickRadio, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.ModeHoldRadio, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(279, 56);
            this.inoTableLayoutPanel1.TabIndex = 8;
            // 
            // ModeClickRadio
            // 
            this.ModeClickRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ModeClickRadio.AutoSize = true;
            this.ModeClickRadio.Location = new System.Drawing.Point(5, 33);
            this.ModeClickRadio.Margin = new System.Windows.Forms.Padding(5);
            this.ModeClickRadio.Name = "ModeClickRadio";
            this.ModeClickRadio.Size = new System.Drawing.Size(269, 18);
            this.ModeClickRadio.TabIndex = 1;
            this.ModeClickRadio.TabStop = true;
            this.ModeClickRadio.Text = UITools.GTR("按下启动, 松开不停止, 必须手动按下停止按钮");
            this.ModeClickRadio.UseVisualStyleBackColor = true;
            // 
            // ModeHoldRadio
            // 
            this.ModeHoldRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ModeHoldRadio.AutoSize = true;
            this.ModeHoldRadio.Location = new System.Drawing.Point(5, 5);
            this.ModeHoldRadio.Margin = new System.Windows.Forms.Padding(5);
            this.ModeHoldRadio.Name = "ModeHoldRadio";
            this.ModeHoldRadio.Size = new System.Drawing.Size(129, 18);
            this.ModeHoldRadio.TabIndex = 0;
            this.ModeHoldRadio.TabStop = true;
            this.ModeHoldRadio.Text = UITools.GTR("按下启动, 松开停止");
            this.ModeHoldRadio.UseVisualStyleBackColor = true;
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.groupControl1, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.curDebugButtonModeLabel, 1, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(303, 125);
            this.inoTableLayoutPanel2.TabIndex = 9;
            // 
            // SetDebugButtonModeSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "SetDebugButtonModeSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(323, 145);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
