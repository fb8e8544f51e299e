namespace Braneza.DralaRaLab.UI.View
{
    partial class DeveloperDebuggingSubView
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.toggleSwitch_AxisNumNoDifference = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.toggleSwitch_SysErrorCatch = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_AxisNumNoDifference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_SysErrorCatch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(62, 69);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("电柜轴数通用");
            // 
            // toggleSwitch_AxisNumNoDifference
            // 
            this.toggleSwitch_AxisNumNoDifference.Location = new System.Drawing.Point(154, 69);
            this.toggleSwitch_AxisNumNoDifference.Name = "toggleSwitch_AxisNumNoDifference";
            this.toggleSwitch_AxisNumNoDifference.Properties.OffText = UITools.GTR("Off");
            this.toggleSwitch_AxisNumNoDifference.Properties.OnText = UITools.GTR("On");
            this.toggleSwitch_AxisNumNoDifference.Size = new System.Drawing.Size(95, 19);
            this.toggleSwitch_AxisNumNoDifference.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(255, 71);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(180, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = UITools.GTR("※ 开启后, 将无法使用外部轴功能和ECAT主站总线功能");
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(62, 118);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 14);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = UITools.GTR("系统黑匣子");
            // 
            // toggleSwitch_SysErrorCatch
            // 
            this.toggleSwitch_SysErrorCatch.Location = new System.Drawing.Point(154, 116);
            this.toggleSwitch_SysErrorCatch.Name = "toggleSwitch_SysErrorCatch";
            this.toggleSwitch_SysErrorCatch.Properties.OffText = UITools.GTR("Off");
            this.toggleSwitch_SysErrorCatch.Properties.OnText = UITools.GTR("On");
            this.toggleSwitch_SysErrorCatch.Size = new System.Drawing.Size(95, 19);
            this.toggleSwitch_SysErrorCatch.TabIndex = 4;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(255, 118);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(228, 14);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = UITools.GTR("※ 重启生效。开启后, 将影响系统运行效率");
            // 
            // DeveloperDebuggingSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.toggleSwitch_SysErrorCatch);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.toggleSwitch_AxisNumNoDifference);
            this.Controls.Add(this.labelControl1);
            this.Name = "DeveloperDebuggingSubView";
            this.Size = new System.Drawing.Size(602, 471);
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_AxisNumNoDifference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_SysErrorCatch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_AxisNumNoDifference;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_SysErrorCatch;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}
