namespace Braneza.DralaRaLab.UI.View
{
    partial class TorqueProtectionView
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
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            this.SuspendLayout();
            // panelData
            this.panelData.Size = new System.Drawing.Size(436, 286);
            // TorqueProtectionView
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TorqueProtectionView";
            this.Size = new System.Drawing.Size(442, 352);
            this.Load += new System.EventHandler(this.TorqueProtectionView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
