using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotParamAddBatchView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelRobotNameList = new InoPanelControl();
            this.groupBoxBase = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelControl1 = new InoLabelControl();
            this.labelParamNamePath = new InoLabelControl();
            this.comboUpdate = new InoComboBoxEdit();
            this.labelControl2 = new InoLabelControl();
            this.labelUpdate = new InoLabelControl();
            this.labelParamName = new InoLabelControl();
            this.comboDataType = new InoComboBoxEdit();
            this.label10 = new InoLabelControl();
            this.labelDataType = new InoLabelControl();
            this.textDefine = new InoTextEdit();
            this.labelName = new InoLabelControl();
            this.textName = new InoTextEdit();
            this.labelDefine = new InoLabelControl();
            this.panelMain = new InoPanelControl();
            this.btnAdd = new InoSimpleButton();
            this.btnImport = new InoSimpleButton();
            this.radioButtonDifferent = new InoRadioButton();
            this.radioButtonSame = new InoRadioButton();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelRobotNameList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBase)).BeginInit();
            this.groupBoxBase.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDefine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRobotNameList
            // 
            this.panelRobotNameList.AutoSize = true;
            this.panelRobotNameList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.SetColumnSpan(this.panelRobotNameList, 2);
            this.panelRobotNameList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRobotNameList.Location = new System.Drawing.Point(5, 75);
            this.panelRobotNameList.Margin = new System.Windows.Forms.Padding(5);
            this.panelRobotNameList.MinimumSize = new System.Drawing.Size(200, 0);
            this.panelRobotNameList.Name = "panelRobotNameList";
            this.panelRobotNameList.Padding = new System.Windows.Forms.Padding(5);
            this.panelRobotNameList.Size = new System.Drawing.Size(200, 243);
            this.panelRobotNameList.TabIndex = 16;
            // 
            // groupBoxBase
            // 
            this.groupBoxBase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBase.AutoSize = true;
            this.groupBoxBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.SetColumnSpan(this.groupBoxBase, 2);
            this.groupBoxBase.Controls.Add(this.inoTableLayoutPanel1);
            this.groupBoxBase.Location = new System.Drawing.Point(215, 75);
            this.groupBoxBase.Margin = new System.Windows.Forms.Padding(5);
            this.groupBoxBase.Name = "groupBoxBase";
            this.groupBoxBase.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxBase.Size = new System.Drawing.Size(342, 243);
            this.groupBoxBase.TabIndex = 1;
            this.groupBoxBase.Text = UITools.GTR("基本信息");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelParamNamePath, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.comboUpdate, 1, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelUpdate, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelParamName, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.comboDataType, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.label10, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelDataType, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.textDefine, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelName, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.textName, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelDefine, 0, 3);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(12, 33);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 8;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(318, 198);
            this.inoTableLayoutPanel1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Location = new System.Drawing.Point(5, 179);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(252, 14);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = UITools.GTR("（可随版本升级的参数是归档后不允许修改的）");
            // 
            // labelParamNamePath
            // 
            this.labelParamNamePath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelParamNamePath.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelParamNamePath.Appearance.Options.UseFont = true;
            this.labelParamNamePath.Location = new System.Drawing.Point(123, 62);
            this.labelParamNamePath.Margin = new System.Windows.Forms.Padding(5);
            this.labelParamNamePath.Name = "labelParamNamePath";
            this.labelParamNamePath.Size = new System.Drawing.Size(30, 17);
            this.labelParamNamePath.TabIndex = 8;
            this.labelParamNamePath.Text = UITools.GTR("路径");
            // 
            // comboUpdate
            // 
            this.comboUpdate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboUpdate.Location = new System.Drawing.Point(123, 149);
            this.comboUpdate.Margin = new System.Windows.Forms.Padding(5);
            this.comboUpdate.Name = "comboUpdate";
            this.comboUpdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboUpdate.Size = new System.Drawing.Size(190, 20);
            this.comboUpdate.TabIndex = 4;
            this.comboUpdate.SelectedIndexChanged += new System.EventHandler(this.comboUpdate_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 6);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = UITools.GTR("参数路径：");
            // 
            // labelUpdate
            // 
            this.labelUpdate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUpdate.Location = new System.Drawing.Point(5, 152);
            this.labelUpdate.Margin = new System.Windows.Forms.Padding(5);
            this.labelUpdate.Name = "labelUpdate";
            this.labelUpdate.Size = new System.Drawing.Size(72, 14);
            this.labelUpdate.TabIndex = 7;
            this.labelUpdate.Text = UITools.GTR("随版本升级：");
            // 
            // labelParamName
            // 
            this.labelParamName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelParamName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelParamName.Appearance.Options.UseFont = true;
            this.labelParamName.Location = new System.Drawing.Point(123, 5);
            this.labelParamName.Margin = new System.Windows.Forms.Padding(5);
            this.labelParamName.Name = "labelParamName";
            this.labelParamName.Size = new System.Drawing.Size(90, 17);
            this.labelParamName.TabIndex = 5;
            this.labelParamName.Text = UITools.GTR("参数名称路径");
            // 
            // comboDataType
            // 
            this.comboDataType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboDataType.Location = new System.Drawing.Point(123, 119);
            this.comboDataType.Margin = new System.Windows.Forms.Padding(5);
            this.comboDataType.Name = "comboDataType";
            this.comboDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDataType.Size = new System.Drawing.Size(190, 20);
            this.comboDataType.TabIndex = 3;
            this.comboDataType.SelectedIndexChanged += new System.EventHandler(this.comboDataType_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.Location = new System.Drawing.Point(5, 63);
            this.label10.Margin = new System.Windows.Forms.Padding(5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(108, 14);
            this.label10.TabIndex = 6;
            this.label10.Text = UITools.GTR("参数名称完整路径：");
            // 
            // labelDataType
            // 
            this.labelDataType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDataType.Location = new System.Drawing.Point(5, 122);
            this.labelDataType.Margin = new System.Windows.Forms.Padding(5);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(60, 14);
            this.labelDataType.TabIndex = 2;
            this.labelDataType.Text = UITools.GTR("数据类型：");
            // 
            // textDefine
            // 
            this.textDefine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textDefine.Location = new System.Drawing.Point(123, 89);
            this.textDefine.Margin = new System.Windows.Forms.Padding(5);
            this.textDefine.MinimumSize = new System.Drawing.Size(70, 20);
            this.textDefine.Name = "textDefine";
            this.textDefine.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textDefine.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textDefine.Properties.MaskSettings.Set("mask", "([a-zA-Z_]+)[0-9a-zA-Z_]{0,30}");
            this.textDefine.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textDefine.Properties.MaxLength = 30;
            this.textDefine.Size = new System.Drawing.Size(190, 20);
            this.textDefine.TabIndex = 2;
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelName.Location = new System.Drawing.Point(5, 35);
            this.labelName.Margin = new System.Windows.Forms.Padding(5);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(60, 14);
            this.labelName.TabIndex = 0;
            this.labelName.Text = UITools.GTR("参数名称：");
            // 
            // textName
            // 
            this.textName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textName.Location = new System.Drawing.Point(123, 32);
            this.textName.Margin = new System.Windows.Forms.Padding(5);
            this.textName.MinimumSize = new System.Drawing.Size(70, 20);
            this.textName.Name = "textName";
            this.textName.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textName.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textName.Properties.MaskSettings.Set("mask", "([a-zA-Z_\\u4e00-\\u9fa5]+)[a-zA-Z0-9_\\u4e00-\\u9fa5]{0,30}");
            this.textName.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textName.Properties.MaxLength = 30;
            this.textName.Size = new System.Drawing.Size(190, 20);
            this.textName.TabIndex = 1;
            this.textName.Leave += new System.EventHandler(this.textName_Leave);
            // 
            // labelDefine
            // 
            this.labelDefine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDefine.Location = new System.Drawing.Point(5, 92);
            this.labelDefine.Margin = new System.Windows.Forms.Padding(5);
            this.labelDefine.Name = "labelDefine";
            this.labelDefine.Size = new System.Drawing.Size(60, 14);
            this.labelDefine.TabIndex = 2;
            this.labelDefine.Text = UITools.GTR("参数定义：");
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.AutoSize = true;
            this.panelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inoTableLayoutPanel2.SetColumnSpan(this.panelMain, 4);
            this.panelMain.Location = new System.Drawing.Point(5, 328);
            this.panelMain.Margin = new System.Windows.Forms.Padding(5);
            this.panelMain.MinimumSize = new System.Drawing.Size(0, 300);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(5);
            this.panelMain.Size = new System.Drawing.Size(552, 300);
            this.panelMain.TabIndex = 9;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAdd.AutoSize = true;
            this.btnAdd.Location = new System.Drawing.Point(406, 40);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(5);
            this.btnAdd.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(151, 25);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = UITools.GTR("新增（所有机型数值相同）");
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnImport.AutoSize = true;
            this.btnImport.Location = new System.Drawing.Point(406, 5);
            this.btnImport.Margin = new System.Windows.Forms.Padding(5);
            this.btnImport.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(151, 25);
            this.btnImport.TabIndex = 11;
            this.btnImport.Text = UITools.GTR("导入（所有机型数值不同）");
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // radioButtonDifferent
            // 
            this.radioButtonDifferent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonDifferent.AutoSize = true;
            this.radioButtonDifferent.Location = new System.Drawing.Point(5, 43);
            this.radioButtonDifferent.Margin = new System.Windows.Forms.Padding(5);
            this.radioButtonDifferent.Name = "radioButtonDifferent";
            this.radioButtonDifferent.Size = new System.Drawing.Size(85, 18);
            this.radioButtonDifferent.TabIndex = 13;
            this.radioButtonDifferent.TabStop = true;
            this.radioButtonDifferent.Text = UITools.GTR("参数值不同");
            this.radioButtonDifferent.UseVisualStyleBackColor = true;
            this.radioButtonDifferent.CheckedChanged += new System.EventHandler(this.radioButtonDifferent_CheckedChanged);
            // 
            // radioButtonSame
            // 
            this.radioButtonSame.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonSame.AutoSize = true;
            this.radioButtonSame.Location = new System.Drawing.Point(5, 8);
            this.radioButtonSame.Margin = new System.Windows.Forms.Padding(5);
            this.radioButtonSame.Name = "radioButtonSame";
            this.radioButtonSame.Size = new System.Drawing.Size(85, 18);
            this.radioButtonSame.TabIndex = 12;
            this.radioButtonSame.TabStop = true;
            this.radioButtonSame.Text = UITools.GTR("参数值相同");
            this.radioButtonSame.UseVisualStyleBackColor = true;
            this.radioButtonSame.CheckedChanged += new System.EventHandler(this.radioButtonSame_CheckedChanged);
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 6;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.groupBoxBase, 2, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.panelMain, 0, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.panelRobotNameList, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.radioButtonDifferent, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.radioButtonSame, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.btnImport, 3, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.btnAdd, 3, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 6;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(562, 633);
            this.inoTableLayoutPanel2.TabIndex = 13;
            // 
            // RobotParamAddBatchView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "RobotParamAddBatchView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(582, 653);
            ((System.ComponentModel.ISupportInitialize)(this.panelRobotNameList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBase)).EndInit();
            this.groupBoxBase.ResumeLayout(false);
            this.groupBoxBase.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDefine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoGroupControl groupBoxBase;
        private InoTextEdit textDefine;
        private InoLabelControl labelDefine;
        private InoTextEdit textName;
        private InoLabelControl labelName;
        private InoLabelControl labelParamName;
        private InoLabelControl labelControl2;
        private InoLabelControl label10;
        private InoPanelControl panelMain;
        private InoSimpleButton btnAdd;
        private InoLabelControl labelControl1;
        private InoComboBoxEdit comboUpdate;
        private InoLabelControl labelUpdate;
        private InoComboBoxEdit comboDataType;
        private InoLabelControl labelDataType;
        private InoSimpleButton btnImport;
        private InoRadioButton radioButtonDifferent;
        private InoRadioButton radioButtonSame;
        private InoLabelControl labelParamNamePath;
        private InoPanelControl panelRobotNameList;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
    }
}
