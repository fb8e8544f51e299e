using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotParamDeleteView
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
            this.labelName = new InoLabelControl();
            this.labelParamName = new InoLabelControl();
            this.gridControlRobotName = new RenroRix();
            this.gridViewRobotName = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnDelete = new InoSimpleButton();
            this.labelControl1 = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRobotName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRobotName)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelName.Location = new System.Drawing.Point(5, 6);
            this.labelName.Margin = new System.Windows.Forms.Padding(5);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(60, 14);
            this.labelName.TabIndex = 2;
            this.labelName.Text = UITools.GTR("参数名称：");
            // 
            // labelParamName
            // 
            this.labelParamName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelParamName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelParamName.Appearance.Options.UseFont = true;
            this.labelParamName.Location = new System.Drawing.Point(75, 5);
            this.labelParamName.Margin = new System.Windows.Forms.Padding(5);
            this.labelParamName.Name = "labelParamName";
            this.labelParamName.Size = new System.Drawing.Size(90, 17);
            this.labelParamName.TabIndex = 3;
            this.labelParamName.Text = UITools.GTR("参数名称路径");
            // 
            // gridControlRobotName
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControlRobotName, 2);
            this.gridControlRobotName.Location = new System.Drawing.Point(5, 56);
            this.gridControlRobotName.MainView = this.gridViewRobotName;
            this.gridControlRobotName.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlRobotName.MaximumSize = new System.Drawing.Size(1000, 500);
            this.gridControlRobotName.Name = "gridControlRobotName";
            this.gridControlRobotName.Size = new System.Drawing.Size(232, 184);
            this.gridControlRobotName.TabIndex = 4;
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
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDelete.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.btnDelete, 2);
            this.btnDelete.Location = new System.Drawing.Point(5, 250);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(5);
            this.btnDelete.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 25);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = UITools.GTR("删除");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Location = new System.Drawing.Point(5, 32);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(132, 14);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = UITools.GTR("选择要删除此参数的机型");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelName, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnDelete, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlRobotName, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelParamName, 1, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(242, 280);
            this.inoTableLayoutPanel1.TabIndex = 7;
            // 
            // RobotParamDeleteView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "RobotParamDeleteView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(262, 300);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRobotName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRobotName)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Threading.SynchronizationContext SyncContext { get; private set; }
        Braneza.DralaRaLab.DTO.Core.RobotParamNodeType _paramNodeType = Braneza.DralaRaLab.DTO.Core.RobotParamNodeType.LeafNode;
        private readonly string NumName = UITools.GTR("序号");
        private readonly string TitleName = UITools.GTR("机型名称");
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRobotName;
        private InoLabelControl labelName;
        private InoLabelControl labelParamName;
        private RenroRix gridControlRobotName;
        private InoSimpleButton btnDelete;
        private InoLabelControl labelControl1;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
