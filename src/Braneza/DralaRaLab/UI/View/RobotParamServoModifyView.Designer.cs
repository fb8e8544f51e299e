using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotParamServoModifyView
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RobotParamServoModifyView));
            this.labModel = new InoLabelControl();
            this.btnSubmit = new InoSimpleButton();
            this.btnCancel = new InoSimpleButton();
            this.labFuncCode = new InoLabelControl();
            this.txtFuncCode = new InoTextEdit();
            this.labSubIndex = new InoLabelControl();
            this.labIndex = new InoLabelControl();
            this.labDesc = new InoLabelControl();
            this.labDataType = new InoLabelControl();
            this.labVal = new InoLabelControl();
            this.labMax = new InoLabelControl();
            this.labMin = new InoLabelControl();
            this.txtIndex = new InoTextEdit();
            this.txtSubIndex = new InoTextEdit();
            this.txtDesc = new InoTextEdit();
            this.txtMin = new InoTextEdit();
            this.txtMax = new InoTextEdit();
            this.txtVal = new InoTextEdit();
            this.labRestart = new InoLabelControl();
            this.combDataType = new InoComboBoxEdit();
            this.tree = new InoTreeList();
            this.labUpgrade = new InoLabelControl();
            this.rgUpgrade = new DevExpress.XtraEditors.RadioGroup();
            this.rgRestart = new DevExpress.XtraEditors.RadioGroup();
            this.txtMinUnit = new InoTextEdit();
            this.labelControl1 = new InoLabelControl();
            this.btnSubmitCurIndex = new InoSimpleButton();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.rgUserVisible = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.txtFuncCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUpgrade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgRestart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinUnit.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgUserVisible.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labModel
            // 
            this.labModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labModel.Location = new System.Drawing.Point(5, 8);
            this.labModel.Margin = new System.Windows.Forms.Padding(5);
            this.labModel.Name = "labModel";
            this.labModel.Size = new System.Drawing.Size(84, 14);
            this.labModel.TabIndex = 1;
            this.labModel.Text = UITools.GTR("选择对应的机型");
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSubmit.AutoSize = true;
            this.btnSubmit.Location = new System.Drawing.Point(454, 386);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(5);
            this.btnSubmit.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnSubmit.Size = new System.Drawing.Size(85, 25);
            this.btnSubmit.TabIndex = 2;
            this.btnSubmit.Text = UITools.GTR("修改所有轴");
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(564, 386);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5);
            this.btnCancel.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = UITools.GTR("取消");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labFuncCode
            // 
            this.labFuncCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labFuncCode.Location = new System.Drawing.Point(352, 8);
            this.labFuncCode.Margin = new System.Windows.Forms.Padding(5);
            this.labFuncCode.Name = "labFuncCode";
            this.labFuncCode.Size = new System.Drawing.Size(48, 14);
            this.labFuncCode.TabIndex = 4;
            this.labFuncCode.Text = UITools.GTR("功能码：");
            // 
            // txtFuncCode
            // 
            this.txtFuncCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.txtFuncCode, 2);
            this.txtFuncCode.Location = new System.Drawing.Point(447, 5);
            this.txtFuncCode.Margin = new System.Windows.Forms.Padding(5);
            this.txtFuncCode.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtFuncCode.Name = "txtFuncCode";
            this.txtFuncCode.Properties.MaxLength = 9;
            this.txtFuncCode.Size = new System.Drawing.Size(165, 20);
            this.txtFuncCode.TabIndex = 5;
            // 
            // labSubIndex
            // 
            this.labSubIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labSubIndex.Location = new System.Drawing.Point(352, 68);
            this.labSubIndex.Margin = new System.Windows.Forms.Padding(5);
            this.labSubIndex.Name = "labSubIndex";
            this.labSubIndex.Size = new System.Drawing.Size(81, 14);
            this.labSubIndex.TabIndex = 6;
            this.labSubIndex.Text = UITools.GTR("子索引(16#)：");
            // 
            // labIndex
            // 
            this.labIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labIndex.Location = new System.Drawing.Point(352, 38);
            this.labIndex.Margin = new System.Windows.Forms.Padding(5);
            this.labIndex.Name = "labIndex";
            this.labIndex.Size = new System.Drawing.Size(69, 14);
            this.labIndex.TabIndex = 7;
            this.labIndex.Text = UITools.GTR("索引(16#)：");
            // 
            // labDesc
            // 
            this.labDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labDesc.Location = new System.Drawing.Point(352, 98);
            this.labDesc.Margin = new System.Windows.Forms.Padding(5);
            this.labDesc.Name = "labDesc";
            this.labDesc.Size = new System.Drawing.Size(60, 14);
            this.labDesc.TabIndex = 8;
            this.labDesc.Text = UITools.GTR("参数描述：");
            // 
            // labDataType
            // 
            this.labDataType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labDataType.Location = new System.Drawing.Point(352, 128);
            this.labDataType.Margin = new System.Windows.Forms.Padding(5);
            this.labDataType.Name = "labDataType";
            this.labDataType.Size = new System.Drawing.Size(60, 14);
            this.labDataType.TabIndex = 9;
            this.labDataType.Text = UITools.GTR("数据类型：");
            // 
            // labVal
            // 
            this.labVal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labVal.Location = new System.Drawing.Point(352, 248);
            this.labVal.Margin = new System.Windows.Forms.Padding(5);
            this.labVal.Name = "labVal";
            this.labVal.Size = new System.Drawing.Size(48, 14);
            this.labVal.TabIndex = 10;
            this.labVal.Text = UITools.GTR("当前值：");
            // 
            // labMax
            // 
            this.labMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labMax.Location = new System.Drawing.Point(352, 218);
            this.labMax.Margin = new System.Windows.Forms.Padding(5);
            this.labMax.Name = "labMax";
            this.labMax.Size = new System.Drawing.Size(48, 14);
            this.labMax.TabIndex = 11;
            this.labMax.Text = UITools.GTR("最大值：");
            // 
            // labMin
            // 
            this.labMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labMin.Location = new System.Drawing.Point(352, 188);
            this.labMin.Margin = new System.Windows.Forms.Padding(5);
            this.labMin.Name = "labMin";
            this.labMin.Size = new System.Drawing.Size(48, 14);
            this.labMin.TabIndex = 12;
            this.labMin.Text = UITools.GTR("最小值：");
            // 
            // txtIndex
            // 
            this.txtIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.txtIndex, 2);
            this.txtIndex.Location = new System.Drawing.Point(447, 35);
            this.txtIndex.Margin = new System.Windows.Forms.Padding(5);
            this.txtIndex.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtIndex.Name = "txtIndex";
            this.txtIndex.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtIndex.Properties.MaskSettings.Set("mask", "[0-9]+");
            this.txtIndex.Properties.MaskSettings.Set("placeholder", '\0');
            this.txtIndex.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtIndex.Properties.MaxLength = 9;
            this.txtIndex.Size = new System.Drawing.Size(165, 20);
            this.txtIndex.TabIndex = 13;
            // 
            // txtSubIndex
            // 
            this.txtSubIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.txtSubIndex, 2);
            this.txtSubIndex.Location = new System.Drawing.Point(447, 65);
            this.txtSubIndex.Margin = new System.Windows.Forms.Padding(5);
            this.txtSubIndex.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtSubIndex.Name = "txtSubIndex";
            this.txtSubIndex.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtSubIndex.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtSubIndex.Properties.MaskSettings.Set("placeholder", '\0');
            this.txtSubIndex.Properties.MaskSettings.Set("mask", "[0-9]+");
            this.txtSubIndex.Properties.MaxLength = 9;
            this.txtSubIndex.Size = new System.Drawing.Size(165, 20);
            this.txtSubIndex.TabIndex = 14;
            // 
            // txtDesc
            // 
            this.txtDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.txtDesc, 2);
            this.txtDesc.Location = new System.Drawing.Point(447, 95);
            this.txtDesc.Margin = new System.Windows.Forms.Padding(5);
            this.txtDesc.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(165, 20);
            this.txtDesc.TabIndex = 15;
            // 
            // txtMin
            // 
            this.txtMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.txtMin, 2);
            this.txtMin.Location = new System.Drawing.Point(447, 185);
            this.txtMin.Margin = new System.Windows.Forms.Padding(5);
            this.txtMin.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(165, 20);
            this.txtMin.TabIndex = 17;
            // 
            // txtMax
            // 
            this.txtMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.txtMax, 2);
            this.txtMax.Location = new System.Drawing.Point(447, 215);
            this.txtMax.Margin = new System.Windows.Forms.Padding(5);
            this.txtMax.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new System.Drawing.Size(165, 20);
            this.txtMax.TabIndex = 18;
            // 
            // txtVal
            // 
            this.txtVal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.txtVal, 2);
            this.txtVal.Location = new System.Drawing.Point(447, 245);
            this.txtVal.Margin = new System.Windows.Forms.Padding(5);
            this.txtVal.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtVal.Name = "txtVal";
            this.txtVal.Size = new System.Drawing.Size(165, 20);
            this.txtVal.TabIndex = 19;
            // 
            // labRestart
            // 
            this.labRestart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labRestart.Location = new System.Drawing.Point(352, 282);
            this.labRestart.Margin = new System.Windows.Forms.Padding(5);
            this.labRestart.Name = "labRestart";
            this.labRestart.Size = new System.Drawing.Size(60, 14);
            this.labRestart.TabIndex = 20;
            this.labRestart.Text = UITools.GTR("重启标志：");
            // 
            // combDataType
            // 
            this.combDataType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.combDataType, 2);
            this.combDataType.Location = new System.Drawing.Point(447, 125);
            this.combDataType.Margin = new System.Windows.Forms.Padding(5);
            this.combDataType.Name = "combDataType";
            this.combDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combDataType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.combDataType.Size = new System.Drawing.Size(165, 20);
            this.combDataType.TabIndex = 24;
            this.combDataType.SelectedIndexChanged += new System.EventHandler(this.combDataType_SelectedIndexChanged);
            // 
            // tree
            // 
            this.tree.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            this.tree.Location = new System.Drawing.Point(3, 33);
            this.tree.Name = "tree";
            this.tree.OptionsBehavior.Editable = false;
            this.tree.OptionsCustomization.AllowColumnMoving = false;
            this.tree.OptionsCustomization.AllowFilter = false;
            this.tree.OptionsCustomization.AllowSort = false;
            this.tree.OptionsMenu.EnableColumnMenu = false;
            this.tree.OptionsMenu.EnableFooterMenu = false;
            this.tree.OptionsMenu.ShowAutoFilterRowItem = false;
            this.tree.OptionsView.AutoWidth = false;
            this.tree.OptionsView.ShowColumns = false;
            this.tree.OptionsView.ShowIndicator = false;
            this.inoTableLayoutPanel1.SetRowSpan(this.tree, 13);
            this.tree.Size = new System.Drawing.Size(341, 295);
            this.tree.TabIndex = 25;
            this.tree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tree_NodeCellStyle);
            this.tree.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tree_AfterCheckNode);
            // 
            // labUpgrade
            // 
            this.labUpgrade.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labUpgrade.Location = new System.Drawing.Point(352, 320);
            this.labUpgrade.Margin = new System.Windows.Forms.Padding(5);
            this.labUpgrade.Name = "labUpgrade";
            this.labUpgrade.Size = new System.Drawing.Size(72, 14);
            this.labUpgrade.TabIndex = 26;
            this.labUpgrade.Text = UITools.GTR("随版本升级：");
            // 
            // rgUpgrade
            // 
            this.rgUpgrade.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rgUpgrade.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.rgUpgrade, 2);
            this.rgUpgrade.EditValue = true;
            this.rgUpgrade.Location = new System.Drawing.Point(445, 311);
            this.rgUpgrade.Name = "rgUpgrade";
            this.rgUpgrade.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgUpgrade.Properties.Appearance.Options.UseBackColor = true;
            this.rgUpgrade.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgUpgrade.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "是"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "否")});
            this.rgUpgrade.Size = new System.Drawing.Size(70, 32);
            this.rgUpgrade.TabIndex = 29;
            // 
            // rgRestart
            // 
            this.rgRestart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rgRestart.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.rgRestart, 2);
            this.rgRestart.EditValue = 0;
            this.rgRestart.Location = new System.Drawing.Point(445, 273);
            this.rgRestart.Name = "rgRestart";
            this.rgRestart.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgRestart.Properties.Appearance.Options.UseBackColor = true;
            this.rgRestart.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgRestart.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "无需重启"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "需要重启"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "特殊处理")});
            this.rgRestart.Size = new System.Drawing.Size(209, 32);
            this.rgRestart.TabIndex = 30;
            // 
            // txtMinUnit
            // 
            this.txtMinUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.txtMinUnit, 2);
            this.txtMinUnit.Location = new System.Drawing.Point(447, 155);
            this.txtMinUnit.Margin = new System.Windows.Forms.Padding(5);
            this.txtMinUnit.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtMinUnit.Name = "txtMinUnit";
            this.txtMinUnit.Size = new System.Drawing.Size(165, 20);
            this.txtMinUnit.TabIndex = 32;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(352, 158);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 31;
            this.labelControl1.Text = UITools.GTR("最小单位：");
            // 
            // btnSubmitCurIndex
            // 
            this.btnSubmitCurIndex.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSubmitCurIndex.AutoSize = true;
            this.btnSubmitCurIndex.Location = new System.Drawing.Point(352, 386);
            this.btnSubmitCurIndex.Margin = new System.Windows.Forms.Padding(5);
            this.btnSubmitCurIndex.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnSubmitCurIndex.Name = "btnSubmitCurIndex";
            this.btnSubmitCurIndex.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnSubmitCurIndex.Size = new System.Drawing.Size(85, 25);
            this.btnSubmitCurIndex.TabIndex = 33;
            this.btnSubmitCurIndex.Text = UITools.GTR("修改当前轴");
            this.btnSubmitCurIndex.Click += new System.EventHandler(this.btnSubmitCurIndex_Click);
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
            this.inoTableLayoutPanel1.Controls.Add(this.labFuncCode, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnSubmitCurIndex, 1, 12);
            this.inoTableLayoutPanel1.Controls.Add(this.txtFuncCode, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.tree, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.rgUpgrade, 2, 10);
            this.inoTableLayoutPanel1.Controls.Add(this.labModel, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnCancel, 3, 12);
            this.inoTableLayoutPanel1.Controls.Add(this.rgRestart, 2, 9);
            this.inoTableLayoutPanel1.Controls.Add(this.btnSubmit, 2, 12);
            this.inoTableLayoutPanel1.Controls.Add(this.labUpgrade, 1, 10);
            this.inoTableLayoutPanel1.Controls.Add(this.txtMinUnit, 2, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labIndex, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 1, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labSubIndex, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labRestart, 1, 9);
            this.inoTableLayoutPanel1.Controls.Add(this.labDesc, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.txtVal, 2, 8);
            this.inoTableLayoutPanel1.Controls.Add(this.labDataType, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.txtMax, 2, 7);
            this.inoTableLayoutPanel1.Controls.Add(this.combDataType, 2, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.txtMin, 2, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labMin, 1, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labMax, 1, 7);
            this.inoTableLayoutPanel1.Controls.Add(this.labVal, 1, 8);
            this.inoTableLayoutPanel1.Controls.Add(this.txtIndex, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.txtSubIndex, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.txtDesc, 2, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 1, 11);
            this.inoTableLayoutPanel1.Controls.Add(this.rgUserVisible, 2, 11);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 15;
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
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(730, 428);
            this.inoTableLayoutPanel1.TabIndex = 34;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(352, 356);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(84, 14);
            this.labelControl2.TabIndex = 38;
            this.labelControl2.Text = UITools.GTR("客户是否可见：");
            // 
            // rgUserVisible
            // 
            this.rgUserVisible.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rgUserVisible.EditValue = true;
            this.rgUserVisible.Location = new System.Drawing.Point(447, 351);
            this.rgUserVisible.Margin = new System.Windows.Forms.Padding(5);
            this.rgUserVisible.Name = "rgUserVisible";
            this.rgUserVisible.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgUserVisible.Properties.Appearance.Options.UseBackColor = true;
            this.rgUserVisible.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgUserVisible.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "是"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "否")});
            this.rgUserVisible.Size = new System.Drawing.Size(100, 25);
            this.rgUserVisible.TabIndex = 39;
            // 
            // RobotParamServoModifyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(740, 438);
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("RobotParamServoModifyView.IconOptions.Icon")));
            this.Name = "RobotParamServoModifyView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = UITools.GTR("修改伺服参数");
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.Load += new System.EventHandler(this.RobotParamServoModifyView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtFuncCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUpgrade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgRestart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinUnit.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgUserVisible.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private InoLabelControl labModel;
        private InoSimpleButton btnSubmit;
        private InoSimpleButton btnCancel;
        private InoLabelControl labFuncCode;
        private InoTextEdit txtFuncCode;
        private InoLabelControl labSubIndex;
        private InoLabelControl labIndex;
        private InoLabelControl labDesc;
        private InoLabelControl labDataType;
        private InoLabelControl labVal;
        private InoLabelControl labMax;
        private InoLabelControl labMin;
        private InoTextEdit txtIndex;
        private InoTextEdit txtSubIndex;
        private InoTextEdit txtDesc;
        private InoTextEdit txtMin;
        private InoTextEdit txtMax;
        private InoTextEdit txtVal;
        private InoLabelControl labRestart;
        private InoComboBoxEdit combDataType;
        private InoTreeList tree;
        private InoLabelControl labUpgrade;
        private DevExpress.XtraEditors.RadioGroup rgUpgrade;
        private DevExpress.XtraEditors.RadioGroup rgRestart;
        private InoTextEdit txtMinUnit;
        private InoLabelControl labelControl1;
        private InoSimpleButton btnSubmitCurIndex;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.RadioGroup rgUserVisible;
    }
}
