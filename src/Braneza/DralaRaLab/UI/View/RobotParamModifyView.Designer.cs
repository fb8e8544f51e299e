using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotParamModifyView
    {
        private System.ComponentModel.IContainer components = null;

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
            this.textValue = new InoTextEdit();
            this.labelControl8 = new InoLabelControl();
            this.labelControl5 = new InoLabelControl();
            this.comboBoxUpdate = new InoComboBoxEdit();
            this.labelControl6 = new InoLabelControl();
            this.combDataType = new InoComboBoxEdit();
            this.labelControl3 = new InoLabelControl();
            this.textNameNew = new InoTextEdit();
            this.labelNewName = new InoLabelControl();
            this.textDefineNew = new InoTextEdit();
            this.labelControl7 = new InoLabelControl();
            this.gridControlRobotName = new RenroRix();
            this.gridViewRobotName = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new InoLabelControl();
            this.btnConfirm = new InoSimpleButton();
            this.labelParamName = new InoLabelControl();
            this.labelName = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelControl2 = new InoLabelControl();
            this.textMinValue = new InoTextEdit();
            this.labelControl4 = new InoLabelControl();
            this.textMaxValue = new InoTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNameNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDefineNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRobotName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRobotName)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textMinValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMaxValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textValue
            // 
            this.textValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textValue.Location = new System.Drawing.Point(614, 200);
            this.textValue.Margin = new System.Windows.Forms.Padding(5);
            this.textValue.MinimumSize = new System.Drawing.Size(70, 20);
            this.textValue.Name = "textValue";
            this.textValue.Size = new System.Drawing.Size(165, 20);
            this.textValue.TabIndex = 42;
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl8.Location = new System.Drawing.Point(532, 203);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(36, 14);
            this.labelControl8.TabIndex = 41;
            this.labelControl8.Text = UITools.GTR("数值：");
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl5, 2);
            this.labelControl5.Location = new System.Drawing.Point(532, 176);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(156, 14);
            this.labelControl5.TabIndex = 40;
            this.labelControl5.Text = UITools.GTR("注：以下仅支持改为相同的值");
            // 
            // comboBoxUpdate
            // 
            this.comboBoxUpdate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxUpdate.Location = new System.Drawing.Point(614, 146);
            this.comboBoxUpdate.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxUpdate.Name = "comboBoxUpdate";
            this.comboBoxUpdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxUpdate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxUpdate.Size = new System.Drawing.Size(165, 20);
            this.comboBoxUpdate.TabIndex = 39;
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(532, 149);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(72, 14);
            this.labelControl6.TabIndex = 38;
            this.labelControl6.Text = UITools.GTR("随版本升级：");
            // 
            // combDataType
            // 
            this.combDataType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.combDataType.Location = new System.Drawing.Point(614, 116);
            this.combDataType.Margin = new System.Windows.Forms.Padding(5);
            this.combDataType.Name = "combDataType";
            this.combDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combDataType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combDataType.Size = new System.Drawing.Size(165, 20);
            this.combDataType.TabIndex = 25;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(532, 119);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 14);
            this.labelControl3.TabIndex = 11;
            this.labelControl3.Text = UITools.GTR("数据类型：");
            // 
            // textNameNew
            // 
            this.textNameNew.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textNameNew.Location = new System.Drawing.Point(614, 86);
            this.textNameNew.Margin = new System.Windows.Forms.Padding(5);
            this.textNameNew.MinimumSize = new System.Drawing.Size(70, 20);
            this.textNameNew.Name = "textNameNew";
            this.textNameNew.Size = new System.Drawing.Size(165, 20);
            this.textNameNew.TabIndex = 3;
            // 
            // labelNewName
            // 
            this.labelNewName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNewName.Location = new System.Drawing.Point(532, 89);
            this.labelNewName.Margin = new System.Windows.Forms.Padding(5);
            this.labelNewName.Name = "labelNewName";
            this.labelNewName.Size = new System.Drawing.Size(60, 14);
            this.labelNewName.TabIndex = 2;
            this.labelNewName.Text = UITools.GTR("参数名称：");
            // 
            // textDefineNew
            // 
            this.textDefineNew.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textDefineNew.Location = new System.Drawing.Point(614, 56);
            this.textDefineNew.Margin = new System.Windows.Forms.Padding(5);
            this.textDefineNew.MinimumSize = new System.Drawing.Size(70, 20);
            this.textDefineNew.Name = "textDefineNew";
            this.textDefineNew.Size = new System.Drawing.Size(165, 20);
            this.textDefineNew.TabIndex = 37;
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl7.Location = new System.Drawing.Point(532, 59);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(60, 14);
            this.labelControl7.TabIndex = 36;
            this.labelControl7.Text = UITools.GTR("参数定义：");
            // 
            // gridControlRobotName
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControlRobotName, 2);
            this.gridControlRobotName.Location = new System.Drawing.Point(5, 56);
            this.gridControlRobotName.MainView = this.gridViewRobotName;
            this.gridControlRobotName.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlRobotName.MaximumSize = new System.Drawing.Size(1000, 500);
            this.gridControlRobotName.Name = "gridControlRobotName";
            this.gridControlRobotName.OffsetRowHeightBeacuseOfUIDelegate = 0;
            this.inoTableLayoutPanel1.SetRowSpan(this.gridControlRobotName, 9);
            this.gridControlRobotName.Size = new System.Drawing.Size(467, 244);
            this.gridControlRobotName.TabIndex = 7;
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
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Location = new System.Drawing.Point(5, 32);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(132, 14);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = UITools.GTR("选择要修改此参数的机型");
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnConfirm.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.btnConfirm, 2);
            this.btnConfirm.Location = new System.Drawing.Point(5, 310);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(5);
            this.btnConfirm.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnConfirm.Size = new System.Drawing.Size(80, 25);
            this.btnConfirm.TabIndex = 10;
            this.btnConfirm.Text = UITools.GTR("确认");
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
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
            this.labelParamName.TabIndex = 5;
            this.labelParamName.Text = UITools.GTR("参数名称路径");
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelName.Location = new System.Drawing.Point(5, 6);
            this.labelName.Margin = new System.Windows.Forms.Padding(5);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(60, 14);
            this.labelName.TabIndex = 4;
            this.labelName.Text = UITools.GTR("参数名称：");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 6;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelName, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelParamName, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnConfirm, 0, 11);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlRobotName, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl7, 3, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.textDefineNew, 4, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelNewName, 3, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.textNameNew, 4, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 3, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.combDataType, 4, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl6, 3, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBoxUpdate, 4, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl5, 3, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl8, 3, 7);
            this.inoTableLayoutPanel1.Controls.Add(this.textValue, 4, 7);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 3, 8);
            this.inoTableLayoutPanel1.Controls.Add(this.textMinValue, 4, 8);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 3, 9);
            this.inoTableLayoutPanel1.Controls.Add(this.textMaxValue, 4, 9);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 13;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(784, 340);
            this.inoTableLayoutPanel1.TabIndex = 26;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(532, 233);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 43;
            this.labelControl2.Text = UITools.GTR("最小值：");
            // 
            // textMinValue
            // 
            this.textMinValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textMinValue.Location = new System.Drawing.Point(614, 230);
            this.textMinValue.Margin = new System.Windows.Forms.Padding(5);
            this.textMinValue.MinimumSize = new System.Drawing.Size(70, 20);
            this.textMinValue.Name = "textMinValue";
            this.textMinValue.Size = new System.Drawing.Size(165, 20);
            this.textMinValue.TabIndex = 44;
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(532, 263);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 45;
            this.labelControl4.Text = UITools.GTR("最大值：");
            // 
            // textMaxValue
            // 
            this.textMaxValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textMaxValue.Location = new System.Drawing.Point(614, 260);
            this.textMaxValue.Margin = new System.Windows.Forms.Padding(5);
            this.textMaxValue.MinimumSize = new System.Drawing.Size(70, 20);
            this.textMaxValue.Name = "textMaxValue";
            this.textMaxValue.Size = new System.Drawing.Size(165, 20);
            this.textMaxValue.TabIndex = 46;
            // 
            // RobotParamModifyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "RobotParamModifyView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(794, 350);
            ((System.ComponentModel.ISupportInitialize)(this.textValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNameNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDefineNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRobotName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRobotName)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textMinValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMaxValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private InoTextEdit textValue;
        private InoLabelControl labelControl8;
        private InoLabelControl labelControl5;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTextEdit textMinValue;
        private InoLabelControl labelName;
        private InoLabelControl labelParamName;
        private InoSimpleButton btnConfirm;
        private InoLabelControl labelControl1;
        private RenroRix gridControlRobotName;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRobotName;
        private InoLabelControl labelControl7;
        private InoTextEdit textDefineNew;
        private InoLabelControl labelNewName;
        private InoTextEdit textNameNew;
        private InoLabelControl labelControl3;
        private InoComboBoxEdit combDataType;
        private InoLabelControl labelControl6;
        private InoComboBoxEdit comboBoxUpdate;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl4;
        private InoTextEdit textMaxValue;
    }
}
