namespace DralaRa.EthernetIP
{
    partial class EIPAddConnPage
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
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoGroupControl1 = new SyvaTia.Business.InoGroupControl();
            this.gridCtrConn = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewConn = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnConfirm = new SyvaTia.Business.InoSimpleButton();
            this.btnCancel = new SyvaTia.Business.InoSimpleButton();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl1)).BeginInit();
            this.inoGroupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrConn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConn)).BeginInit();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.inoGroupControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnConfirm, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnCancel, 1, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(499, 454);
            this.inoTableLayoutPanel1.TabIndex = 0;
            // 
            // inoGroupControl1
            // 
            this.inoGroupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.inoGroupControl1.AppearanceCaption.Options.UseFont = true;
            this.inoGroupControl1.AutoSize = true;
            this.inoGroupControl1.Controls.Add(this.gridCtrConn);
            this.inoGroupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoGroupControl1.Location = new System.Drawing.Point(5, 5);
            this.inoGroupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoGroupControl1.MinimumSize = new System.Drawing.Size(400, 200);
            this.inoGroupControl1.Name = "inoGroupControl1";
            this.inoGroupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel1.SetRowSpan(this.inoGroupControl1, 4);
            this.inoGroupControl1.Size = new System.Drawing.Size(400, 444);
            this.inoGroupControl1.TabIndex = 0;
            this.inoGroupControl1.Text = SyvaTia.Business.UITools.GTR("选择一个连接");
            // 
            // gridCtrConn
            // 
            this.gridCtrConn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCtrConn.Location = new System.Drawing.Point(7, 28);
            this.gridCtrConn.MainView = this.gridViewConn;
            this.gridCtrConn.Margin = new System.Windows.Forms.Padding(5);
            this.gridCtrConn.Name = "gridCtrConn";
            this.gridCtrConn.Size = new System.Drawing.Size(386, 409);
            this.gridCtrConn.TabIndex = 0;
            this.gridCtrConn.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewConn});
            // 
            // gridViewConn
            // 
            this.gridViewConn.GridControl = this.gridCtrConn;
            this.gridViewConn.Name = "gridViewConn";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnConfirm.AutoSize = true;
            this.btnConfirm.Location = new System.Drawing.Point(415, 5);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(5);
            this.btnConfirm.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnConfirm.Size = new System.Drawing.Size(80, 25);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = SyvaTia.Business.UITools.GTR("确定");
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(415, 40);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5);
            this.btnCancel.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = SyvaTia.Business.UITools.GTR("取消");
            // 
            // EIPAddConnPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 464);
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.IconOptions.Image = global::DralaRa.EthernetIP.Properties.Resources.Logo;
            this.Name = "EIPAddConnPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl1)).EndInit();
            this.inoGroupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrConn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel1;
        private SyvaTia.Business.InoGroupControl inoGroupControl1;
        private Braneza.DralaRaLab.UI.View.RenroRix gridCtrConn;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewConn;
        private SyvaTia.Business.InoSimpleButton btnConfirm;
        private SyvaTia.Business.InoSimpleButton btnCancel;
    }
}
