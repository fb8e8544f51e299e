namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotMaintenanceBaseView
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

        private void InitializeComponent()
        {
            this.gridMaintenance = new DevExpress.XtraGrid.GridControl();
            this.gridViewMaintenance = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMaint = new DevExpress.XtraEditors.SimpleButton();
            this.btnThreshold = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnRestore = new DevExpress.XtraEditors.SimpleButton();
            this.btnBackup = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridMaintenance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMaintenance)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMaintenance
            // 
            this.gridMaintenance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMaintenance.Location = new System.Drawing.Point(3, 3);
            this.gridMaintenance.MainView = this.gridViewMaintenance;
            this.gridMaintenance.Name = "gridMaintenance";
            this.gridMaintenance.Size = new System.Drawing.Size(1018, 464);
            this.gridMaintenance.TabIndex = 0;
            this.gridMaintenance.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMaintenance});
            // 
            // gridViewMaintenance
            // 
            this.gridViewMaintenance.GridControl = this.gridMaintenance;
            this.gridViewMaintenance.Name = "gridViewMaintenance";
            this.gridViewMaintenance.DoubleClick += new System.EventHandler(this.gridViewMaintenance_DoubleClick);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btnMaint);
            this.flowLayoutPanel1.Controls.Add(this.btnThreshold);
            this.flowLayoutPanel1.Controls.Add(this.btnClear);
            this.flowLayoutPanel1.Controls.Add(this.btnRestore);
            this.flowLayoutPanel1.Controls.Add(this.btnBackup);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 473);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1018, 34);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // btnMaint
            // 
            this.btnMaint.AutoSize = true;
            this.btnMaint.Location = new System.Drawing.Point(940, 3);
            this.btnMaint.Name = "btnMaint";
            this.btnMaint.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnMaint.Size = new System.Drawing.Size(75, 28);
            this.btnMaint.TabIndex = 0;
            this.btnMaint.Text = UITools.GTR("维护设置");
            this.btnMaint.Click += new System.EventHandler(this.btnMaint_Click);
            // 
            // btnThreshold
            // 
            this.btnThreshold.AutoSize = true;
            this.btnThreshold.Location = new System.Drawing.Point(852, 3);
            this.btnThreshold.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.btnThreshold.Name = "btnThreshold";
            this.btnThreshold.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnThreshold.Size = new System.Drawing.Size(75, 28);
            this.btnThreshold.TabIndex = 1;
            this.btnThreshold.Text = UITools.GTR("修改阈值");
            this.btnThreshold.Click += new System.EventHandler(this.btnThreshold_Click);
            // 
            // btnClear
            // 
            this.btnClear.AutoSize = true;
            this.btnClear.Location = new System.Drawing.Point(740, 3);
            this.btnClear.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnClear.Size = new System.Drawing.Size(99, 28);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = UITools.GTR("清空维保数据");
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.AutoSize = true;
            this.btnRestore.Location = new System.Drawing.Point(652, 3);
            this.btnRestore.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnRestore.Size = new System.Drawing.Size(75, 28);
            this.btnRestore.TabIndex = 4;
            this.btnRestore.Text = UITools.GTR("维保加载");
            // 
            // btnBackup
            // 
            this.btnBackup.AutoSize = true;
            this.btnBackup.Location = new System.Drawing.Point(564, 3);
            this.btnBackup.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnBackup.Size = new System.Drawing.Size(75, 28);
            this.btnBackup.TabIndex = 5;
            this.btnBackup.Text = UITools.GTR("维保备份");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gridMaintenance, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 470F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1024, 542);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // RobotMaintenanceBaseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RobotMaintenanceBaseView";
            this.Size = new System.Drawing.Size(1024, 542);
            this.Load += new System.EventHandler(this.RobotMaintenanceBaseView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridMaintenance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMaintenance)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridMaintenance;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMaintenance;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnMaint;
        private DevExpress.XtraEditors.SimpleButton btnThreshold;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnRestore;
        private DevExpress.XtraEditors.SimpleButton btnBackup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
