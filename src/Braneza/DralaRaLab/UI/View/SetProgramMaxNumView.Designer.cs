namespace Braneza.DralaRaLab.UI.View
{
    partial class SetProgramMaxNumView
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
            this.panelData.Size = new System.Drawing.Size(259, 209);
            // SetProgramMaxNumView
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RunLineResetView";
            this.Size = new System.Drawing.Size(259, 264);
            this.Load += new System.EventHandler(this.RunLineResetView_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
