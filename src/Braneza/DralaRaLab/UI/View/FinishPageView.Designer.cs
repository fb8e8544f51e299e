namespace Braneza.DralaRaLab.UI.View
{
    partial class FinishPageView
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
            this.finishLabel = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            this.finishLabel.Location = new System.Drawing.Point(20, 20);
            this.finishLabel.Name = "finishLabel";
            this.finishLabel.Text = "更新完成";
            this.Controls.Add(this.finishLabel);
            this.Name = "FinishPageView";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl finishLabel;
    }
}
