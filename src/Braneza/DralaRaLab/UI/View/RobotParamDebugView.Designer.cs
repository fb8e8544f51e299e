using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotParamDebugView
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
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.btnDownload = new SyvaTia.Business.InoSimpleButton();
            this.panelMain = new DevExpress.XtraEditors.PanelControl();
            this.btnExport = new SyvaTia.Business.InoSimpleButton();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.btnDownload, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.panelMain, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnExport, 1, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(880, 641);
            this.inoTableLayoutPanel1.TabIndex = 2;
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDownload.AutoSize = true;
            this.btnDownload.Location = new System.Drawing.Point(5, 611);
            this.btnDownload.Margin = new System.Windows.Forms.Padding(5);
            this.btnDownload.MinimumSize = new System.Drawing.Size(86, 25);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnDownload.Size = new System.Drawing.Size(97, 25);
            this.btnDownload.TabIndex = 0;
            this.btnDownload.Text = UITools.GTR("同步到控制器");
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // panelMain
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.panelMain, 3);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(3, 3);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(874, 600);
            this.panelMain.TabIndex = 0;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnExport.AutoSize = true;
            this.btnExport.Location = new System.Drawing.Point(112, 611);
            this.btnExport.Margin = new System.Windows.Forms.Padding(5);
            this.btnExport.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnExport.Name = "btnExport";
            this.btnExport.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnExport.Size = new System.Drawing.Size(80, 25);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = UITools.GTR("导出参数");
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // RobotParamDebugView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "RobotParamDebugView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(890, 651);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.PanelControl panelMain;
        private InoSimpleButton btnDownload;
        private InoSimpleButton btnExport;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
