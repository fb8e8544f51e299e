using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.UI.Presenter;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotAddView
    {
        private InoGroupControl groupMain;
        private InoComboBoxEdit comboReducer3;
        private InoLabelControl labelControl9;
        private InoComboBoxEdit comboReducer2;
        private InoLabelControl labelControl10;
        private InoComboBoxEdit comboReducer1;
        private InoLabelControl labelControl7;
        private InoComboBoxEdit comboScrewRod;
        private InoLabelControl labelControl8;
        private InoComboBoxEdit comboBodyPlatform;
        private InoLabelControl labelControl5;
        private InoComboBoxEdit comboControllerPlatform;
        private InoLabelControl labelControl6;
        private InoComboBoxEdit comboWireID;
        private InoLabelControl labelControl4;
        private InoComboBoxEdit comboInstallEnvironment;
        private InoLabelControl labelControl3;
        private InoComboBoxEdit comboProductCategory;
        private InoLabelControl labelControl2;
        private InoComboBoxEdit comboSeriesID;
        private InoLabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit textZAxisStroke;
        private InoLabelControl labelControl13;
        private DevExpress.XtraEditors.SpinEdit textArmLength;
        private InoLabelControl labelControl12;
        private DevExpress.XtraEditors.SpinEdit textLoad;
        private InoLabelControl labelControl11;
        private InoComboBoxEdit comboNoStandardID;
        private InoLabelControl labelControl14;
        private InoLabelControl labelRobotNameBase;
        private InoLabelControl labelControl18;
        private InoTextEdit textEditRobotNameNew;
        private InoLabelControl labelControl15;
        private InoSimpleButton btnConfirm;
        private InoLabelControl labelControl16;
        private InoTextEdit textEditMachineCode;
        private InoGroupControl groupBox1;
        private InoLabelControl labelControl17;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxIRCBType;
        private InoSimpleButton simpleBtnAddIRCB;
        private InoLabelControl labelControl19;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoTableLayoutPanel panelTop;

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
            this.labelRobotNameBase = new InoLabelControl();
            this.labelControl18 = new InoLabelControl();
            this.groupMain = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelControl1 = new InoLabelControl();
            this.comboNoStandardID = new InoComboBoxEdit();
            this.labelControl14 = new InoLabelControl();
            this.comboReducer3 = new InoComboBoxEdit();
            this.comboSeriesID = new InoComboBoxEdit();
            this.comboReducer2 = new InoComboBoxEdit();
            this.textZAxisStroke = new DevExpress.XtraEditors.SpinEdit();
            this.comboReducer1 = new InoComboBoxEdit();
            this.labelControl9 = new InoLabelControl();
            this.comboScrewRod = new InoComboBoxEdit();
            this.labelControl2 = new InoLabelControl();
            this.comboBodyPlatform = new InoComboBoxEdit();
            this.labelControl13 = new InoLabelControl();
            this.comboControllerPlatform = new InoComboBoxEdit();
            this.labelControl10 = new InoLabelControl();
            this.comboProductCategory = new InoComboBoxEdit();
            this.textArmLength = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new InoLabelControl();
            this.labelControl11 = new InoLabelControl();
            this.textLoad = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl8 = new InoLabelControl();
            this.labelControl12 = new InoLabelControl();
            this.labelControl3 = new InoLabelControl();
            this.labelControl5 = new InoLabelControl();
            this.comboInstallEnvironment = new InoComboBoxEdit();
            this.labelControl4 = new InoLabelControl();
            this.labelControl6 = new InoLabelControl();
            this.comboWireID = new InoComboBoxEdit();
            this.textEditMachineCode = new InoTextEdit();
            this.labelControl16 = new InoLabelControl();
            this.textEditRobotNameNew = new InoTextEdit();
            this.labelControl15 = new InoLabelControl();
            this.btnConfirm = new InoSimpleButton();
            this.groupBox1 = new InoGroupControl();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.labelControl19 = new InoLabelControl();
            this.simpleBtnAddIRCB = new InoSimpleButton();
            this.checkedComboBoxIRCBType = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl17 = new InoLabelControl();
            this.panelTop = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupMain)).BeginInit();
            this.groupMain.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboNoStandardID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboReducer3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSeriesID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboReducer2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textZAxisStroke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboReducer1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboScrewRod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBodyPlatform.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboControllerPlatform.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboProductCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textArmLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInstallEnvironment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboWireID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMachineCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRobotNameNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxIRCBType.Properties)).BeginInit();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRobotNameBase
            // 
            this.labelRobotNameBase.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRobotNameBase.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRobotNameBase.Appearance.Options.UseFont = true;
            this.labelRobotNameBase.Location = new System.Drawing.Point(123, 5);
            this.labelRobotNameBase.Margin = new System.Windows.Forms.Padding(5);
            this.labelRobotNameBase.Name = "labelRobotNameBase";
            this.labelRobotNameBase.Size = new System.Drawing.Size(60, 17);
            this.labelRobotNameBase.TabIndex = 31;
            this.labelRobotNameBase.Text = UITools.GTR("机型模板");
            // 
            // labelControl18
            // 
            this.labelControl18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl18.Location = new System.Drawing.Point(5, 6);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(108, 14);
            this.labelControl18.TabIndex = 30;
            this.labelControl18.Text = UITools.GTR("已选定的机型模板：");
            // 
            // groupMain
            // 
            this.groupMain.AutoSize = true;
            this.groupMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTop.SetColumnSpan(this.groupMain, 3);
            this.groupMain.Controls.Add(this.inoTableLayoutPanel1);
            this.groupMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupMain.Location = new System.Drawing.Point(5, 32);
            this.groupMain.Margin = new System.Windows.Forms.Padding(5);
            this.groupMain.Name = "groupMain";
            this.groupMain.Padding = new System.Windows.Forms.Padding(5);
            this.groupMain.Size = new System.Drawing.Size(669, 255);
            this.groupMain.TabIndex = 1;
            this.groupMain.Text = UITools.GTR("选定机型名称");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.comboNoStandardID, 3, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl14, 2, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.comboReducer3, 3, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.comboSeriesID, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.comboReducer2, 3, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.textZAxisStroke, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.comboReducer1, 3, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl9, 2, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.comboScrewRod, 3, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBodyPlatform, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl13, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.comboControllerPlatform, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl10, 2, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.comboProductCategory, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.textArmLength, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl7, 2, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl11, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.textLoad, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl8, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl12, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl5, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.comboInstallEnvironment, 1, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 0, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl6, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.comboWireID, 1, 6);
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
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(645, 210);
            this.inoTableLayoutPanel1.TabIndex = 35;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("系列标识：");
            // 
            // comboNoStandardID
            // 
            this.comboNoStandardID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboNoStandardID.Location = new System.Drawing.Point(440, 185);
            this.comboNoStandardID.Margin = new System.Windows.Forms.Padding(5);
            this.comboNoStandardID.Name = "comboNoStandardID";
            this.comboNoStandardID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboNoStandardID.Size = new System.Drawing.Size(200, 20);
            this.comboNoStandardID.TabIndex = 27;
            this.comboNoStandardID.SelectedIndexChanged += new System.EventHandler(this.comboNoStandardID_SelectedIndexChanged);
            // 
            // labelControl14
            // 
            this.labelControl14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl14.Location = new System.Drawing.Point(334, 188);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(96, 14);
            this.labelControl14.TabIndex = 26;
            this.labelControl14.Text = UITools.GTR("非标或专机代号：");
            // 
            // comboReducer3
            // 
            this.comboReducer3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboReducer3.Location = new System.Drawing.Point(440, 155);
            this.comboReducer3.Margin = new System.Windows.Forms.Padding(5);
            this.comboReducer3.Name = "comboReducer3";
            this.comboReducer3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboReducer3.Size = new System.Drawing.Size(200, 20);
            this.comboReducer3.TabIndex = 19;
            this.comboReducer3.SelectedIndexChanged += new System.EventHandler(this.comboReducer3_SelectedIndexChanged);
            // 
            // comboSeriesID
            // 
            this.comboSeriesID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboSeriesID.Location = new System.Drawing.Point(124, 5);
            this.comboSeriesID.Margin = new System.Windows.Forms.Padding(5);
            this.comboSeriesID.Name = "comboSeriesID";
            this.comboSeriesID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSeriesID.Size = new System.Drawing.Size(200, 20);
            this.comboSeriesID.TabIndex = 1;
            this.comboSeriesID.SelectedIndexChanged += new System.EventHandler(this.comboSeriesID_SelectedIndexChanged);
            // 
            // comboReducer2
            // 
            this.comboReducer2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboReducer2.Location = new System.Drawing.Point(440, 125);
            this.comboReducer2.Margin = new System.Windows.Forms.Padding(5);
            this.comboReducer2.Name = "comboReducer2";
            this.comboReducer2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboReducer2.Size = new System.Drawing.Size(200, 20);
            this.comboReducer2.TabIndex = 17;
            this.comboReducer2.SelectedIndexChanged += new System.EventHandler(this.comboReducer2_SelectedIndexChanged);
            // 
            // textZAxisStroke
            // 
            this.textZAxisStroke.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textZAxisStroke.Location = new System.Drawing.Point(122, 123);
            this.textZAxisStroke.Name = "textZAxisStroke";
            this.textZAxisStroke.Size = new System.Drawing.Size(200, 20);
            this.textZAxisStroke.TabIndex = 25;
            this.textZAxisStroke.EditValueChanged += new System.EventHandler(this.textZAxisStroke_EditValueChanged);
            // 
            // comboReducer1
            // 
            this.comboReducer1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboReducer1.Location = new System.Drawing.Point(440, 95);
            this.comboReducer1.Margin = new System.Windows.Forms.Padding(5);
            this.comboReducer1.Name = "comboReducer1";
            this.comboReducer1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboReducer1.Size = new System.Drawing.Size(200, 20);
            this.comboReducer1.TabIndex = 15;
            this.comboReducer1.SelectedIndexChanged += new System.EventHandler(this.comboReducer1_SelectedIndexChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl9.Location = new System.Drawing.Point(334, 158);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(79, 14);
            this.labelControl9.TabIndex = 18;
            this.labelControl9.Text = UITools.GTR("减速机品牌3：");
            // 
            // comboScrewRod
            // 
            this.comboScrewRod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboScrewRod.Location = new System.Drawing.Point(440, 65);
            this.comboScrewRod.Margin = new System.Windows.Forms.Padding(5);
            this.comboScrewRod.Name = "comboScrewRod";
            this.comboScrewRod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboScrewRod.Size = new System.Drawing.Size(200, 20);
            this.comboScrewRod.TabIndex = 13;
            this.comboScrewRod.SelectedIndexChanged += new System.EventHandler(this.comboScrewRod_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 38);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = UITools.GTR("产品类：");
            // 
            // comboBodyPlatform
            // 
            this.comboBodyPlatform.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBodyPlatform.Location = new System.Drawing.Point(440, 35);
            this.comboBodyPlatform.Margin = new System.Windows.Forms.Padding(5);
            this.comboBodyPlatform.Name = "comboBodyPlatform";
            this.comboBodyPlatform.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBodyPlatform.Size = new System.Drawing.Size(200, 20);
            this.comboBodyPlatform.TabIndex = 11;
            this.comboBodyPlatform.SelectedIndexChanged += new System.EventHandler(this.comboBodyPlatform_SelectedIndexChanged);
            // 
            // labelControl13
            // 
            this.labelControl13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl13.Location = new System.Drawing.Point(5, 128);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(109, 14);
            this.labelControl13.TabIndex = 24;
            this.labelControl13.Text = UITools.GTR("Z轴最大行程(mm)：");
            // 
            // comboControllerPlatform
            // 
            this.comboControllerPlatform.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboControllerPlatform.Location = new System.Drawing.Point(440, 5);
            this.comboControllerPlatform.Margin = new System.Windows.Forms.Padding(5);
            this.comboControllerPlatform.Name = "comboControllerPlatform";
            this.comboControllerPlatform.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboControllerPlatform.Size = new System.Drawing.Size(200, 20);
            this.comboControllerPlatform.TabIndex = 9;
            this.comboControllerPlatform.SelectedIndexChanged += new System.EventHandler(this.comboControllerPlatform_SelectedIndexChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl10.Location = new System.Drawing.Point(334, 128);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(79, 14);
            this.labelControl10.TabIndex = 16;
            this.labelControl10.Text = UITools.GTR("减速机品牌2：");
            // 
            // comboProductCategory
            // 
            this.comboProductCategory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboProductCategory.Location = new System.Drawing.Point(124, 35);
            this.comboProductCategory.Margin = new System.Windows.Forms.Padding(5);
            this.comboProductCategory.Name = "comboProductCategory";
            this.comboProductCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboProductCategory.Size = new System.Drawing.Size(200, 20);
            this.comboProductCategory.TabIndex = 3;
            this.comboProductCategory.SelectedIndexChanged += new System.EventHandler(this.comboProductCategory_SelectedIndexChanged);
            // 
            // textArmLength
            // 
            this.textArmLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textArmLength.Location = new System.Drawing.Point(122, 93);
            this.textArmLength.Name = "textArmLength";
            this.textArmLength.Size = new System.Drawing.Size(200, 20);
            this.textArmLength.TabIndex = 23;
            this.textArmLength.EditValueChanged += new System.EventHandler(this.textArmLength_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl7.Location = new System.Drawing.Point(334, 98);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(79, 14);
            this.labelControl7.TabIndex = 14;
            this.labelControl7.Text = UITools.GTR("减速机品牌1：");
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Location = new System.Drawing.Point(5, 68);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(64, 14);
            this.labelControl11.TabIndex = 20;
            this.labelControl11.Text = UITools.GTR("负载(kg)：");
            // 
            // textLoad
            // 
            this.textLoad.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textLoad.Location = new System.Drawing.Point(122, 63);
            this.textLoad.Name = "textLoad";
            this.textLoad.Size = new System.Drawing.Size(200, 20);
            this.textLoad.TabIndex = 21;
            this.textLoad.EditValueChanged += new System.EventHandler(this.textLoad_EditValueChanged);
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl8.Location = new System.Drawing.Point(334, 68);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(65, 14);
            this.labelControl8.TabIndex = 12;
            this.labelControl8.Text = UITools.GTR("丝杆/花键：");
            // 
            // labelControl12
            // 
            this.labelControl12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Location = new System.Drawing.Point(5, 98);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(71, 14);
            this.labelControl12.TabIndex = 22;
            this.labelControl12.Text = UITools.GTR("臂长(mm)：");
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(5, 158);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = UITools.GTR("安装环境：");
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(334, 38);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(84, 14);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = UITools.GTR("本体平台标识：");
            // 
            // comboInstallEnvironment
            // 
            this.comboInstallEnvironment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboInstallEnvironment.Location = new System.Drawing.Point(124, 155);
            this.comboInstallEnvironment.Margin = new System.Windows.Forms.Padding(5);
            this.comboInstallEnvironment.Name = "comboInstallEnvironment";
            this.comboInstallEnvironment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboInstallEnvironment.Size = new System.Drawing.Size(200, 20);
            this.comboInstallEnvironment.TabIndex = 5;
            this.comboInstallEnvironment.SelectedIndexChanged += new System.EventHandler(this.comboInstallEnvironment_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(5, 188);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(72, 14);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = UITools.GTR("拖地线标识：");
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(334, 8);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(96, 14);
            this.labelControl6.TabIndex = 8;
            this.labelControl6.Text = UITools.GTR("控制器平台标识：");
            // 
            // comboWireID
            // 
            this.comboWireID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboWireID.Location = new System.Drawing.Point(124, 185);
            this.comboWireID.Margin = new System.Windows.Forms.Padding(5);
            this.comboWireID.Name = "comboWireID";
            this.comboWireID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboWireID.Size = new System.Drawing.Size(200, 20);
            this.comboWireID.TabIndex = 7;
            this.comboWireID.SelectedIndexChanged += new System.EventHandler(this.comboWireID_SelectedIndexChanged);
            // 
            // textEditMachineCode
            // 
            this.textEditMachineCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEditMachineCode.Location = new System.Drawing.Point(132, 29);
            this.textEditMachineCode.Margin = new System.Windows.Forms.Padding(5);
            this.textEditMachineCode.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEditMachineCode.Name = "textEditMachineCode";
            this.textEditMachineCode.Size = new System.Drawing.Size(199, 20);
            this.textEditMachineCode.TabIndex = 32;
            this.textEditMachineCode.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.textEditMachineCode_InvalidValue);
            this.textEditMachineCode.EditValueChanged += new System.EventHandler(this.textEditMachineCode_EditValueChanged);
            // 
            // labelControl16
            // 
            this.labelControl16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl16.Location = new System.Drawing.Point(5, 32);
            this.labelControl16.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(60, 14);
            this.labelControl16.TabIndex = 30;
            this.labelControl16.Text = UITools.GTR("整机编码：");
            // 
            // textEditRobotNameNew
            // 
            this.textEditRobotNameNew.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEditRobotNameNew.EditValue = "新的机型名称";
            this.textEditRobotNameNew.Location = new System.Drawing.Point(123, 467);
            this.textEditRobotNameNew.Margin = new System.Windows.Forms.Padding(5);
            this.textEditRobotNameNew.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEditRobotNameNew.Name = "textEditRobotNameNew";
            this.textEditRobotNameNew.Size = new System.Drawing.Size(310, 20);
            this.textEditRobotNameNew.TabIndex = 29;
            // 
            // labelControl15
            // 
            this.labelControl15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl15.Location = new System.Drawing.Point(5, 470);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(72, 14);
            this.labelControl15.TabIndex = 28;
            this.labelControl15.Text = UITools.GTR("新机型名称：");
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnConfirm.AutoSize = true;
            this.panelTop.SetColumnSpan(this.btnConfirm, 2);
            this.btnConfirm.Location = new System.Drawing.Point(179, 497);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(5);
            this.btnConfirm.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(80, 25);
            this.btnConfirm.TabIndex = 2;
            this.btnConfirm.Text = UITools.GTR("确定");
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTop.SetColumnSpan(this.groupBox1, 3);
            this.groupBox1.Controls.Add(this.inoTableLayoutPanel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(5, 297);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(669, 160);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.Text = UITools.GTR("其他");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl19, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.simpleBtnAddIRCB, 0, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.checkedComboBoxIRCBType, 1, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl16, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.textEditMachineCode, 1, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl17, 0, 2);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(12, 33);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 5;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(645, 115);
            this.inoTableLayoutPanel2.TabIndex = 35;
            // 
            // labelControl19
            // 
            this.labelControl19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl19.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl19.Appearance.Options.UseForeColor = true;
            this.inoTableLayoutPanel2.SetColumnSpan(this.labelControl19, 2);
            this.labelControl19.Location = new System.Drawing.Point(5, 5);
            this.labelControl19.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(552, 14);
            this.labelControl19.TabIndex = 34;
            this.labelControl19.Text = UITools.GTR("注意事项：可以手动输入新机型名称；负载、臂长和适用的控制柜型号这三个框要填对，其他的不做要求");
            // 
            // simpleBtnAddIRCB
            // 
            this.simpleBtnAddIRCB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.simpleBtnAddIRCB.AutoSize = true;
            this.simpleBtnAddIRCB.Location = new System.Drawing.Point(23, 85);
            this.simpleBtnAddIRCB.Margin = new System.Windows.Forms.Padding(5);
            this.simpleBtnAddIRCB.MinimumSize = new System.Drawing.Size(80, 25);
            this.simpleBtnAddIRCB.Name = "simpleBtnAddIRCB";
            this.simpleBtnAddIRCB.Size = new System.Drawing.Size(80, 25);
            this.simpleBtnAddIRCB.TabIndex = 33;
            this.simpleBtnAddIRCB.Text = UITools.GTR("新增柜型");
            this.simpleBtnAddIRCB.ToolTip = UITools.GTR("柜型不存在，请单击此按钮新增柜型");
            this.simpleBtnAddIRCB.Click += new System.EventHandler(this.simpleBtnAddIRCB_Click);
            // 
            // checkedComboBoxIRCBType
            // 
            this.checkedComboBoxIRCBType.Location = new System.Drawing.Point(130, 57);
            this.checkedComboBoxIRCBType.Name = "checkedComboBoxIRCBType";
            this.checkedComboBoxIRCBType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxIRCBType.Size = new System.Drawing.Size(200, 20);
            this.checkedComboBoxIRCBType.TabIndex = 34;
            // 
            // labelControl17
            // 
            this.labelControl17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl17.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl17.Appearance.Options.UseFont = true;
            this.labelControl17.Location = new System.Drawing.Point(5, 60);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(117, 14);
            this.labelControl17.TabIndex = 28;
            this.labelControl17.Text = UITools.GTR("适用的控制柜型号：");
            // 
            // panelTop
            // 
            this.panelTop.AutoSize = true;
            this.panelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTop.ColumnCount = 6;
            this.panelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelTop.Controls.Add(this.btnConfirm, 0, 4);
            this.panelTop.Controls.Add(this.textEditRobotNameNew, 1, 3);
            this.panelTop.Controls.Add(this.groupBox1, 0, 2);
            this.panelTop.Controls.Add(this.labelControl15, 0, 3);
            this.panelTop.Controls.Add(this.labelRobotNameBase, 1, 0);
            this.panelTop.Controls.Add(this.labelControl18, 0, 0);
            this.panelTop.Controls.Add(this.groupMain, 0, 1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.RowCount = 6;
            this.panelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelTop.Size = new System.Drawing.Size(741, 547);
            this.panelTop.TabIndex = 34;
            // 
            // RobotAddView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(741, 547);
            this.Controls.Add(this.panelTop);
            this.DoubleBuffered = true;
            this.Name = "RobotAddView";
            ((System.ComponentModel.ISupportInitialize)(this.groupMain)).EndInit();
            this.groupMain.ResumeLayout(false);
            this.groupMain.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboNoStandardID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboReducer3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSeriesID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboReducer2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textZAxisStroke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboReducer1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboScrewRod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBodyPlatform.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboControllerPlatform.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboProductCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textArmLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInstallEnvironment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboWireID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMachineCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRobotNameNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxIRCBType.Properties)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
