namespace Braneza.DralaRaLab.UI.View
{
    partial class ArmOffsetModeView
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
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelData
            // 
            this.panelData.Size = new System.Drawing.Size(358, 280);
            // 
            // ArmOffsetModeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ArmOffsetModeView";
            this.Load += new System.EventHandler(this.ArmOffsetModeView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
