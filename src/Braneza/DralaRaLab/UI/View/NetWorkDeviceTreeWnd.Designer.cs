using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class NetWorkDeviceTreeWnd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.nwDevTreeView = new System.Windows.Forms.TreeView();
            this.labelTitle = new InoLabelControl();
            this.tableLayoutPanel1 = new InoTableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nwDevTreeView
            // 
            this.nwDevTreeView.BackColor = System.Drawing.Color.White;
            this.nwDevTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nwDevTreeView.Location = new System.Drawing.Point(3, 38);
            this.nwDevTreeView.Name = "NwDevTreeView";
            this.nwDevTreeView.Size = new System.Drawing.Size(234, 568);
            this.nwDevTreeView.TabIndex = 2;
            this.nwDevTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.NwDevTreeView_NodeMouseDoubleClick);
            this.nwDevTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NwDevTreeView_MouseDown);
            this.nwDevTreeView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NwDevTreeView_MouseMove);
            this.nwDevTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NwDevTreeView_MouseUp);
            // 
            // labelTitle
            // 
            this.labelTitle.Appearance.BackColor = System.Drawing.Color.FromArgb(191, 205, 219);
            this.labelTitle.Appearance.Options.UseBackColor = true;
            this.labelTitle.Appearance.Options.UseTextOptions = true;
            this.labelTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Location = new System.Drawing.Point(5, 5);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(5);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.labelTitle.Size = new System.Drawing.Size(78, 14);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = UITools.GTR("网络设备列表");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.nwDevTreeView, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(240, 605);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // NetWorkDeviceTreeWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "NetWorkDeviceTreeWnd";
            this.Size = new System.Drawing.Size(240, 605);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView nwDevTreeView;
        private InoLabelControl labelTitle;
        private InoTableLayoutPanel tableLayoutPanel1;
    }
}
