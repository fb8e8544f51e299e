using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotParamCopyBatchView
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
            this.labelControl1 = new InoLabelControl();
            this.gridControlRobotName = new RenroRix();
            this.gridViewRobotName = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnConfirm = new InoSimpleButton();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRobotName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRobotName)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(132, 14);
            this.labelControl1.TabIndex = 26;
            this.labelControl1.Text = UITools.GTR("选择要复制此参数的机型");
            // 
            // gridControlRobotName
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControlRobotName, 2);
            this.gridControlRobotName.Location = new System.Drawing.Point(5, 29);
            this.gridControlRobotName.MainView = this.gridViewRobotName;
            this.gridControlRobotName.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlRobotName.MaximumSize = new System.Drawing.Size(1000, 500);
            this.gridControlRobotName.Name = "gridControlRobotName";
            this.inoTableLayoutPanel1.SetRowSpan(this.gridControlRobotName, 2);
            this.gridControlRobotName.Size = new System.Drawing.Size(373, 184);
            this.gridControlRobotName.TabIndex = 25;
            this.gridControlRobotName.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRobotName});
            // 
            // gridViewRobotName
            // 
            this.gridViewRobotName.DetailHeight = 408;
            this.gridViewRobotName.GridControl = this.gridControlRobotName;
            this.gridViewRobotName.Name = "gridViewRobotName";
            this.gridViewRobotName.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewRobotName_CustomDrawCell);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnConfirm.AutoSize = true;
            this.btnConfirm.Location = new System.Drawing.Point(388, 188);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(5);
            this.btnConfirm.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(80, 25);
            this.btnConfirm.TabIndex = 24;
            this.btnConfirm.Text = UITools.GTR("确定");
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnConfirm, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlRobotName, 0, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(473, 218);
            this.inoTableLayoutPanel1.TabIndex = 9;
            // 
            // RobotParamCopyBatchView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "RobotParamCopyBatchView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(493, 238);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRobotName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRobotName)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private InoSimpleButton btnConfirm;
        private InoLabelControl labelControl1;
        private RenroRix gridControlRobotName;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRobotName;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
