namespace Braneza.DralaRaLab.UI.View
{
    partial class RecentSolutionItemView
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
            this.btnPic = new DevExpress.XtraEditors.SimpleButton();
            this.labelName = new DevExpress.XtraEditors.LabelControl();
            this.labelPath = new DevExpress.XtraEditors.LabelControl();
            this.btnClearthisPrj = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // btnPic
            // 
            this.btnPic.Appearance.Options.UseTextOptions = true;
            this.btnPic.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnPic.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnPic.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPic.ImageOptions.Image = Properties.Resources.RobotController;
            this.btnPic.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnPic.Location = new System.Drawing.Point(0, 0);
            this.btnPic.Name = "btnPic";
            this.btnPic.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnPic.Size = new System.Drawing.Size(39, 49);
            this.btnPic.TabIndex = 0;
            this.btnPic.Text = UITools.GTR(" 1");
            this.btnPic.DoubleClick += new System.EventHandler(this.OnItemDoubleClick);
            this.btnPic.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.btnPic.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(54, 6);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(31, 14);
            this.labelName.TabIndex = 1;
            this.labelName.Text = UITools.GTR("Name");
            this.labelName.DoubleClick += new System.EventHandler(this.OnItemDoubleClick);
            this.labelName.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.labelName.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // labelPath
            // 
            this.labelPath.Location = new System.Drawing.Point(54, 26);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(25, 14);
            this.labelPath.TabIndex = 2;
            this.labelPath.Text = UITools.GTR("Path");
            this.labelPath.DoubleClick += new System.EventHandler(this.OnItemDoubleClick);
            this.labelPath.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.labelPath.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // btnClearthisPrj
            // 
            this.btnClearthisPrj.AllowFocus = false;
            this.btnClearthisPrj.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearthisPrj.Appearance.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.btnClearthisPrj.Appearance.Options.UseFont = true;
            this.btnClearthisPrj.Appearance.Options.UseForeColor = true;
            this.btnClearthisPrj.AutoSize = true;
            this.btnClearthisPrj.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnClearthisPrj.Location = new System.Drawing.Point(355, 6);
            this.btnClearthisPrj.Name = "btnClearthisPrj";
            this.btnClearthisPrj.Size = new System.Drawing.Size(27, 20);
            this.btnClearthisPrj.TabIndex = 8;
            this.btnClearthisPrj.Text = UITools.GTR("删除");
            this.btnClearthisPrj.Click += new System.EventHandler(this.btnClearThisPrj_Click);
            this.btnClearthisPrj.MouseLeave += new System.EventHandler(this.btnClearthisPrj_MouseLeave);
            this.btnClearthisPrj.MouseHover += new System.EventHandler(this.btnClearthisPrj_MouseHover);
            // 
            // RecentSolutionItemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClearthisPrj);
            this.Controls.Add(this.labelPath);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.btnPic);
            this.Name = "RecentSolutionItemView";
            this.Size = new System.Drawing.Size(532, 49);
            this.DoubleClick += new System.EventHandler(this.OnItemDoubleClick);
            this.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnPic;
        private DevExpress.XtraEditors.LabelControl labelName;
        private DevExpress.XtraEditors.LabelControl labelPath;
        private DevExpress.XtraEditors.SimpleButton btnClearthisPrj;
    }
}
