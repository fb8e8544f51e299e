namespace Braneza.DralaRaLab.UI.View
{
    partial class SimulatorView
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
            this.SuspendLayout();
            // 
            // SimulatorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SimulatorView";
            this.Size = new System.Drawing.Size(980, 437);
            this.Load += new System.EventHandler(this.SimulatorView_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
