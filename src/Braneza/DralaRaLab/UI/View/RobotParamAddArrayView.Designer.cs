using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotParamAddArrayView
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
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
            this.groupBoxValue = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.gridControlValue = new RenroRix();
            this.gridViewValue = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAddRow = new InoSimpleButton();
            this.btnDeleteRow = new InoSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxValue)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewValue)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.AutoSize = true;
            this.groupBoxValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxValue.Controls.Add(this.inoTableLayoutPanel1);
            this.groupBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxValue.Location = new System.Drawing.Point(5, 5);
            this.groupBoxValue.Margin = new System.Windows.Forms.Padding(5);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxValue.Size = new System.Drawing.Size(545, 434);
            this.groupBoxValue.TabIndex = 1;
            this.groupBoxValue.Text = UITools.GTR("值");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlValue, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnAddRow, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnDeleteRow, 1, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(531, 399);
            this.inoTableLayoutPanel1.TabIndex = 2;
            // 
            // gridControlValue
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControlValue, 3);
            this.gridControlValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlValue.Location = new System.Drawing.Point(5, 40);
            this.gridControlValue.MainView = this.gridViewValue;
            this.gridControlValue.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlValue.Name = "gridControlValue";
            this.gridControlValue.OffsetRowHeightBeacuseOfUIDelegate = 0;
            this.inoTableLayoutPanel1.SetRowSpan(this.gridControlValue, 2);
            this.gridControlValue.Size = new System.Drawing.Size(521, 354);
            this.gridControlValue.TabIndex = 0;
            this.gridControlValue.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewValue});
            // 
            // gridViewValue
            // 
            this.gridViewValue.DetailHeight = 408;
            this.gridViewValue.GridControl = this.gridControlValue;
            this.gridViewValue.Name = "gridViewValue";
            this.gridViewValue.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridViewValue_CustomRowCellEditForEditing);
            this.gridViewValue.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewValue_ValidatingEditor);
            // 
            // btnAddRow
            // 
            this.btnAddRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAddRow.AutoSize = true;
            this.btnAddRow.Location = new System.Drawing.Point(5, 5);
            this.btnAddRow.Margin = new System.Windows.Forms.Padding(5);
            this.btnAddRow.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnAddRow.Size = new System.Drawing.Size(80, 25);
            this.btnAddRow.TabIndex = 0;
            this.btnAddRow.Text = UITools.GTR("新增行");
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDeleteRow.AutoSize = true;
            this.btnDeleteRow.Location = new System.Drawing.Point(95, 5);
            this.btnDeleteRow.Margin = new System.Windows.Forms.Padding(5);
            this.btnDeleteRow.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnDeleteRow.Size = new System.Drawing.Size(80, 25);
            this.btnDeleteRow.TabIndex = 1;
            this.btnDeleteRow.Text = UITools.GTR("删除行");
            this.btnDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
            // 
            // RobotParamAddArrayView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxValue);
            this.Name = "RobotParamAddArrayView";
            this.Padding = new System.Windows.Forms.Padding(5);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxValue)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private InoGroupControl groupBoxValue;
        private InoSimpleButton btnAddRow;
        private RenroRix gridControlValue;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewValue;
        private InoSimpleButton btnDeleteRow;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
