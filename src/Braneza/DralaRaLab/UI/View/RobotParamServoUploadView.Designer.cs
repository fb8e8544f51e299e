using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotParamServoUploadView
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
            this.btnSave = new InoSimpleButton();
            this.groupBoxValue = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.gridControlValue = new RenroRix();
            this.gridViewValue = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelParam = new InoLabelControl();
            this.comboBoxValue = new InoComboBoxEdit();
            this.btnRefresh = new InoSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxValue)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new System.Drawing.Point(173, 5);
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
            this.groupBoxValue.Size = new System.Drawing.Size(362, 255);
            this.groupBoxValue.TabIndex = 2;
            this.groupBoxValue.Text = UITools.GTR("值");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlValue, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelParam, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBoxValue, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnSave, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnRefresh, 3, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(348, 220);
            this.inoTableLayoutPanel1.TabIndex = 6;
            // 
            // gridControlValue
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControlValue, 5);
            this.gridControlValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlValue.Location = new System.Drawing.Point(5, 40);
            this.gridControlValue.MainView = this.gridViewValue;
            this.gridControlValue.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlValue.Name = "gridControlValue";
            this.gridControlValue.OffsetRowHeightBeacuseOfUIDelegate = 0;
            this.inoTableLayoutPanel1.SetRowSpan(this.gridControlValue, 2);
            this.gridControlValue.Size = new System.Drawing.Size(338, 175);
            this.gridControlValue.TabIndex = 0;
            this.gridControlValue.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewValue,
            this.gridView1});
            // 
            // gridViewValue
            // 
            this.gridViewValue.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridViewValue.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridViewValue.Appearance.Row.Options.UseTextOptions = true;
            this.gridViewValue.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridViewValue.GridControl = this.gridControlValue;
            this.gridViewValue.Name = "gridViewValue";
            this.gridViewValue.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewValue_ValidatingEditor);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControlValue;
            this.gridView1.Name = "gridView1";
            // 
            // labelParam
            // 
            this.labelParam.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelParam.Location = new System.Drawing.Point(5, 10);
            this.labelParam.Margin = new System.Windows.Forms.Padding(5);
            this.labelParam.Name = "labelParam";
            this.labelParam.Size = new System.Drawing.Size(48, 14);
            this.labelParam.TabIndex = 1;
            this.labelParam.Text = UITools.GTR("轴编号：");
            // 
            // comboBoxValue
            // 
            this.comboBoxValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxValue.Location = new System.Drawing.Point(63, 7);
            this.comboBoxValue.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxValue.Name = "comboBoxValue";
            this.comboBoxValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxValue.Size = new System.Drawing.Size(100, 20);
            this.comboBoxValue.TabIndex = 2;
            this.comboBoxValue.SelectedIndexChanged += new System.EventHandler(this.comboBoxValue_SelectedIndexChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRefresh.AutoSize = true;
            this.btnRefresh.Location = new System.Drawing.Point(263, 5);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(5);
            this.btnRefresh.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnRefresh.Size = new System.Drawing.Size(80, 25);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = UITools.GTR("刷新");
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // RobotParamServoUploadView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupBoxValue);
            this.Name = "RobotParamServoUploadView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(372, 265);
            this.Load += new System.EventHandler(this.RobotParamServoUploadView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxValue)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxValue.Properties)).EndInit();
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
        private InoSimpleButton btnRefresh;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
