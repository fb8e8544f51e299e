namespace Braneza.DralaRaLab.UI.View
{
    partial class ModuleUpdatePageView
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
            this.titleLabel = new DevExpress.XtraEditors.LabelControl();
            this.ipLabel = new DevExpress.XtraEditors.LabelControl();
            this.rcIpText = new DevExpress.XtraEditors.TextEdit();
            this.startButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.titleLabel.Location = new System.Drawing.Point(20, 20);
            this.titleLabel.Name = "titleLabel";
            this.ipLabel.Location = new System.Drawing.Point(20, 60);
            this.ipLabel.Name = "ipLabel";
            this.ipLabel.Text = "控制器IP";
            this.rcIpText.Location = new System.Drawing.Point(100, 56);
            this.rcIpText.Name = "rcIpText";
            this.rcIpText.Size = new System.Drawing.Size(160, 24);
            this.startButton.Location = new System.Drawing.Point(280, 55);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(90, 26);
            this.startButton.Text = "开始更新";
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.ipLabel);
            this.Controls.Add(this.rcIpText);
            this.Controls.Add(this.startButton);
            this.Name = "ModuleUpdatePageView";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl titleLabel;
        private DevExpress.XtraEditors.LabelControl ipLabel;
        private DevExpress.XtraEditors.TextEdit rcIpText;
        private DevExpress.XtraEditors.SimpleButton startButton;
    }
}
