using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class ServoHeartSubView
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
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.ServoHeartSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ServoHeartSwitch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.ServoHeartSwitch, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(257, 61);
            this.inoTableLayoutPanel1.TabIndex = 0;
            // 
            // ServoHeartSwitch
            // 
            this.ServoHeartSwitch.Location = new System.Drawing.Point(105, 3);
            this.ServoHeartSwitch.Name = "ServoHeartSwitch";
            this.ServoHeartSwitch.Properties.OffText = UITools.GTR("Off");
            this.ServoHeartSwitch.Properties.OnText = UITools.GTR("On");
            this.ServoHeartSwitch.Size = new System.Drawing.Size(95, 19);
            this.ServoHeartSwitch.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(96, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = UITools.GTR("伺服心跳检测开关");
            // 
            // ServoHeartSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "ServoHeartSubView";
            this.Size = new System.Drawing.Size(257, 61);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ServoHeartSwitch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private InoTableLayoutPanel inoTableLayoutPanel1;
        private DevExpress.XtraEditors.ToggleSwitch ServoHeartSwitch;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
