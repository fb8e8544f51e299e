namespace Braneza.DralaRaLab.UI.View
{
    partial class CoordCalibView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutMain = new SyvaTia.Business.InoTableLayoutPanel();
            this.coordView = new Braneza.DralaRaLab.UI.View.MethodComboxView();
            this.pictureEdit = new SyvaTia.Business.InoPictureEdit();
            this.buttonGenerate = new SyvaTia.Business.InoSimpleButton();
            this.methodView = new Braneza.DralaRaLab.UI.View.MethodComboxView();
            this.tableLayoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.coordView, 0, 0);
            this.tableLayoutMain.Controls.Add(this.pictureEdit, 0, 4);
            this.tableLayoutMain.Controls.Add(this.buttonGenerate, 0, 3);
            this.tableLayoutMain.Controls.Add(this.methodView, 0, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 6;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(581, 475);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // coordView
            // 
            this.coordView.AutoSize = true;
            this.coordView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.coordView.Location = new System.Drawing.Point(0, 0);
            this.coordView.Margin = new System.Windows.Forms.Padding(0);
            this.coordView.MethodLabel = "Tool : ";
            this.coordView.Name = "coordView";
            this.coordView.Size = new System.Drawing.Size(320, 30);
            this.coordView.TabIndex = 1;
            this.coordView.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.coordView.Load += new System.EventHandler(this.coordView_Load);
            // 
            // pictureEdit
            // 
            this.pictureEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit.Location = new System.Drawing.Point(0, 95);
            this.pictureEdit.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit.Size = new System.Drawing.Size(581, 380);
            this.pictureEdit.TabIndex = 2;
            // 
            // buttonGenerate
            // 
            this.buttonGenerate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonGenerate.AutoSize = true;
            this.buttonGenerate.Location = new System.Drawing.Point(250, 65);
            this.buttonGenerate.Margin = new System.Windows.Forms.Padding(5);
            this.buttonGenerate.MinimumSize = new System.Drawing.Size(80, 25);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new System.Drawing.Size(80, 25);
            this.buttonGenerate.TabIndex = 3;
            this.buttonGenerate.Text = UITools.GTR("生成");
            this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
            // 
            // methodView
            // 
            this.methodView.AutoSize = true;
            this.methodView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.methodView.Location = new System.Drawing.Point(0, 30);
            this.methodView.Margin = new System.Windows.Forms.Padding(0);
            this.methodView.MethodLabel = "方法 : ";
            this.methodView.Name = "methodView";
            this.methodView.Size = new System.Drawing.Size(320, 30);
            this.methodView.TabIndex = 0;
            this.methodView.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // CoordCalibView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutMain);
            this.Name = "CoordCalibView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(601, 495);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SyvaTia.Business.InoTableLayoutPanel tableLayoutMain;
        private MethodComboxView methodView;
        private Braneza.DralaRaLab.UI.View.MethodComboxView coordView;
        private SyvaTia.Business.InoPictureEdit pictureEdit;
        private SyvaTia.Business.InoSimpleButton buttonGenerate;
    }
}
