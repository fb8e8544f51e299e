using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class ArmOffsetModeSubView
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

        private void InitializeComponent()
        {
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.ArmOffsetModeRadioGroup = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.ArmOffsetMode1Radio = new InoRadioButton();
            this.ArmOffsetMode0Radio = new InoRadioButton();
            this.inoGroupControl1 = new InoGroupControl();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            this.CurrentArmOffsetModeLabel = new InoLabelControl();
            this.CurrentLabel = new InoLabelControl();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ArmOffsetModeRadioGroup)).BeginInit();
            this.ArmOffsetModeRadioGroup.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl1)).BeginInit();
            this.inoGroupControl1.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.ArmOffsetModeRadioGroup, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.inoGroupControl1, 0, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(310, 180);
            this.inoTableLayoutPanel2.TabIndex = 10;
            // 
            // ArmOffsetModeRadioGroup
            // 
            this.ArmOffsetModeRadioGroup.AutoSize = true;
            this.ArmOffsetModeRadioGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.SetColumnSpan(this.ArmOffsetModeRadioGroup, 2);
            this.ArmOffsetModeRadioGroup.Controls.Add(this.inoTableLayoutPanel1);
            this.ArmOffsetModeRadioGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ArmOffsetModeRadioGroup.Location = new System.Drawing.Point(5, 74);
            this.ArmOffsetModeRadioGroup.Margin = new System.Windows.Forms.Padding(5);
            this.ArmOffsetModeRadioGroup.Name = "ArmOffsetModeRadioGroup";
            this.ArmOffsetModeRadioGroup.Padding = new System.Windows.Forms.Padding(5);
            this.ArmOffsetModeRadioGroup.Size = new System.Drawing.Size(293, 91);
            this.ArmOffsetModeRadioGroup.TabIndex = 5;
            this.ArmOffsetModeRadioGroup.Text = UITools.GTR("偏移模式设置");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.ArmOffsetMode1Radio, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.ArmOffsetMode0Radio, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(279, 56);
            this.inoTableLayoutPanel1.TabIndex = 8;
            // 
            // ArmOffsetMode1Radio
            // 
            this.ArmOffsetMode1Radio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ArmOffsetMode1Radio.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.ArmOffsetMode1Radio, 2);
            this.ArmOffsetMode1Radio.Location = new System.Drawing.Point(5, 33);
            this.ArmOffsetMode1Radio.Margin = new System.Windows.Forms.Padding(5);
            this.ArmOffsetMode1Radio.Name = "ArmOffsetMode1Radio";
            this.ArmOffsetMode1Radio.Size = new System.Drawing.Size(116, 18);
            this.ArmOffsetMode1Radio.TabIndex = 1;
            this.ArmOffsetMode1Radio.TabStop = true;
            this.ArmOffsetMode1Radio.Text = UITools.GTR("臂参数偏移模式1");
            this.ArmOffsetMode1Radio.UseVisualStyleBackColor = true;
            // 
            // ArmOffsetMode0Radio
            // 
            this.ArmOffsetMode0Radio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ArmOffsetMode0Radio.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.ArmOffsetMode0Radio, 2);
            this.ArmOffsetMode0Radio.Location = new System.Drawing.Point(5, 5);
            this.ArmOffsetMode0Radio.Margin = new System.Windows.Forms.Padding(5);
            this.ArmOffsetMode0Radio.Name = "ArmOffsetMode0Radio";
            this.ArmOffsetMode0Radio.Size = new System.Drawing.Size(116, 18);
            this.ArmOffsetMode0Radio.TabIndex = 0;
            this.ArmOffsetMode0Radio.TabStop = true;
            this.ArmOffsetMode0Radio.Text = UITools.GTR("臂参数偏移模式0");
            this.ArmOffsetMode0Radio.UseVisualStyleBackColor = true;
            // 
            // inoGroupControl1
            // 
            this.inoGroupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.inoGroupControl1.AppearanceCaption.Options.UseFont = true;
            this.inoGroupControl1.AutoSize = true;
            this.inoTableLayoutPanel2.SetColumnSpan(this.inoGroupControl1, 2);
            this.inoGroupControl1.Controls.Add(this.inoTableLayoutPanel3);
            this.inoGroupControl1.Location = new System.Drawing.Point(5, 5);
            this.inoGroupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoGroupControl1.MinimumSize = new System.Drawing.Size(293, 0);
            this.inoGroupControl1.Name = "inoGroupControl1";
            this.inoGroupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.inoGroupControl1.Size = new System.Drawing.Size(293, 59);
            this.inoGroupControl1.TabIndex = 8;
            this.inoGroupControl1.Text = UITools.GTR("偏移模式监控");
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.ColumnCount = 2;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 241F));
            this.inoTableLayoutPanel3.Controls.Add(this.CurrentArmOffsetModeLabel, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.CurrentLabel, 0, 0);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 1;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(279, 24);
            this.inoTableLayoutPanel3.TabIndex = 9;
            // 
            // CurrentArmOffsetModeLabel
            // 
            this.CurrentArmOffsetModeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CurrentArmOffsetModeLabel.Location = new System.Drawing.Point(43, 5);
            this.CurrentArmOffsetModeLabel.Margin = new System.Windows.Forms.Padding(5);
            this.CurrentArmOffsetModeLabel.Name = "CurrentArmOffsetModeLabel";
            this.CurrentArmOffsetModeLabel.Size = new System.Drawing.Size(24, 14);
            this.CurrentArmOffsetModeLabel.TabIndex = 3;
            this.CurrentArmOffsetModeLabel.Text = UITools.GTR("未知");
            // 
            // CurrentLabel
            // 
            this.CurrentLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CurrentLabel.Location = new System.Drawing.Point(5, 5);
            this.CurrentLabel.Margin = new System.Windows.Forms.Padding(5);
            this.CurrentLabel.Name = "CurrentLabel";
            this.CurrentLabel.Size = new System.Drawing.Size(28, 14);
            this.CurrentLabel.TabIndex = 2;
            this.CurrentLabel.Text = UITools.GTR("当前:");
            // 
            // ArmOffsetModeSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.Name = "ArmOffsetModeSubView";
            this.Size = new System.Drawing.Size(310, 180);
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ArmOffsetModeRadioGroup)).EndInit();
            this.ArmOffsetModeRadioGroup.ResumeLayout(false);
            this.ArmOffsetModeRadioGroup.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl1)).EndInit();
            this.inoGroupControl1.ResumeLayout(false);
            this.inoGroupControl1.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoGroupControl ArmOffsetModeRadioGroup;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoRadioButton ArmOffsetMode1Radio;
        private InoRadioButton ArmOffsetMode0Radio;
        private InoGroupControl inoGroupControl1;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoLabelControl CurrentLabel;
        private InoLabelControl CurrentArmOffsetModeLabel;
    }
}
