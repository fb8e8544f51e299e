namespace Braneza.DralaRaLab.UI.View
{
    partial class StopEnableStateView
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
            // panelData
            this.panelData.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.panelData.Size = new System.Drawing.Size(296, 269);
            // StopEnableStateView
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StopEnableStateView";
            this.Size = new System.Drawing.Size(296, 339);
            this.Load += new System.EventHandler(this.StopEnableStateView_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
