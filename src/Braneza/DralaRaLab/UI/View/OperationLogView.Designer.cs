namespace Braneza.DralaRaLab.UI.View
{
    partial class OperationLogView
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
            this.operationGridControl = new DevExpress.XtraGrid.GridControl();
            this.operationGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.operationGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operationGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // operationGridControl
            // 
            this.operationGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.operationGridControl.Location = new System.Drawing.Point(0, 0);
            this.operationGridControl.MainView = this.operationGridView;
            this.operationGridControl.Name = "operationGridControl";
            this.operationGridControl.Size = new System.Drawing.Size(485, 321);
            this.operationGridControl.TabIndex = 0;
            this.operationGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.operationGridView});
            // 
            // operationGridView
            // 
            this.operationGridView.GridControl = this.operationGridControl;
            this.operationGridView.Name = "operationGridView";
            this.operationGridView.OptionsFind.AllowFindPanel = false;
            // 
            // OperationLogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.operationGridControl);
            this.Name = "OperationLogView";
            this.Size = new System.Drawing.Size(485, 321);
            ((System.ComponentModel.ISupportInitialize)(this.operationGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operationGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl operationGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView operationGridView;
    }
}
