namespace Braneza.DralaRaLab.UI.View
{
    partial class StopEnableStateSubView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelCurMode = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.radioEnable = new System.Windows.Forms.RadioButton();
            this.radioDisable = new System.Windows.Forms.RadioButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // labelCurMode
            this.labelCurMode.Location = new System.Drawing.Point(66, 38);
            this.labelCurMode.Name = "labelCurMode";
            this.labelCurMode.Size = new System.Drawing.Size(24, 14);
            this.labelCurMode.TabIndex = 10;
            this.labelCurMode.Text = UITools.GTR("未知");
            // labelControl1
            this.labelControl1.Location = new System.Drawing.Point(28, 38);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 14);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = UITools.GTR("当前:");
            // groupControl1
            this.groupControl1.Controls.Add(this.radioEnable);
            this.groupControl1.Controls.Add(this.radioDisable);
            this.groupControl1.Location = new System.Drawing.Point(28, 62);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(313, 100);
            this.groupControl1.TabIndex = 8;
            this.groupControl1.Text = UITools.GTR("远程停止策略");
            // radioEnable
            this.radioEnable.AutoSize = true;
            this.radioEnable.Location = new System.Drawing.Point(14, 36);
            this.radioEnable.Name = "radioEnable";
            this.radioEnable.Size = new System.Drawing.Size(97, 18);
            this.radioEnable.TabIndex = 0;
            this.radioEnable.TabStop = true;
            this.radioEnable.Text = UITools.GTR("停止按钮生效");
            this.radioEnable.UseVisualStyleBackColor = true;
            // radioDisable
            this.radioDisable.AutoSize = true;
            this.radioDisable.Location = new System.Drawing.Point(14, 65);
            this.radioDisable.Name = "radioDisable";
            this.radioDisable.Size = new System.Drawing.Size(109, 18);
            this.radioDisable.TabIndex = 1;
            this.radioDisable.TabStop = true;
            this.radioDisable.Text = UITools.GTR("停止按钮不生效");
            this.radioDisable.UseVisualStyleBackColor = true;
            // labelControl2
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(28, 168);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(313, 42);
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = UITools.GTR("*此设置仅作用于远程I/O单元控制权下，决定机器人应用软件的停止按钮是否使能的策略");
            // StopEnableStateSubView
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelCurMode);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "StopEnableStateSubView";
            this.Size = new System.Drawing.Size(369, 253);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelCurMode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.RadioButton radioEnable;
        private System.Windows.Forms.RadioButton radioDisable;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
