using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class ServoParamConfigSubView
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
            this.groupBoxValue = new System.Windows.Forms.GroupBox();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.gridControlValue = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewValue = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelParam = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxValue = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBoxValue.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.AutoSize = true;
            this.groupBoxValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxValue.Controls.Add(this.inoTableLayoutPanel1);
            this.groupBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxValue.Location = new System.Drawing.Point(0, 0);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxValue.Size = new System.Drawing.Size(559, 382);
            this.groupBoxValue.TabIndex = 3;
            this.groupBoxValue.TabStop = false;
            this.groupBoxValue.Text = UITools.GTR("值");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelParam, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlValue, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBoxValue, 1, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 20);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(549, 357);
            this.inoTableLayoutPanel1.TabIndex = 3;
            // 
            // gridControlValue
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControlValue, 2);
            this.gridControlValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlValue.Location = new System.Drawing.Point(3, 29);
            this.gridControlValue.MainView = this.gridViewValue;
            this.gridControlValue.Name = "gridControlValue";
            this.gridControlValue.Size = new System.Drawing.Size(543, 325);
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
            // labelParam
            // 
            this.labelParam.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelParam.Location = new System.Drawing.Point(3, 6);
            this.labelParam.Name = "labelParam";
            this.labelParam.Size = new System.Drawing.Size(48, 14);
            this.labelParam.TabIndex = 1;
            this.labelParam.Text = UITools.GTR("轴编号：");
            // 
            // comboBoxValue
            // 
            this.comboBoxValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxValue.Location = new System.Drawing.Point(57, 3);
            this.comboBoxValue.Name = "comboBoxValue";
            this.comboBoxValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxValue.Size = new System.Drawing.Size(97, 20);
            this.comboBoxValue.TabIndex = 2;
            this.comboBoxValue.SelectedIndexChanged += new System.EventHandler(this.comboBoxValue_SelectedIndexChanged);
            // 
            // ServoParamConfigSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupBoxValue);
            this.DoubleBuffered = true;
            this.Name = "ServoParamConfigSubView";
            this.Size = new System.Drawing.Size(559, 382);
            this.Load += new System.EventHandler(this.ServoParamConfigSubView_Load);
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

        private System.Windows.Forms.GroupBox groupBoxValue;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxValue;
        private DevExpress.XtraEditors.LabelControl labelParam;
        private RenroRix gridControlValue;
        private System.Collections.Generic.Dictionary<int, System.Data.DataTable> _servoData = new System.Collections.Generic.Dictionary<int, System.Data.DataTable>();
        private GridView gridViewValue;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private System.Collections.Generic.Dictionary<int, DTO.Core.ServoUIParam> _servoDataWithSave = new System.Collections.Generic.Dictionary<int, DTO.Core.ServoUIParam>();
        private bool _isSyncing = false;
        private GridView gridView1;
    }
}
