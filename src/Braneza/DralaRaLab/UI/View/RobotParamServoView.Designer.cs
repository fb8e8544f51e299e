using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotParamServoView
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
            this.btnSave = new InoSimpleButton();
            this.groupBoxValue = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.comboBoxValue = new InoComboBoxEdit();
            this.labelParam = new InoLabelControl();
            this.gridControlValue = new RenroRix();
            this.gridViewValue = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAdd = new InoSimpleButton();
            this.btnEdit = new InoSimpleButton();
            this.btnDelete = new InoSimpleButton();
            this.btnEditIndex = new InoSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxValue)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new System.Drawing.Point(295, 35);
            this.btnSave.Margin = new System.Windows.Forms.Padding(5);
            this.btnSave.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 25);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = UITools.GTR("保存");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
            this.groupBoxValue.Size = new System.Drawing.Size(484, 379);
            this.groupBoxValue.TabIndex = 2;
            this.groupBoxValue.Text = UITools.GTR("值");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 6;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.comboBoxValue, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelParam, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlValue, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.btnAdd, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnEdit, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnDelete, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnSave, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnEditIndex, 4, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(470, 344);
            this.inoTableLayoutPanel1.TabIndex = 7;
            // 
            // comboBoxValue
            // 
            this.comboBoxValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxValue.Location = new System.Drawing.Point(95, 5);
            this.comboBoxValue.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxValue.Name = "comboBoxValue";
            this.comboBoxValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxValue.Size = new System.Drawing.Size(100, 20);
            this.comboBoxValue.TabIndex = 2;
            this.comboBoxValue.SelectedIndexChanged += new System.EventHandler(this.comboBoxValue_SelectedIndexChanged);
            // 
            // labelParam
            // 
            this.labelParam.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelParam.Location = new System.Drawing.Point(5, 8);
            this.labelParam.Margin = new System.Windows.Forms.Padding(5);
            this.labelParam.Name = "labelParam";
            this.labelParam.Size = new System.Drawing.Size(48, 14);
            this.labelParam.TabIndex = 1;
            this.labelParam.Text = UITools.GTR("轴编号：");
            // 
            // gridControlValue
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControlValue, 6);
            this.gridControlValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlValue.Location = new System.Drawing.Point(5, 70);
            this.gridControlValue.MainView = this.gridViewValue;
            this.gridControlValue.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlValue.MaximumSize = new System.Drawing.Size(800, 400);
            this.gridControlValue.Name = "gridControlValue";
            this.gridControlValue.OffsetRowHeightBeacuseOfUIDelegate = 0;
            this.inoTableLayoutPanel1.SetRowSpan(this.gridControlValue, 2);
            this.gridControlValue.Size = new System.Drawing.Size(460, 269);
            this.gridControlValue.TabIndex = 0;
            this.gridControlValue.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewValue,
            this.gridView1});
            // 
            // gridViewValue
            // 
            this.gridViewValue.GridControl = this.gridControlValue;
            this.gridViewValue.Name = "gridViewValue";
            this.gridViewValue.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewValue_ValidatingEditor);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControlValue;
            this.gridView1.Name = "gridView1";
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAdd.AutoSize = true;
            this.btnAdd.Location = new System.Drawing.Point(5, 35);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(5);
            this.btnAdd.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnAdd.Size = new System.Drawing.Size(80, 25);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = UITools.GTR("新增");
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnEdit.AutoSize = true;
            this.btnEdit.Location = new System.Drawing.Point(95, 35);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(5);
            this.btnEdit.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnEdit.Size = new System.Drawing.Size(80, 25);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = UITools.GTR("编辑");
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDelete.AutoSize = true;
            this.btnDelete.Location = new System.Drawing.Point(205, 35);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(5);
            this.btnDelete.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnDelete.Size = new System.Drawing.Size(80, 25);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = UITools.GTR("删除");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEditIndex
            // 
            this.btnEditIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnEditIndex.AutoSize = true;
            this.btnEditIndex.Location = new System.Drawing.Point(385, 35);
            this.btnEditIndex.Margin = new System.Windows.Forms.Padding(5);
            this.btnEditIndex.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnEditIndex.Name = "btnEditIndex";
            this.btnEditIndex.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnEditIndex.Size = new System.Drawing.Size(80, 25);
            this.btnEditIndex.TabIndex = 6;
            this.btnEditIndex.Text = UITools.GTR("修改索引");
            this.btnEditIndex.Click += new System.EventHandler(this.btnEditIndex_Click);
            // 
            // RobotParamServoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupBoxValue);
            this.DoubleBuffered = true;
            this.Name = "RobotParamServoView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(494, 389);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxValue)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private InoSimpleButton btnSave;
        private InoGroupControl groupBoxValue;
        private InoComboBoxEdit comboBoxValue;
        private InoLabelControl labelParam;
        private RenroRix gridControlValue;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewValue;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private InoSimpleButton btnDelete;
        private InoSimpleButton btnAdd;
        private InoSimpleButton btnEdit;
        private InoSimpleButton btnEditIndex;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
