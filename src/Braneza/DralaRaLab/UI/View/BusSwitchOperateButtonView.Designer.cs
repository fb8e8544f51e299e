using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class BusSwitchOperateButtonView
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
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.ExportFileBtn = new DevExpress.XtraEditors.SimpleButton();
            this.ImportFileBtn = new DevExpress.XtraEditors.SimpleButton();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.ExportFileBtn, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.ImportFileBtn, 1, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(162, 29);
            this.inoTableLayoutPanel1.TabIndex = 2;
            // 
            // ExportFileBtn
            // 
            this.ExportFileBtn.AccessibleName = "busSwitchExportBtn";
            this.ExportFileBtn.Location = new System.Drawing.Point(3, 3);
            this.ExportFileBtn.Name = "ExportFileBtn";
            this.ExportFileBtn.Size = new System.Drawing.Size(75, 23);
            this.ExportFileBtn.TabIndex = 0;
            this.ExportFileBtn.Text = UITools.GTR("导出文件");
            this.ExportFileBtn.Click += new System.EventHandler(this.ExportFileBtn_Click);
            // 
            // ImportFileBtn
            // 
            this.ImportFileBtn.AccessibleName = "busSwitchImportBtn";
            this.ImportFileBtn.Location = new System.Drawing.Point(84, 3);
            this.ImportFileBtn.Name = "ImportFileBtn";
            this.ImportFileBtn.Size = new System.Drawing.Size(75, 23);
            this.ImportFileBtn.TabIndex = 1;
            this.ImportFileBtn.Text = UITools.GTR("导入文件");
            this.ImportFileBtn.Click += new System.EventHandler(this.ImportFileBtn_Click);
            // 
            // BusSwitchOperateButtonView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "BusSwitchOperateButtonView";
            this.Size = new System.Drawing.Size(162, 29);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton ExportFileBtn;
        private DevExpress.XtraEditors.SimpleButton ImportFileBtn;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
