using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class TorqueProtectionSubview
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
            this.toggleSwitch_TorqueProtection = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.inoFlowLayoutPanel1 = new InoFlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_TorqueProtection.Properties)).BeginInit();
            this.inoFlowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toggleSwitch_TorqueProtection
            // 
            this.toggleSwitch_TorqueProtection.Location = new System.Drawing.Point(81, 3);
            this.toggleSwitch_TorqueProtection.Name = "toggleSwitch_TorqueProtection";
            this.toggleSwitch_TorqueProtection.Properties.OffText = UITools.GTR("Off");
            this.toggleSwitch_TorqueProtection.Properties.OnText = UITools.GTR("On");
            this.toggleSwitch_TorqueProtection.Size = new System.Drawing.Size(95, 19);
            this.toggleSwitch_TorqueProtection.TabIndex = 0;
            this.toggleSwitch_TorqueProtection.Toggled += new System.EventHandler(this.toggleSwitch_TorqueProtection_Toggled);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = UITools.GTR("关节保护优化");
            // 
            // inoFlowLayoutPanel1
            // 
            this.inoFlowLayoutPanel1.AutoSize = true;
            this.inoFlowLayoutPanel1.Controls.Add(this.labelControl1);
            this.inoFlowLayoutPanel1.Controls.Add(this.toggleSwitch_TorqueProtection);
            this.inoFlowLayoutPanel1.Location = new System.Drawing.Point(23, 27);
            this.inoFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoFlowLayoutPanel1.Name = "inoFlowLayoutPanel1";
            this.inoFlowLayoutPanel1.Size = new System.Drawing.Size(287, 53);
            this.inoFlowLayoutPanel1.TabIndex = 2;
            // 
            // TorqueProtectionSubview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inoFlowLayoutPanel1);
            this.Name = "TorqueProtectionSubview";
            this.Size = new System.Drawing.Size(529, 150);
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_TorqueProtection.Properties)).EndInit();
            this.inoFlowLayoutPanel1.ResumeLayout(false);
            this.inoFlowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_TorqueProtection;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private InoFlowLayoutPanel inoFlowLayoutPanel1;
    }
}
