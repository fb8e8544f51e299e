namespace Braneza.DralaRaLab.UI.View
{
    partial class SP_AxisVelocitySettingView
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
            this.SuspendLayout();
            // 
            // panelData
            // 
            this.panelData.Size = new System.Drawing.Size(817, 522);
            // 
            // SP_AxisVelocitySettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SP_AxisVelocitySettingView";
            this.Size = new System.Drawing.Size(817, 577);
            this.ResumeLayout(false);
        }
    }
}
