using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class InstallWayPage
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
            this.btn5 = new InoSimpleButton();
            this.btn4 = new InoSimpleButton();
            this.btn3 = new InoSimpleButton();
            this.btn2 = new InoSimpleButton();
            this.btn1 = new InoSimpleButton();
            this.btn0 = new InoSimpleButton();
            this.tableLayoutPanel1 = new InoTableLayoutPanel();
            this.pictureEdit = new InoPictureEdit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn5
            // 
            this.btn5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn5.AutoSize = true;
            this.btn5.Location = new System.Drawing.Point(15, 315);
            this.btn5.Margin = new System.Windows.Forms.Padding(15);
            this.btn5.MinimumSize = new System.Drawing.Size(165, 30);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(165, 30);
            this.btn5.TabIndex = 64;
            this.btn5.Text = UITools.GTR("5-可移动式 J6");
            this.btn5.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn4
            // 
            this.btn4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn4.AutoSize = true;
            this.btn4.Location = new System.Drawing.Point(15, 255);
            this.btn4.Margin = new System.Windows.Forms.Padding(15);
            this.btn4.MinimumSize = new System.Drawing.Size(165, 30);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(165, 30);
            this.btn4.TabIndex = 63;
            this.btn4.Text = UITools.GTR("4-可移动式 J5");
            this.btn4.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn3
            // 
            this.btn3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn3.AutoSize = true;
            this.btn3.Location = new System.Drawing.Point(15, 195);
            this.btn3.Margin = new System.Windows.Forms.Padding(15);
            this.btn3.MinimumSize = new System.Drawing.Size(165, 30);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(165, 30);
            this.btn3.TabIndex = 62;
            this.btn3.Text = UITools.GTR("3-可移动式 J4");
            this.btn3.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn2
            // 
            this.btn2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn2.AutoSize = true;
            this.btn2.Location = new System.Drawing.Point(15, 135);
            this.btn2.Margin = new System.Windows.Forms.Padding(15);
            this.btn2.MinimumSize = new System.Drawing.Size(165, 30);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(165, 30);
            this.btn2.TabIndex = 61;
            this.btn2.Text = UITools.GTR("2-可移动式 J2");
            this.btn2.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn1
            // 
            this.btn1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn1.AutoSize = true;
            this.btn1.Location = new System.Drawing.Point(15, 75);
            this.btn1.Margin = new System.Windows.Forms.Padding(15);
            this.btn1.MinimumSize = new System.Drawing.Size(165, 30);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(165, 30);
            this.btn1.TabIndex = 63;
            this.btn1.Text = UITools.GTR("1-固定仰视式");
            this.btn1.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn0
            // 
            this.btn0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn0.AutoSize = true;
            this.btn0.Location = new System.Drawing.Point(15, 15);
            this.btn0.Margin = new System.Windows.Forms.Padding(15);
            this.btn0.MinimumSize = new System.Drawing.Size(165, 30);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(165, 30);
            this.btn0.TabIndex = 62;
            this.btn0.Text = UITools.GTR("0-固定俯视式");
            this.btn0.Click += new System.EventHandler(this.btn_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.btn5, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.btn3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btn4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btn1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn0, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureEdit, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(13, 13);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(555, 360);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // pictureEdit
            // 
            this.pictureEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit.Location = new System.Drawing.Point(200, 60);
            this.pictureEdit.Margin = new System.Windows.Forms.Padding(5);
            this.pictureEdit.MinimumSize = new System.Drawing.Size(350, 240);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.pictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tableLayoutPanel1.SetRowSpan(this.pictureEdit, 6);
            this.pictureEdit.Size = new System.Drawing.Size(350, 240);
            this.pictureEdit.TabIndex = 2;
            // 
            // InstallWayPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "InstallWayPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(578, 383);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoSimpleButton btn5;
        private InoSimpleButton btn4;
        private InoSimpleButton btn3;
        private InoSimpleButton btn2;
        private InoSimpleButton btn1;
        private InoSimpleButton btn0;
        private InoTableLayoutPanel tableLayoutPanel1;
        private InoPictureEdit pictureEdit;
    }
}
