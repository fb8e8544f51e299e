namespace Braneza.DralaRaLab.UI.View
{
    partial class IoLabelView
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "IoLabelView";
            this.Size = new System.Drawing.Size(679, 479);
            this.Load += new System.EventHandler(this.IoLabelView_Load);
            this.ResumeLayout(false);
        }
    }
}
