namespace Braneza.DralaRaLab.UI.View
{
    partial class SP_CartesianVelSettingView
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
            // SP_CartesianVelSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SP_CartesianVelSettingView";
            this.Size = new System.Drawing.Size(817, 577);
            this.ResumeLayout(false);
        }
    }
}
