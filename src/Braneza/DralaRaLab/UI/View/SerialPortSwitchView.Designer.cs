namespace Braneza.DralaRaLab.UI.View
{
    partial class SerialPortSwitchView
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
            this.Name = "SerialPortSwitchView";
            this.Load += new System.EventHandler(this.SerialPortSwitchView_Load);
            this.ResumeLayout(false);
        }
    }
}
