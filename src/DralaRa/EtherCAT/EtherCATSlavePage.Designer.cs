using SyvaTia.Business;

namespace DralaRa.EtherCAT
{
    partial class EtherCATSlavePage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {     
            this.components = new System.ComponentModel.Container();
            this.tabSlave = new DevExpress.XtraTab.XtraTabControl();
            this.tabInfo = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.labelNameECAT = new DevExpress.XtraEditors.LabelControl();
            this.labelInstruction = new DevExpress.XtraEditors.LabelControl();
            this.labelPlate = new DevExpress.XtraEditors.LabelControl();
            this.labelVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelID = new DevExpress.XtraEditors.LabelControl();
            this.labelType = new DevExpress.XtraEditors.LabelControl();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.labelModelID = new DevExpress.XtraEditors.LabelControl();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.labelSupplier = new DevExpress.XtraEditors.LabelControl();
            this.labelGroup = new DevExpress.XtraEditors.LabelControl();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl48 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl49 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl50 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl51 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl52 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl53 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl54 = new DevExpress.XtraEditors.LabelControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.tableGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.groupChannel0 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEnableChannel0 = new DevExpress.XtraEditors.CheckEdit();
            this.labelTransMode0 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxTransMode0 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBrokenFlag0 = new DevExpress.XtraEditors.CheckEdit();
            this.checkOverrunFlag0 = new DevExpress.XtraEditors.CheckEdit();
            this.checkPeakHold0 = new DevExpress.XtraEditors.CheckEdit();
            this.labelFilterParam0 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxFilterParam0 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelStop0 = new DevExpress.XtraEditors.LabelControl();
            this.labelAnalogQuantity0 = new DevExpress.XtraEditors.LabelControl();
            this.textAnalogQuantity0 = new DevExpress.XtraEditors.TextEdit();
            this.labelUnit0 = new DevExpress.XtraEditors.LabelControl();
            this.labelEqual0 = new DevExpress.XtraEditors.LabelControl();
            this.labelDigitalquantity0 = new DevExpress.XtraEditors.LabelControl();
            this.numericDigitalquantity0 = new System.Windows.Forms.NumericUpDown();
            this.radioToZero0 = new System.Windows.Forms.RadioButton();
            this.radioMaintain0 = new System.Windows.Forms.RadioButton();
            this.radioPresets0 = new System.Windows.Forms.RadioButton();
            this.groupChannel3 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDigitalquantity3 = new DevExpress.XtraEditors.LabelControl();
            this.checkEnableChannel3 = new DevExpress.XtraEditors.CheckEdit();
            this.labelTransMode3 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxTransMode3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBrokenFlag3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkOverrunFlag3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkPeakHold3 = new DevExpress.XtraEditors.CheckEdit();
            this.labelFilterParam3 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxFilterParam3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelStop3 = new DevExpress.XtraEditors.LabelControl();
            this.labelAnalogQuantity3 = new DevExpress.XtraEditors.LabelControl();
            this.textAnalogQuantity3 = new DevExpress.XtraEditors.TextEdit();
            this.labelUnit3 = new DevExpress.XtraEditors.LabelControl();
            this.labelEqual3 = new DevExpress.XtraEditors.LabelControl();
            this.numericDigitalquantity3 = new System.Windows.Forms.NumericUpDown();
            this.radioToZero3 = new System.Windows.Forms.RadioButton();
            this.radioMaintain3 = new System.Windows.Forms.RadioButton();
            this.radioPresets3 = new System.Windows.Forms.RadioButton();
            this.groupChannel1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.radioToZero1 = new System.Windows.Forms.RadioButton();
            this.labelEqual1 = new DevExpress.XtraEditors.LabelControl();
            this.textAnalogQuantity1 = new DevExpress.XtraEditors.TextEdit();
            this.checkEnableChannel1 = new DevExpress.XtraEditors.CheckEdit();
            this.labelTransMode1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxTransMode1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBrokenFlag1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkOverrunFlag1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkPeakHold1 = new DevExpress.XtraEditors.CheckEdit();
            this.labelFilterParam1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxFilterParam1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelStop1 = new DevExpress.XtraEditors.LabelControl();
            this.labelAnalogQuantity1 = new DevExpress.XtraEditors.LabelControl();
            this.labelUnit1 = new DevExpress.XtraEditors.LabelControl();
            this.labelDigitalquantity1 = new DevExpress.XtraEditors.LabelControl();
            this.numericDigitalquantity1 = new System.Windows.Forms.NumericUpDown();
            this.radioMaintain1 = new System.Windows.Forms.RadioButton();
            this.radioPresets1 = new System.Windows.Forms.RadioButton();
            this.groupChannel2 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEnableChannel2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelTransMode2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxTransMode2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBrokenFlag2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkOverrunFlag2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkPeakHold2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelFilterParam2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxFilterParam2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelStop2 = new DevExpress.XtraEditors.LabelControl();
            this.labelAnalogQuantity2 = new DevExpress.XtraEditors.LabelControl();
            this.textAnalogQuantity2 = new DevExpress.XtraEditors.TextEdit();
            this.labelUnit2 = new DevExpress.XtraEditors.LabelControl();
            this.labelEqual2 = new DevExpress.XtraEditors.LabelControl();
            this.labelDigitalquantity2 = new DevExpress.XtraEditors.LabelControl();
            this.numericDigitalquantity2 = new System.Windows.Forms.NumericUpDown();
            this.radioToZero2 = new System.Windows.Forms.RadioButton();
            this.radioMaintain2 = new System.Windows.Forms.RadioButton();
            this.radioPresets2 = new System.Windows.Forms.RadioButton();
            this.tabSDO = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlSDO = new DevExpress.XtraGrid.GridControl();
            this.gridViewSDO = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPDO = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlPDO = new DevExpress.XtraGrid.GridControl();
            this.gridViewPDO = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabIOMapping = new DevExpress.XtraTab.XtraTabPage();
            this.gridIOMapping = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewIOMapping = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.etherCATSlavePageBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabSlave)).BeginInit();
            this.tabSlave.SuspendLayout();
            this.tabInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tableGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupChannel0)).BeginInit();
            this.groupChannel0.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEnableChannel0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTransMode0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBrokenFlag0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkOverrunFlag0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPeakHold0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFilterParam0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAnalogQuantity0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDigitalquantity0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupChannel3)).BeginInit();
            this.groupChannel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEnableChannel3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTransMode3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBrokenFlag3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkOverrunFlag3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPeakHold3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFilterParam3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAnalogQuantity3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDigitalquantity3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupChannel1)).BeginInit();
            this.groupChannel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textAnalogQuantity1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEnableChannel1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTransMode1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBrokenFlag1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkOverrunFlag1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPeakHold1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFilterParam1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDigitalquantity1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupChannel2)).BeginInit();
            this.groupChannel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEnableChannel2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTransMode2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBrokenFlag2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkOverrunFlag2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPeakHold2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFilterParam2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAnalogQuantity2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDigitalquantity2)).BeginInit();
            this.tabSDO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSDO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSDO)).BeginInit();
            this.tabPDO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPDO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPDO)).BeginInit();
            this.tabIOMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridIOMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIOMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etherCATSlavePageBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tabSlave
            // 
            this.tabSlave.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabSlave.AppearancePage.Header.Options.UseFont = true;
            this.tabSlave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSlave.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.tabSlave.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.tabSlave.Location = new System.Drawing.Point(0, 0);
            this.tabSlave.Margin = new System.Windows.Forms.Padding(2);
            this.tabSlave.Name = "tabSlave";
            this.tabSlave.SelectedTabPage = this.tabInfo;
            this.tabSlave.Size = new System.Drawing.Size(900, 744);
            this.tabSlave.TabIndex = 1;
            this.tabSlave.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabInfo,
            this.tabGeneral,
            this.tabSDO,
            this.tabPDO,
            this.tabIOMapping});
            this.tabSlave.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabSlave_SelectedPageChanged);
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.groupControl1);
            this.tabInfo.Margin = new System.Windows.Forms.Padding(2);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.Size = new System.Drawing.Size(787, 742);
            this.tabInfo.Text = UITools.GTR("信息");
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl1.Controls.Add(this.tableLayoutPanel7);
            this.groupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.groupControl1.Location = new System.Drawing.Point(2, 2);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(444, 250);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = UITools.GTR("概括：");
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.Controls.Add(this.labelNameECAT, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelInstruction, 2, 7);
            this.tableLayoutPanel7.Controls.Add(this.labelPlate, 2, 6);
            this.tableLayoutPanel7.Controls.Add(this.labelVersion, 2, 5);
            this.tableLayoutPanel7.Controls.Add(this.labelID, 2, 4);
            this.tableLayoutPanel7.Controls.Add(this.labelType, 2, 3);
            this.tableLayoutPanel7.Controls.Add(this.labelControl35, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelControl30, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelControl32, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.labelControl33, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.labelControl36, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.labelControl37, 0, 5);
            this.tableLayoutPanel7.Controls.Add(this.labelModelID, 0, 6);
            this.tableLayoutPanel7.Controls.Add(this.labelControl39, 0, 7);
            this.tableLayoutPanel7.Controls.Add(this.labelSupplier, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelGroup, 2, 2);
            this.tableLayoutPanel7.Controls.Add(this.labelControl47, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelControl48, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelControl49, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.labelControl50, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.labelControl51, 1, 4);
            this.tableLayoutPanel7.Controls.Add(this.labelControl52, 1, 5);
            this.tableLayoutPanel7.Controls.Add(this.labelControl53, 1, 6);
            this.tableLayoutPanel7.Controls.Add(this.labelControl54, 1, 7);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(15, 24);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 9;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.Size = new System.Drawing.Size(427, 224);
            this.tableLayoutPanel7.TabIndex = 2;
            // 
            // labelNameECAT
            // 
            this.labelNameECAT.Location = new System.Drawing.Point(50, 2);
            this.labelNameECAT.Margin = new System.Windows.Forms.Padding(2);
            this.labelNameECAT.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelNameECAT.Name = "labelNameECAT";
            this.labelNameECAT.Size = new System.Drawing.Size(375, 24);
            this.labelNameECAT.TabIndex = 16;
            this.labelNameECAT.Text = UITools.GTR("EtherCAT-SlaveStation");
            // 
            // labelInstruction
            // 
            this.labelInstruction.Location = new System.Drawing.Point(50, 198);
            this.labelInstruction.Margin = new System.Windows.Forms.Padding(2);
            this.labelInstruction.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelInstruction.Name = "labelInstruction";
            this.labelInstruction.Size = new System.Drawing.Size(375, 24);
            this.labelInstruction.TabIndex = 15;
            this.labelInstruction.Text = UITools.GTR("EtherCAT-SlaveStation");
            // 
            // labelPlate
            // 
            this.labelPlate.Location = new System.Drawing.Point(50, 170);
            this.labelPlate.Margin = new System.Windows.Forms.Padding(2);
            this.labelPlate.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelPlate.Name = "labelPlate";
            this.labelPlate.Size = new System.Drawing.Size(375, 24);
            this.labelPlate.TabIndex = 15;
            this.labelPlate.Text = UITools.GTR("Slave");
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(50, 142);
            this.labelVersion.Margin = new System.Windows.Forms.Padding(2);
            this.labelVersion.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(375, 24);
            this.labelVersion.TabIndex = 15;
            this.labelVersion.Text = UITools.GTR("Revision = 00000000");
            // 
            // labelID
            // 
            this.labelID.Location = new System.Drawing.Point(50, 114);
            this.labelID.Margin = new System.Windows.Forms.Padding(2);
            this.labelID.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(375, 24);
            this.labelID.TabIndex = 15;
            this.labelID.Text = UITools.GTR("100000");
            // 
            // labelType
            // 
            this.labelType.Location = new System.Drawing.Point(50, 86);
            this.labelType.Margin = new System.Windows.Forms.Padding(2);
            this.labelType.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(375, 24);
            this.labelType.TabIndex = 15;
            this.labelType.Text = UITools.GTR("0");
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(2, 2);
            this.labelControl35.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl35.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(24, 24);
            this.labelControl35.TabIndex = 6;
            this.labelControl35.Text = UITools.GTR("名称");
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(2, 30);
            this.labelControl30.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl30.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(36, 24);
            this.labelControl30.TabIndex = 7;
            this.labelControl30.Text = UITools.GTR("供应商");
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(2, 58);
            this.labelControl32.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl32.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(12, 24);
            this.labelControl32.TabIndex = 8;
            this.labelControl32.Text = UITools.GTR("组");
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(2, 86);
            this.labelControl33.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl33.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(24, 24);
            this.labelControl33.TabIndex = 9;
            this.labelControl33.Text = UITools.GTR("类型");
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(2, 114);
            this.labelControl36.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl36.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(12, 24);
            this.labelControl36.TabIndex = 10;
            this.labelControl36.Text = UITools.GTR("ID");
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(2, 142);
            this.labelControl37.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl37.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(24, 24);
            this.labelControl37.TabIndex = 11;
            this.labelControl37.Text = UITools.GTR("版本");
            // 
            // labelModelID
            // 
            this.labelModelID.Location = new System.Drawing.Point(2, 170);
            this.labelModelID.Margin = new System.Windows.Forms.Padding(2);
            this.labelModelID.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelModelID.Name = "labelModelID";
            this.labelModelID.Size = new System.Drawing.Size(36, 24);
            this.labelModelID.TabIndex = 12;
            this.labelModelID.Text = UITools.GTR("板块号");
            // 
            // labelControl39
            // 
            this.labelControl39.Location = new System.Drawing.Point(2, 198);
            this.labelControl39.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl39.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(24, 24);
            this.labelControl39.TabIndex = 13;
            this.labelControl39.Text = UITools.GTR("说明");
            // 
            // labelSupplier
            // 
            this.labelSupplier.Location = new System.Drawing.Point(50, 30);
            this.labelSupplier.Margin = new System.Windows.Forms.Padding(2);
            this.labelSupplier.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelSupplier.Name = "labelSupplier";
            this.labelSupplier.Size = new System.Drawing.Size(375, 24);
            this.labelSupplier.TabIndex = 4;
            this.labelSupplier.Text = UITools.GTR("Braneza");
            // 
            // labelGroup
            // 
            this.labelGroup.Location = new System.Drawing.Point(50, 58);
            this.labelGroup.Margin = new System.Windows.Forms.Padding(2);
            this.labelGroup.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(375, 24);
            this.labelGroup.TabIndex = 14;
            this.labelGroup.Text = UITools.GTR("Slave");
            // 
            // labelControl47
            // 
            this.labelControl47.Location = new System.Drawing.Point(42, 2);
            this.labelControl47.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl47.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(4, 24);
            this.labelControl47.TabIndex = 17;
            this.labelControl47.Text = UITools.GTR(":");
            // 
            // labelControl48
            // 
            this.labelControl48.Location = new System.Drawing.Point(42, 30);
            this.labelControl48.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl48.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl48.Name = "labelControl48";
            this.labelControl48.Size = new System.Drawing.Size(4, 24);
            this.labelControl48.TabIndex = 18;
            this.labelControl48.Text = UITools.GTR(":");
            // 
            // labelControl49
            // 
            this.labelControl49.Location = new System.Drawing.Point(42, 58);
            this.labelControl49.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl49.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl49.Name = "labelControl49";
            this.labelControl49.Size = new System.Drawing.Size(4, 24);
            this.labelControl49.TabIndex = 19;
            this.labelControl49.Text = UITools.GTR(":");
            // 
            // labelControl50
            // 
            this.labelControl50.Location = new System.Drawing.Point(42, 86);
            this.labelControl50.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl50.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl50.Name = "labelControl50";
            this.labelControl50.Size = new System.Drawing.Size(4, 24);
            this.labelControl50.TabIndex = 20;
            this.labelControl50.Text = UITools.GTR(":");
            // 
            // labelControl51
            // 
            this.labelControl51.Location = new System.Drawing.Point(42, 114);
            this.labelControl51.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl51.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl51.Name = "labelControl51";
            this.labelControl51.Size = new System.Drawing.Size(4, 24);
            this.labelControl51.TabIndex = 21;
            this.labelControl51.Text = UITools.GTR(":");
            // 
            // labelControl52
            // 
            this.labelControl52.Location = new System.Drawing.Point(42, 142);
            this.labelControl52.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl52.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl52.Name = "labelControl52";
            this.labelControl52.Size = new System.Drawing.Size(4, 24);
            this.labelControl52.TabIndex = 22;
            this.labelControl52.Text = UITools.GTR(":");
            // 
            // labelControl53
            // 
            this.labelControl53.Location = new System.Drawing.Point(42, 170);
            this.labelControl53.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl53.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl53.Name = "labelControl53";
            this.labelControl53.Size = new System.Drawing.Size(4, 24);
            this.labelControl53.TabIndex = 23;
            this.labelControl53.Text = UITools.GTR(":");
            // 
            // labelControl54
            // 
            this.labelControl54.Location = new System.Drawing.Point(42, 198);
            this.labelControl54.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl54.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl54.Name = "labelControl54";
            this.labelControl54.Size = new System.Drawing.Size(4, 24);
            this.labelControl54.TabIndex = 24;
            this.labelControl54.Text = UITools.GTR(":");
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.tableGeneral);
            this.tabGeneral.Margin = new System.Windows.Forms.Padding(2);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(787, 742);
            this.tabGeneral.Text = UITools.GTR("一般配置");
            // 
            // tableGeneral
            // 
            this.tableGeneral.AutoSize = true;
            this.tableGeneral.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableGeneral.ColumnCount = 1;
            this.tableGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableGeneral.Controls.Add(this.groupChannel0, 0, 0);
            this.tableGeneral.Controls.Add(this.groupChannel3, 0, 3);
            this.tableGeneral.Controls.Add(this.groupChannel1, 0, 1);
            this.tableGeneral.Controls.Add(this.groupChannel2, 0, 2);
            this.tableGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableGeneral.Location = new System.Drawing.Point(0, 0);
            this.tableGeneral.Margin = new System.Windows.Forms.Padding(2);
            this.tableGeneral.Name = "tableGeneral";
            this.tableGeneral.RowCount = 4;
            this.tableGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableGeneral.Size = new System.Drawing.Size(787, 742);
            this.tableGeneral.TabIndex = 8;
            // 
            // groupChannel0
            // 
            this.groupChannel0.AutoSize = true;
            this.groupChannel0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupChannel0.Controls.Add(this.tableLayoutPanel2);
            this.groupChannel0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupChannel0.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.groupChannel0.Location = new System.Drawing.Point(4, 4);
            this.groupChannel0.Margin = new System.Windows.Forms.Padding(4);
            this.groupChannel0.MinimumSize = new System.Drawing.Size(750, 128);
            this.groupChannel0.Name = "groupChannel0";
            this.groupChannel0.Padding = new System.Windows.Forms.Padding(8);
            this.groupChannel0.Size = new System.Drawing.Size(779, 143);
            this.groupChannel0.TabIndex = 0;
            this.groupChannel0.Text = UITools.GTR("通道-0");
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 11;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.checkEnableChannel0, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelTransMode0, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxTransMode0, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkBrokenFlag0, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.checkOverrunFlag0, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.checkPeakHold0, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelFilterParam0, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxFilterParam0, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelStop0, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelAnalogQuantity0, 4, 3);
            this.tableLayoutPanel2.Controls.Add(this.textAnalogQuantity0, 6, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelUnit0, 7, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelEqual0, 8, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelDigitalquantity0, 9, 3);
            this.tableLayoutPanel2.Controls.Add(this.numericDigitalquantity0, 10, 3);
            this.tableLayoutPanel2.Controls.Add(this.radioToZero0, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.radioMaintain0, 6, 1);
            this.tableLayoutPanel2.Controls.Add(this.radioPresets0, 6, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 31);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(759, 102);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // checkEnableChannel0
            // 
            this.checkEnableChannel0.Location = new System.Drawing.Point(2, 2);
            this.checkEnableChannel0.Margin = new System.Windows.Forms.Padding(2);
            this.checkEnableChannel0.MinimumSize = new System.Drawing.Size(70, 20);
            this.checkEnableChannel0.Name = "checkEnableChannel0";
            this.checkEnableChannel0.Properties.Caption = UITools.GTR("使能通道");
            this.checkEnableChannel0.Size = new System.Drawing.Size(70, 20);
            this.checkEnableChannel0.TabIndex = 0;
            this.checkEnableChannel0.CheckStateChanged += new System.EventHandler(this.checkEnableChannel_CheckedChanged);
            // 
            // labelTransMode0
            // 
            this.labelTransMode0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTransMode0.Location = new System.Drawing.Point(2, 26);
            this.labelTransMode0.Margin = new System.Windows.Forms.Padding(2);
            this.labelTransMode0.MinimumSize = new System.Drawing.Size(70, 20);
            this.labelTransMode0.Name = "labelTransMode0";
            this.labelTransMode0.Size = new System.Drawing.Size(71, 20);
            this.labelTransMode0.TabIndex = 1;
            this.labelTransMode0.Text = UITools.GTR("转换模式：");
            // 
            // comboBoxTransMode0
            // 
            this.comboBoxTransMode0.AllowDrop = true;
            this.comboBoxTransMode0.Location = new System.Drawing.Point(77, 26);
            this.comboBoxTransMode0.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxTransMode0.MinimumSize = new System.Drawing.Size(157, 19);
            this.comboBoxTransMode0.Name = "comboBoxTransMode0";
            this.comboBoxTransMode0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxTransMode0.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxTransMode0.Size = new System.Drawing.Size(158, 20);
            this.comboBoxTransMode0.TabIndex = 2;
            this.comboBoxTransMode0.SelectedIndexChanged += new System.EventHandler(this.comboBoxTransMode_SelectedIndexChanged);
            // 
            // checkBrokenFlag0
            // 
            this.checkBrokenFlag0.Location = new System.Drawing.Point(2, 74);
            this.checkBrokenFlag0.Margin = new System.Windows.Forms.Padding(2);
            this.checkBrokenFlag0.Name = "checkBrokenFlag0";
            this.checkBrokenFlag0.Properties.AutoWidth = true;
            this.checkBrokenFlag0.Properties.Caption = UITools.GTR("断线标志");
            this.checkBrokenFlag0.Size = new System.Drawing.Size(71, 20);
            this.checkBrokenFlag0.TabIndex = 5;
            this.checkBrokenFlag0.CheckStateChanged += new System.EventHandler(this.checkBoxOtherParam_CheckedChanged);
            // 
            // checkOverrunFlag0
            // 
            this.checkOverrunFlag0.AutoSizeInLayoutControl = true;
            this.checkOverrunFlag0.Location = new System.Drawing.Point(77, 74);
            this.checkOverrunFlag0.Margin = new System.Windows.Forms.Padding(2);
            this.checkOverrunFlag0.MinimumSize = new System.Drawing.Size(70, 20);
            this.checkOverrunFlag0.Name = "checkOverrunFlag0";
            this.checkOverrunFlag0.Properties.AutoWidth = true;
            this.checkOverrunFlag0.Properties.Caption = UITools.GTR("超限标志");
            this.checkOverrunFlag0.Size = new System.Drawing.Size(71, 20);
            this.checkOverrunFlag0.TabIndex = 6;
            this.checkOverrunFlag0.CheckStateChanged += new System.EventHandler(this.checkBoxOtherParam_CheckedChanged);
            // 
            // checkPeakHold0
            // 
            this.checkPeakHold0.AutoSizeInLayoutControl = true;
            this.checkPeakHold0.Location = new System.Drawing.Point(239, 74);
            this.checkPeakHold0.Margin = new System.Windows.Forms.Padding(2);
            this.checkPeakHold0.MinimumSize = new System.Drawing.Size(70, 20);
            this.checkPeakHold0.Name = "checkPeakHold0";
            this.checkPeakHold0.Properties.AutoWidth = true;
            this.checkPeakHold0.Properties.Caption = UITools.GTR("峰值保持功能");
            this.checkPeakHold0.Size = new System.Drawing.Size(95, 20);
            this.checkPeakHold0.TabIndex = 7;
            this.checkPeakHold0.CheckStateChanged += new System.EventHandler(this.checkBoxOtherParam_CheckedChanged);
            // 
            // labelFilterParam0
            // 
            this.labelFilterParam0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFilterParam0.Location = new System.Drawing.Point(2, 50);
            this.labelFilterParam0.Margin = new System.Windows.Forms.Padding(2);
            this.labelFilterParam0.MinimumSize = new System.Drawing.Size(70, 20);
            this.labelFilterParam0.Name = "labelFilterParam0";
            this.labelFilterParam0.Size = new System.Drawing.Size(71, 20);
            this.labelFilterParam0.TabIndex = 3;
            this.labelFilterParam0.Text = UITools.GTR("滤波参数：");
            // 
            // comboBoxFilterParam0
            // 
            this.comboBoxFilterParam0.Location = new System.Drawing.Point(77, 50);
            this.comboBoxFilterParam0.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxFilterParam0.Name = "comboBoxFilterParam0";
            this.comboBoxFilterParam0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxFilterParam0.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxFilterParam0.Size = new System.Drawing.Size(94, 20);
            this.comboBoxFilterParam0.TabIndex = 4;
            this.comboBoxFilterParam0.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilterParam_SelectedIndexChanged);
            // 
            // labelStop0
            // 
            this.labelStop0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStop0.Location = new System.Drawing.Point(360, 2);
            this.labelStop0.Margin = new System.Windows.Forms.Padding(2);
            this.labelStop0.Name = "labelStop0";
            this.labelStop0.Size = new System.Drawing.Size(120, 20);
            this.labelStop0.TabIndex = 8;
            this.labelStop0.Text = UITools.GTR("停止后输出状态：");
            // 
            // labelAnalogQuantity0
            // 
            this.labelAnalogQuantity0.Appearance.Options.UseTextOptions = true;
            this.labelAnalogQuantity0.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelAnalogQuantity0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelAnalogQuantity0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAnalogQuantity0.Location = new System.Drawing.Point(360, 74);
            this.labelAnalogQuantity0.Margin = new System.Windows.Forms.Padding(2);
            this.labelAnalogQuantity0.Name = "labelAnalogQuantity0";
            this.labelAnalogQuantity0.Size = new System.Drawing.Size(120, 26);
            this.labelAnalogQuantity0.TabIndex = 12;
            this.labelAnalogQuantity0.Text = UITools.GTR("模拟量：");
            // 
            // textAnalogQuantity0
            // 
            this.textAnalogQuantity0.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textAnalogQuantity0.Location = new System.Drawing.Point(484, 77);
            this.textAnalogQuantity0.Margin = new System.Windows.Forms.Padding(2);
            this.textAnalogQuantity0.Name = "textAnalogQuantity0";
            this.textAnalogQuantity0.Size = new System.Drawing.Size(89, 20);
            this.textAnalogQuantity0.TabIndex = 13;
            this.textAnalogQuantity0.Leave += new System.EventHandler(this.EditValueChanged);
            // 
            // labelUnit0
            // 
            this.labelUnit0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelUnit0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit0.Location = new System.Drawing.Point(577, 74);
            this.labelUnit0.Margin = new System.Windows.Forms.Padding(2);
            this.labelUnit0.Name = "labelUnit0";
            this.labelUnit0.Size = new System.Drawing.Size(8, 26);
            this.labelUnit0.TabIndex = 14;
            this.labelUnit0.Text = UITools.GTR("V");
            // 
            // labelEqual0
            // 
            this.labelEqual0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelEqual0.Location = new System.Drawing.Point(589, 74);
            this.labelEqual0.Margin = new System.Windows.Forms.Padding(2);
            this.labelEqual0.Name = "labelEqual0";
            this.labelEqual0.Size = new System.Drawing.Size(8, 19);
            this.labelEqual0.TabIndex = 15;
            this.labelEqual0.Text = UITools.GTR("=");
            // 
            // labelDigitalquantity0
            // 
            this.labelDigitalquantity0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelDigitalquantity0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDigitalquantity0.Location = new System.Drawing.Point(601, 74);
            this.labelDigitalquantity0.Margin = new System.Windows.Forms.Padding(2);
            this.labelDigitalquantity0.Name = "labelDigitalquantity0";
            this.labelDigitalquantity0.Size = new System.Drawing.Size(45, 26);
            this.labelDigitalquantity0.TabIndex = 16;
            this.labelDigitalquantity0.Text = UITools.GTR("数字量：");
            // 
            // numericDigitalquantity0
            // 
            this.numericDigitalquantity0.Location = new System.Drawing.Point(650, 74);
            this.numericDigitalquantity0.Margin = new System.Windows.Forms.Padding(2);
            this.numericDigitalquantity0.Maximum = new decimal(new int[] {
            20400,
            0,
            0,
            0});
            this.numericDigitalquantity0.Minimum = new decimal(new int[] {
            20400,
            0,
            0,
            -2147483648});
            this.numericDigitalquantity0.Name = "numericDigitalquantity0";
            this.numericDigitalquantity0.Size = new System.Drawing.Size(90, 22);
            this.numericDigitalquantity0.TabIndex = 22;
            this.numericDigitalquantity0.Leave += new System.EventHandler(this.EditValueChanged);
            // 
            // radioToZero0
            // 
            this.radioToZero0.AutoSize = true;
            this.radioToZero0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioToZero0.Location = new System.Drawing.Point(484, 2);
            this.radioToZero0.Margin = new System.Windows.Forms.Padding(2);
            this.radioToZero0.Name = "radioToZero0";
            this.radioToZero0.Size = new System.Drawing.Size(89, 20);
            this.radioToZero0.TabIndex = 23;
            this.radioToZero0.TabStop = true;
            this.radioToZero0.Text = UITools.GTR("输出清零");
            this.radioToZero0.UseVisualStyleBackColor = true;
            this.radioToZero0.Click += new System.EventHandler(this.radioButtonOutputState_CheckStateChanged);
            // 
            // radioMaintain0
            // 
            this.radioMaintain0.AutoSize = true;
            this.radioMaintain0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioMaintain0.Location = new System.Drawing.Point(484, 26);
            this.radioMaintain0.Margin = new System.Windows.Forms.Padding(2);
            this.radioMaintain0.Name = "radioMaintain0";
            this.radioMaintain0.Size = new System.Drawing.Size(89, 20);
            this.radioMaintain0.TabIndex = 24;
            this.radioMaintain0.TabStop = true;
            this.radioMaintain0.Text = UITools.GTR("输出保持");
            this.radioMaintain0.UseVisualStyleBackColor = true;
            this.radioMaintain0.Click += new System.EventHandler(this.radioButtonOutputState_CheckStateChanged);
            // 
            // radioPresets0
            // 
            this.radioPresets0.AutoSize = true;
            this.radioPresets0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioPresets0.Location = new System.Drawing.Point(484, 50);
            this.radioPresets0.Margin = new System.Windows.Forms.Padding(2);
            this.radioPresets0.Name = "radioPresets0";
            this.radioPresets0.Size = new System.Drawing.Size(89, 20);
            this.radioPresets0.TabIndex = 25;
            this.radioPresets0.TabStop = true;
            this.radioPresets0.Text = UITools.GTR("输出预设值");
            this.radioPresets0.UseVisualStyleBackColor = true;
            this.radioPresets0.Click += new System.EventHandler(this.radioButtonOutputState_CheckStateChanged);
            // 
            // groupChannel3
            // 
            this.groupChannel3.AutoSize = true;
            this.groupChannel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupChannel3.Controls.Add(this.tableLayoutPanel5);
            this.groupChannel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupChannel3.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.groupChannel3.Location = new System.Drawing.Point(4, 457);
            this.groupChannel3.Margin = new System.Windows.Forms.Padding(4);
            this.groupChannel3.MinimumSize = new System.Drawing.Size(488, 128);
            this.groupChannel3.Name = "groupChannel3";
            this.groupChannel3.Padding = new System.Windows.Forms.Padding(8);
            this.groupChannel3.Size = new System.Drawing.Size(779, 143);
            this.groupChannel3.TabIndex = 3;
            this.groupChannel3.Text = UITools.GTR("通道-3");
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel5.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel5.ColumnCount = 12;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.labelDigitalquantity3, 10, 3);
            this.tableLayoutPanel5.Controls.Add(this.checkEnableChannel3, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelTransMode3, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.comboBoxTransMode3, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.checkBrokenFlag3, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.checkOverrunFlag3, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.checkPeakHold3, 2, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelFilterParam3, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.comboBoxFilterParam3, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.labelStop3, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelAnalogQuantity3, 5, 3);
            this.tableLayoutPanel5.Controls.Add(this.textAnalogQuantity3, 7, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelUnit3, 8, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelEqual3, 9, 3);
            this.tableLayoutPanel5.Controls.Add(this.numericDigitalquantity3, 11, 3);
            this.tableLayoutPanel5.Controls.Add(this.radioToZero3, 7, 0);
            this.tableLayoutPanel5.Controls.Add(this.radioMaintain3, 7, 1);
            this.tableLayoutPanel5.Controls.Add(this.radioPresets3, 7, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(10, 31);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.Size = new System.Drawing.Size(759, 102);
            this.tableLayoutPanel5.TabIndex = 6;
            // 
            // labelDigitalquantity3
            // 
            this.labelDigitalquantity3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelDigitalquantity3.Location = new System.Drawing.Point(594, 74);
            this.labelDigitalquantity3.Margin = new System.Windows.Forms.Padding(2);
            this.labelDigitalquantity3.Name = "labelDigitalquantity3";
            this.labelDigitalquantity3.Size = new System.Drawing.Size(45, 19);
            this.labelDigitalquantity3.TabIndex = 23;
            this.labelDigitalquantity3.Text = UITools.GTR("数字量：");
            // 
            // checkEnableChannel3
            // 
            this.checkEnableChannel3.Location = new System.Drawing.Point(2, 2);
            this.checkEnableChannel3.Margin = new System.Windows.Forms.Padding(2);
            this.checkEnableChannel3.MinimumSize = new System.Drawing.Size(70, 20);
            this.checkEnableChannel3.Name = "checkEnableChannel3";
            this.checkEnableChannel3.Properties.Caption = UITools.GTR("使能通道");
            this.checkEnableChannel3.Size = new System.Drawing.Size(70, 20);
            this.checkEnableChannel3.TabIndex = 0;
            this.checkEnableChannel3.CheckStateChanged += new System.EventHandler(this.checkEnableChannel_CheckedChanged);
            // 
            // labelTransMode3
            // 
            this.labelTransMode3.Location = new System.Drawing.Point(2, 26);
            this.labelTransMode3.Margin = new System.Windows.Forms.Padding(2);
            this.labelTransMode3.MinimumSize = new System.Drawing.Size(70, 20);
            this.labelTransMode3.Name = "labelTransMode3";
            this.labelTransMode3.Size = new System.Drawing.Size(70, 20);
            this.labelTransMode3.TabIndex = 1;
            this.labelTransMode3.Text = UITools.GTR("转换模式：");
            // 
            // comboBoxTransMode3
            // 
            this.comboBoxTransMode3.AllowDrop = true;
            this.comboBoxTransMode3.Location = new System.Drawing.Point(76, 26);
            this.comboBoxTransMode3.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxTransMode3.MinimumSize = new System.Drawing.Size(157, 19);
            this.comboBoxTransMode3.Name = "comboBoxTransMode3";
            this.comboBoxTransMode3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxTransMode3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxTransMode3.Size = new System.Drawing.Size(158, 20);
            this.comboBoxTransMode3.TabIndex = 2;
            this.comboBoxTransMode3.SelectedIndexChanged += new System.EventHandler(this.comboBoxTransMode_SelectedIndexChanged);
            // 
            // checkBrokenFlag3
            // 
            this.checkBrokenFlag3.Location = new System.Drawing.Point(2, 74);
            this.checkBrokenFlag3.Margin = new System.Windows.Forms.Padding(2);
            this.checkBrokenFlag3.MinimumSize = new System.Drawing.Size(70, 20);
            this.checkBrokenFlag3.Name = "checkBrokenFlag3";
            this.checkBrokenFlag3.Properties.Caption = UITools.GTR("断线标志");
            this.checkBrokenFlag3.Size = new System.Drawing.Size(70, 20);
            this.checkBrokenFlag3.TabIndex = 5;
            this.checkBrokenFlag3.CheckStateChanged += new System.EventHandler(this.checkBoxOtherParam_CheckedChanged);
            // 
            // checkOverrunFlag3
            // 
            this.checkOverrunFlag3.AutoSizeInLayoutControl = true;
            this.checkOverrunFlag3.Location = new System.Drawing.Point(76, 74);
            this.checkOverrunFlag3.Margin = new System.Windows.Forms.Padding(2);
            this.checkOverrunFlag3.MinimumSize = new System.Drawing.Size(70, 20);
            this.checkOverrunFlag3.Name = "checkOverrunFlag3";
            this.checkOverrunFlag3.Properties.Caption = UITools.GTR("超限标志");
            this.checkOverrunFlag3.Size = new System.Drawing.Size(70, 20);
            this.checkOverrunFlag3.TabIndex = 6;
            this.checkOverrunFlag3.CheckStateChanged += new System.EventHandler(this.checkBoxOtherParam_CheckedChanged);
            // 
            // checkPeakHold3
            // 
            this.checkPeakHold3.AutoSizeInLayoutControl = true;
            this.checkPeakHold3.Location = new System.Drawing.Point(238, 74);
            this.checkPeakHold3.Margin = new System.Windows.Forms.Padding(2);
            this.checkPeakHold3.MinimumSize = new System.Drawing.Size(89, 20);
            this.checkPeakHold3.Name = "checkPeakHold3";
            this.checkPeakHold3.Properties.Caption = UITools.GTR("峰值保持功能");
            this.checkPeakHold3.Size = new System.Drawing.Size(89, 20);
            this.checkPeakHold3.TabIndex = 7;
            this.checkPeakHold3.CheckStateChanged += new System.EventHandler(this.checkBoxOtherParam_CheckedChanged);
            // 
            // labelFilterParam3
            // 
            this.labelFilterParam3.Location = new System.Drawing.Point(2, 50);
            this.labelFilterParam3.Margin = new System.Windows.Forms.Padding(2);
            this.labelFilterParam3.MinimumSize = new System.Drawing.Size(70, 20);
            this.labelFilterParam3.Name = "labelFilterParam3";
            this.labelFilterParam3.Size = new System.Drawing.Size(70, 20);
            this.labelFilterParam3.TabIndex = 3;
            this.labelFilterParam3.Text = UITools.GTR("滤波参数：");
            // 
            // comboBoxFilterParam3
            // 
            this.comboBoxFilterParam3.Location = new System.Drawing.Point(76, 50);
            this.comboBoxFilterParam3.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxFilterParam3.Name = "comboBoxFilterParam3";
            this.comboBoxFilterParam3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxFilterParam3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxFilterParam3.Size = new System.Drawing.Size(94, 20);
            this.comboBoxFilterParam3.TabIndex = 4;
            this.comboBoxFilterParam3.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilterParam_SelectedIndexChanged);
            // 
            // labelStop3
            // 
            this.labelStop3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStop3.Location = new System.Drawing.Point(353, 2);
            this.labelStop3.Margin = new System.Windows.Forms.Padding(2);
            this.labelStop3.Name = "labelStop3";
            this.labelStop3.Size = new System.Drawing.Size(120, 20);
            this.labelStop3.TabIndex = 8;
            this.labelStop3.Text = UITools.GTR("停止后输出状态：");
            // 
            // labelAnalogQuantity3
            // 
            this.labelAnalogQuantity3.Appearance.Options.UseTextOptions = true;
            this.labelAnalogQuantity3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelAnalogQuantity3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelAnalogQuantity3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAnalogQuantity3.Location = new System.Drawing.Point(353, 74);
            this.labelAnalogQuantity3.Margin = new System.Windows.Forms.Padding(2);
            this.labelAnalogQuantity3.Name = "labelAnalogQuantity3";
            this.labelAnalogQuantity3.Size = new System.Drawing.Size(120, 26);
            this.labelAnalogQuantity3.TabIndex = 16;
            this.labelAnalogQuantity3.Text = UITools.GTR("模拟量：");
            // 
            // textAnalogQuantity3
            // 
            this.textAnalogQuantity3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textAnalogQuantity3.Location = new System.Drawing.Point(477, 77);
            this.textAnalogQuantity3.Margin = new System.Windows.Forms.Padding(2);
            this.textAnalogQuantity3.Name = "textAnalogQuantity3";
            this.textAnalogQuantity3.Size = new System.Drawing.Size(89, 20);
            this.textAnalogQuantity3.TabIndex = 20;
            this.textAnalogQuantity3.Leave += new System.EventHandler(this.EditValueChanged);
            // 
            // labelUnit3
            // 
            this.labelUnit3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelUnit3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit3.Location = new System.Drawing.Point(570, 74);
            this.labelUnit3.Margin = new System.Windows.Forms.Padding(2);
            this.labelUnit3.Name = "labelUnit3";
            this.labelUnit3.Size = new System.Drawing.Size(8, 26);
            this.labelUnit3.TabIndex = 21;
            this.labelUnit3.Text = UITools.GTR("V");
            // 
            // labelEqual3
            // 
            this.labelEqual3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelEqual3.Location = new System.Drawing.Point(582, 74);
            this.labelEqual3.Margin = new System.Windows.Forms.Padding(2);
            this.labelEqual3.Name = "labelEqual3";
            this.labelEqual3.Size = new System.Drawing.Size(8, 19);
            this.labelEqual3.TabIndex = 22;
            this.labelEqual3.Text = UITools.GTR("=");
            // 
            // numericDigitalquantity3
            // 
            this.numericDigitalquantity3.Location = new System.Drawing.Point(643, 74);
            this.numericDigitalquantity3.Margin = new System.Windows.Forms.Padding(2);
            this.numericDigitalquantity3.Maximum = new decimal(new int[] {
            20400,
            0,
            0,
            0});
            this.numericDigitalquantity3.Minimum = new decimal(new int[] {
            20400,
            0,
            0,
            -2147483648});
            this.numericDigitalquantity3.Name = "numericDigitalquantity3";
            this.numericDigitalquantity3.Size = new System.Drawing.Size(90, 22);
            this.numericDigitalquantity3.TabIndex = 25;
            this.numericDigitalquantity3.Leave += new System.EventHandler(this.EditValueChanged);
            // 
            // radioToZero3
            // 
            this.radioToZero3.AutoSize = true;
            this.radioToZero3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioToZero3.Location = new System.Drawing.Point(477, 2);
            this.radioToZero3.Margin = new System.Windows.Forms.Padding(2);
            this.radioToZero3.Name = "radioToZero3";
            this.radioToZero3.Size = new System.Drawing.Size(89, 20);
            this.radioToZero3.TabIndex = 26;
            this.radioToZero3.TabStop = true;
            this.radioToZero3.Text = UITools.GTR("输出清零");
            this.radioToZero3.UseVisualStyleBackColor = true;
            this.radioToZero3.Click += new System.EventHandler(this.radioButtonOutputState_CheckStateChanged);
            // 
            // radioMaintain3
            // 
            this.radioMaintain3.AutoSize = true;
            this.radioMaintain3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioMaintain3.Location = new System.Drawing.Point(477, 26);
            this.radioMaintain3.Margin = new System.Windows.Forms.Padding(2);
            this.radioMaintain3.Name = "radioMaintain3";
            this.radioMaintain3.Size = new System.Drawing.Size(89, 20);
            this.radioMaintain3.TabIndex = 27;
            this.radioMaintain3.TabStop = true;
            this.radioMaintain3.Text = UITools.GTR("输出保持");
            this.radioMaintain3.UseVisualStyleBackColor = true;
            this.radioMaintain3.Click += new System.EventHandler(this.radioButtonOutputState_CheckStateChanged);
            // 
            // radioPresets3
            // 
            this.radioPresets3.AutoSize = true;
            this.radioPresets3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioPresets3.Location = new System.Drawing.Point(477, 50);
            this.radioPresets3.Margin = new System.Windows.Forms.Padding(2);
            this.radioPresets3.Name = "radioPresets3";
            this.radioPresets3.Size = new System.Drawing.Size(89, 20);
            this.radioPresets3.TabIndex = 28;
            this.radioPresets3.TabStop = true;
            this.radioPresets3.Text = UITools.GTR("输出预设值");
            this.radioPresets3.UseVisualStyleBackColor = true;
            this.radioPresets3.Click += new System.EventHandler(this.radioButtonOutputState_CheckStateChanged);
            // 
            // groupChannel1
            // 
            this.groupChannel1.AutoSize = true;
            this.groupChannel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupChannel1.Controls.Add(this.tableLayoutPanel3);
            this.groupChannel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupChannel1.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.groupChannel1.Location = new System.Drawing.Point(4, 155);
            this.groupChannel1.Margin = new System.Windows.Forms.Padding(4);
            this.groupChannel1.MinimumSize = new System.Drawing.Size(488, 128);
            this.groupChannel1.Name = "groupChannel1";
            this.groupChannel1.Padding = new System.Windows.Forms.Padding(8);
            this.groupChannel1.Size = new System.Drawing.Size(779, 143);
            this.groupChannel1.TabIndex = 1;
            this.groupChannel1.Text = UITools.GTR("通道-1");
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 11;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.radioToZero1, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelEqual1, 8, 3);
            this.tableLayoutPanel3.Controls.Add(this.textAnalogQuantity1, 6, 3);
            this.tableLayoutPanel3.Controls.Add(this.checkEnableChannel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelTransMode1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxTransMode1, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.checkBrokenFlag1, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.checkOverrunFlag1, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.checkPeakHold1, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelFilterParam1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxFilterParam1, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelStop1, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelAnalogQuantity1, 5, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelUnit1, 7, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelDigitalquantity1, 9, 3);
            this.tableLayoutPanel3.Controls.Add(this.numericDigitalquantity1, 10, 3);
            this.tableLayoutPanel3.Controls.Add(this.radioMaintain1, 6, 1);
            this.tableLayoutPanel3.Controls.Add(this.radioPresets1, 6, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(10, 31);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(759, 102);
            this.tableLayoutPanel3.TabIndex = 6;
            // 
            // radioToZero1
            // 
            this.radioToZero1.AutoSize = true;
            this.radioToZero1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioToZero1.Location = new System.Drawing.Point(484, 2);
            this.radioToZero1.Margin = new System.Windows.Forms.Padding(2);
            this.radioToZero1.Name = "radioToZero1";
            this.radioToZero1.Size = new System.Drawing.Size(89, 20);
            this.radioToZero1.TabIndex = 26;
            this.radioToZero1.TabStop = true;
            this.radioToZero1.Text = UITools.GTR("输出清零");
            this.radioToZero1.UseVisualStyleBackColor = true;
            this.radioToZero1.Click += new System.EventHandler(this.radioButtonOutputState_CheckStateChanged);
            // 
            // labelEqual1
            // 
            this.labelEqual1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelEqual1.Location = new System.Drawing.Point(589, 74);
            this.labelEqual1.Margin = new System.Windows.Forms.Padding(2);
            this.labelEqual1.Name = "labelEqual1";
            this.labelEqual1.Size = new System.Drawing.Size(8, 19);
            this.labelEqual1.TabIndex = 18;
            this.labelEqual1.Text = UITools.GTR("=");
            // 
            // textAnalogQuantity1
            // 
            this.textAnalogQuantity1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textAnalogQuantity1.Location = new System.Drawing.Point(484, 77);
            this.textAnalogQuantity1.Margin = new System.Windows.Forms.Padding(2);
            this.textAnalogQuantity1.Name = "textAnalogQuantity1";
            this.textAnalogQuantity1.Size = new System.Drawing.Size(89, 20);
            this.textAnalogQuantity1.TabIndex = 18;
            this.textAnalogQuantity1.Leave += new System.EventHandler(this.EditValueChanged);
            // 
            // checkEnableChannel1
            // 
            this.checkEnableChannel1.Location = new System.Drawing.Point(2, 2);
            this.checkEnableChannel1.Margin = new System.Windows.Forms.Padding(2);
            this.checkEnableChannel1.MinimumSize = new System.Drawing.Size(70, 20);
            this.checkEnableChannel1.Name = "checkEnableChannel1";
            this.checkEnableChannel1.Properties.AutoWidth = true;
            this.checkEnableChannel1.Properties.Caption = UITools.GTR("使能通道");
            this.checkEnableChannel1.Size = new System.Drawing.Size(71, 20);
            this.checkEnableChannel1.TabIndex = 0;
            this.checkEnableChannel1.CheckStateChanged += new System.EventHandler(this.checkEnableChannel_CheckedChanged);
            // 
            // labelTransMode1
            // 
            this.labelTransMode1.Location = new System.Drawing.Point(2, 26);
            this.labelTransMode1.Margin = new System.Windows.Forms.Padding(2);
            this.labelTransMode1.MinimumSize = new System.Drawing.Size(70, 20);
            this.labelTransMode1.Name = "labelTransMode1";
            this.labelTransMode1.Size = new System.Drawing.Size(70, 20);
            this.labelTransMode1.TabIndex = 1;
            this.labelTransMode1.Text = UITools.GTR("转换模式：");
            // 
            // comboBoxTransMode1
            // 
            this.comboBoxTransMode1.AllowDrop = true;
            this.comboBoxTransMode1.Location = new System.Drawing.Point(77, 26);
            this.comboBoxTransMode1.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxTransMode1.MinimumSize = new System.Drawing.Size(157, 19);
            this.comboBoxTransMode1.Name = "comboBoxTransMode1";
            this.comboBoxTransMode1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxTransMode1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxTransMode1.Size = new System.Drawing.Size(158, 20);
            this.comboBoxTransMode1.TabIndex = 2;
            this.comboBoxTransMode1.SelectedIndexChanged += new System.EventHandler(this.comboBoxTransMode_SelectedIndexChanged);
            // 
            // checkBrokenFlag1
            // 
            this.checkBrokenFlag1.Location = new System.Drawing.Point(2, 74);
            this.checkBrokenFlag1.Margin = new System.Windows.Forms.Padding(2);
            this.checkBrokenFlag1.MinimumSize = new System.Drawing.Size(70, 20);
            this.checkBrokenFlag1.Name = "checkBrokenFlag1";
            this.checkBrokenFlag1.Properties.AutoWidth = true;
            this.checkBrokenFlag1.Properties.Caption = UITools.GTR("断线标志");
            this.checkBrokenFlag1.Size = new System.Drawing.Size(71, 20);
            this.checkBrokenFlag1.TabIndex = 5;
            this.checkBrokenFlag1.CheckStateChanged += new System.EventHandler(this.checkBoxOtherParam_CheckedChanged);
            // 
            // checkOverrunFlag1
            // 
            this.checkOverrunFlag1.AutoSizeInLayoutControl = true;
            this.checkOverrunFlag1.Location = new System.Drawing.Point(77, 74);
            this.checkOverrunFlag1.Margin = new System.Windows.Forms.Padding(2);
            this.checkOverrunFlag1.MinimumSize = new System.Drawing.Size(70, 20);
            this.checkOverrunFlag1.Name = "checkOverrunFlag1";
            this.checkOverrunFlag1.Properties.AutoWidth = true;
            this.checkOverrunFlag1.Properties.Caption = UITools.GTR("超限标志");
            this.checkOverrunFlag1.Size = new System.Drawing.Size(71, 20);
            this.checkOverrunFlag1.TabIndex = 6;
            this.checkOverrunFlag1.CheckStateChanged += new System.EventHandler(this.checkBoxOtherParam_CheckedChanged);
            // 
            // checkPeakHold1
            // 
            this.checkPeakHold1.AutoSizeInLayoutControl = true;
            this.checkPeakHold1.Location = new System.Drawing.Point(239, 74);
            this.checkPeakHold1.Margin = new System.Windows.Forms.Padding(2);
            this.checkPeakHold1.MinimumSize = new System.Drawing.Size(89, 20);
            this.checkPeakHold1.Name = "checkPeakHold1";
            this.checkPeakHold1.Properties.AutoWidth = true;
            this.checkPeakHold1.Properties.Caption = UITools.GTR("峰值保持功能");
            this.checkPeakHold1.Size = new System.Drawing.Size(95, 20);
            this.checkPeakHold1.TabIndex = 7;
            this.checkPeakHold1.CheckStateChanged += new System.EventHandler(this.checkBoxOtherParam_CheckedChanged);
            // 
            // labelFilterParam1
            // 
            this.labelFilterParam1.Location = new System.Drawing.Point(2, 50);
            this.labelFilterParam1.Margin = new System.Windows.Forms.Padding(2);
            this.labelFilterParam1.MinimumSize = new System.Drawing.Size(70, 20);
            this.labelFilterParam1.Name = "labelFilterParam1";
            this.labelFilterParam1.Size = new System.Drawing.Size(70, 20);
            this.labelFilterParam1.TabIndex = 3;
            this.labelFilterParam1.Text = UITools.GTR("滤波参数：");
            // 
            // comboBoxFilterParam1
            // 
            this.comboBoxFilterParam1.Location = new System.Drawing.Point(77, 50);
            this.comboBoxFilterParam1.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxFilterParam1.Name = "comboBoxFilterParam1";
            this.comboBoxFilterParam1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxFilterParam1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxFilterParam1.Size = new System.Drawing.Size(94, 20);
            this.comboBoxFilterParam1.TabIndex = 4;
            this.comboBoxFilterParam1.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilterParam_SelectedIndexChanged);
            // 
            // labelStop1
            // 
            this.labelStop1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStop1.Location = new System.Drawing.Point(360, 2);
            this.labelStop1.Margin = new System.Windows.Forms.Padding(2);
            this.labelStop1.Name = "labelStop1";
            this.labelStop1.Size = new System.Drawing.Size(120, 20);
            this.labelStop1.TabIndex = 8;
            this.labelStop1.Text = UITools.GTR("停止后输出状态：");
            // 
            // labelAnalogQuantity1
            // 
            this.labelAnalogQuantity1.Appearance.Options.UseTextOptions = true;
            this.labelAnalogQuantity1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelAnalogQuantity1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelAnalogQuantity1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAnalogQuantity1.Location = new System.Drawing.Point(360, 74);
            this.labelAnalogQuantity1.Margin = new System.Windows.Forms.Padding(2);
            this.labelAnalogQuantity1.Name = "labelAnalogQuantity1";
            this.labelAnalogQuantity1.Size = new System.Drawing.Size(120, 26);
            this.labelAnalogQuantity1.TabIndex = 14;
            this.labelAnalogQuantity1.Text = UITools.GTR("模拟量：");
            // 
            // labelUnit1
            // 
            this.labelUnit1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelUnit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit1.Location = new System.Drawing.Point(577, 74);
            this.labelUnit1.Margin = new System.Windows.Forms.Padding(2);
            this.labelUnit1.Name = "labelUnit1";
            this.labelUnit1.Size = new System.Drawing.Size(8, 26);
            this.labelUnit1.TabIndex = 19;
            this.labelUnit1.Text = UITools.GTR("V");
            // 
            // labelDigitalquantity1
            // 
            this.labelDigitalquantity1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelDigitalquantity1.Location = new System.Drawing.Point(601, 74);
            this.labelDigitalquantity1.Margin = new System.Windows.Forms.Padding(2);
            this.labelDigitalquantity1.Name = "labelDigitalquantity1";
            this.labelDigitalquantity1.Size = new System.Drawing.Size(45, 19);
            this.labelDigitalquantity1.TabIndex = 20;
            this.labelDigitalquantity1.Text = UITools.GTR("数字量：");
            // 
            // numericDigitalquantity1
            // 
            this.numericDigitalquantity1.Location = new System.Drawing.Point(650, 74);
            this.numericDigitalquantity1.Margin = new System.Windows.Forms.Padding(2);
            this.numericDigitalquantity1.Maximum = new decimal(new int[] {
            20400,
            0,
            0,
            0});
            this.numericDigitalquantity1.Minimum = new decimal(new int[] {
            20400,
            0,
            0,
            -2147483648});
            this.numericDigitalquantity1.Name = "numericDigitalquantity1";
            this.numericDigitalquantity1.Size = new System.Drawing.Size(90, 22);
            this.numericDigitalquantity1.TabIndex = 23;
            this.numericDigitalquantity1.Leave += new System.EventHandler(this.EditValueChanged);
            // 
            // radioMaintain1
            // 
            this.radioMaintain1.AutoSize = true;
            this.radioMaintain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioMaintain1.Location = new System.Drawing.Point(484, 26);
            this.radioMaintain1.Margin = new System.Windows.Forms.Padding(2);
            this.radioMaintain1.Name = "radioMaintain1";
            this.radioMaintain1.Size = new System.Drawing.Size(89, 20);
            this.radioMaintain1.TabIndex = 27;
            this.radioMaintain1.TabStop = true;
            this.radioMaintain1.Text = UITools.GTR("输出保持");
            this.radioMaintain1.UseVisualStyleBackColor = true;
            this.radioMaintain1.Click += new System.EventHandler(this.radioButtonOutputState_CheckStateChanged);
            // 
            // radioPresets1
            // 
            this.radioPresets1.AutoSize = true;
            this.radioPresets1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioPresets1.Location = new System.Drawing.Point(484, 50);
            this.radioPresets1.Margin = new System.Windows.Forms.Padding(2);
            this.radioPresets1.Name = "radioPresets1";
            this.radioPresets1.Size = new System.Drawing.Size(89, 20);
            this.radioPresets1.TabIndex = 28;
            this.radioPresets1.TabStop = true;
            this.radioPresets1.Text = UITools.GTR("输出预设值");
            this.radioPresets1.UseVisualStyleBackColor = true;
            this.radioPresets1.Click += new System.EventHandler(this.radioButtonOutputState_CheckStateChanged);
            // 
            // groupChannel2
            // 
            this.groupChannel2.AutoSize = true;
            this.groupChannel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupChannel2.Controls.Add(this.tableLayoutPanel4);
            this.groupChannel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupChannel2.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.groupChannel2.Location = new System.Drawing.Point(4, 306);
            this.groupChannel2.Margin = new System.Windows.Forms.Padding(4);
            this.groupChannel2.MinimumSize = new System.Drawing.Size(488, 128);
            this.groupChannel2.Name = "groupChannel2";
            this.groupChannel2.Padding = new System.Windows.Forms.Padding(8);
            this.groupChannel2.Size = new System.Drawing.Size(779, 143);
            this.groupChannel2.TabIndex = 2;
            this.groupChannel2.Text = UITools.GTR("通道-2");
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel4.ColumnCount = 15;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.checkEnableChannel2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelTransMode2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.comboBoxTransMode2, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.checkBrokenFlag2, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.checkOverrunFlag2, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.checkPeakHold2, 2, 3);
            this.tableLayoutPanel4.Controls.Add(this.labelFilterParam2, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.comboBoxFilterParam2, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelStop2, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelAnalogQuantity2, 5, 3);
            this.tableLayoutPanel4.Controls.Add(this.textAnalogQuantity2, 7, 3);
            this.tableLayoutPanel4.Controls.Add(this.labelUnit2, 11, 3);
            this.tableLayoutPanel4.Controls.Add(this.labelEqual2, 12, 3);
            this.tableLayoutPanel4.Controls.Add(this.labelDigitalquantity2, 13, 3);
            this.tableLayoutPanel4.Controls.Add(this.numericDigitalquantity2, 14, 3);
            this.tableLayoutPanel4.Controls.Add(this.radioToZero2, 7, 0);
            this.tableLayoutPanel4.Controls.Add(this.radioMaintain2, 7, 1);
            this.tableLayoutPanel4.Controls.Add(this.radioPresets2, 7, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(10, 31);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(759, 102);
            this.tableLayoutPanel4.TabIndex = 6;
            // 
            // checkEnableChannel2
            // 
            this.checkEnableChannel2.Location = new System.Drawing.Point(2, 2);
            this.checkEnableChannel2.Margin = new System.Windows.Forms.Padding(2);
            this.checkEnableChannel2.MinimumSize = new System.Drawing.Size(70, 20);
            this.checkEnableChannel2.Name = "checkEnableChannel2";
            this.checkEnableChannel2.Properties.AutoWidth = true;
            this.checkEnableChannel2.Properties.Caption = UITools.GTR("使能通道");
            this.checkEnableChannel2.Size = new System.Drawing.Size(71, 20);
            this.checkEnableChannel2.TabIndex = 0;
            this.checkEnableChannel2.CheckStateChanged += new System.EventHandler(this.checkEnableChannel_CheckedChanged);
            // 
            // labelTransMode2
            // 
            this.labelTransMode2.Location = new System.Drawing.Point(2, 26);
            this.labelTransMode2.Margin = new System.Windows.Forms.Padding(2);
            this.labelTransMode2.MinimumSize = new System.Drawing.Size(70, 20);
            this.labelTransMode2.Name = "labelTransMode2";
            this.labelTransMode2.Size = new System.Drawing.Size(70, 20);
            this.labelTransMode2.TabIndex = 1;
            this.labelTransMode2.Text = UITools.GTR("转换模式：");
            // 
            // comboBoxTransMode2
            // 
            this.comboBoxTransMode2.AllowDrop = true;
            this.comboBoxTransMode2.Location = new System.Drawing.Point(77, 26);
            this.comboBoxTransMode2.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxTransMode2.MinimumSize = new System.Drawing.Size(157, 19);
            this.comboBoxTransMode2.Name = "comboBoxTransMode2";
            this.comboBoxTransMode2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxTransMode2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxTransMode2.Size = new System.Drawing.Size(158, 20);
            this.comboBoxTransMode2.TabIndex = 2;
            this.comboBoxTransMode2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTransMode_SelectedIndexChanged);
            // 
            // checkBrokenFlag2
            // 
            this.checkBrokenFlag2.Location = new System.Drawing.Point(2, 74);
            this.checkBrokenFlag2.Margin = new System.Windows.Forms.Padding(2);
            this.checkBrokenFlag2.MinimumSize = new System.Drawing.Size(70, 20);
            this.checkBrokenFlag2.Name = "checkBrokenFlag2";
            this.checkBrokenFlag2.Properties.AutoWidth = true;
            this.checkBrokenFlag2.Properties.Caption = UITools.GTR("断线标志");
            this.checkBrokenFlag2.Size = new System.Drawing.Size(71, 20);
            this.checkBrokenFlag2.TabIndex = 5;
            this.checkBrokenFlag2.CheckStateChanged += new System.EventHandler(this.checkBoxOtherParam_CheckedChanged);
            // 
            // checkOverrunFlag2
            // 
            this.checkOverrunFlag2.AutoSizeInLayoutControl = true;
            this.checkOverrunFlag2.Location = new System.Drawing.Point(77, 74);
            this.checkOverrunFlag2.Margin = new System.Windows.Forms.Padding(2);
            this.checkOverrunFlag2.MinimumSize = new System.Drawing.Size(70, 20);
            this.checkOverrunFlag2.Name = "checkOverrunFlag2";
            this.checkOverrunFlag2.Properties.AutoWidth = true;
            this.checkOverrunFlag2.Properties.Caption = UITools.GTR("超限标志");
            this.checkOverrunFlag2.Size = new System.Drawing.Size(71, 20);
            this.checkOverrunFlag2.TabIndex = 6;
            this.checkOverrunFlag2.CheckStateChanged += new System.EventHandler(this.checkBoxOtherParam_CheckedChanged);
            // 
            // checkPeakHold2
            // 
            this.checkPeakHold2.AutoSizeInLayoutControl = true;
            this.checkPeakHold2.Location = new System.Drawing.Point(239, 74);
            this.checkPeakHold2.Margin = new System.Windows.Forms.Padding(2);
            this.checkPeakHold2.MinimumSize = new System.Drawing.Size(89, 20);
            this.checkPeakHold2.Name = "checkPeakHold2";
            this.checkPeakHold2.Properties.AutoWidth = true;
            this.checkPeakHold2.Properties.Caption = UITools.GTR("峰值保持功能");
            this.checkPeakHold2.Size = new System.Drawing.Size(95, 20);
            this.checkPeakHold2.TabIndex = 7;
            this.checkPeakHold2.CheckStateChanged += new System.EventHandler(this.checkBoxOtherParam_CheckedChanged);
            // 
            // labelFilterParam2
            // 
            this.labelFilterParam2.Location = new System.Drawing.Point(2, 50);
            this.labelFilterParam2.Margin = new System.Windows.Forms.Padding(2);
            this.labelFilterParam2.MinimumSize = new System.Drawing.Size(70, 20);
            this.labelFilterParam2.Name = "labelFilterParam2";
            this.labelFilterParam2.Size = new System.Drawing.Size(70, 20);
            this.labelFilterParam2.TabIndex = 3;
            this.labelFilterParam2.Text = UITools.GTR("滤波参数：");
            // 
            // comboBoxFilterParam2
            // 
            this.comboBoxFilterParam2.Location = new System.Drawing.Point(77, 50);
            this.comboBoxFilterParam2.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxFilterParam2.Name = "comboBoxFilterParam2";
            this.comboBoxFilterParam2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxFilterParam2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxFilterParam2.Size = new System.Drawing.Size(94, 20);
            this.comboBoxFilterParam2.TabIndex = 4;
            this.comboBoxFilterParam2.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilterParam_SelectedIndexChanged);
            // 
            // labelStop2
            // 
            this.labelStop2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStop2.Location = new System.Drawing.Point(360, 2);
            this.labelStop2.Margin = new System.Windows.Forms.Padding(2);
            this.labelStop2.Name = "labelStop2";
            this.labelStop2.Size = new System.Drawing.Size(120, 20);
            this.labelStop2.TabIndex = 11;
            this.labelStop2.Text = UITools.GTR("停止后输出状态：");
            // 
            // labelAnalogQuantity2
            // 
            this.labelAnalogQuantity2.Appearance.Options.UseTextOptions = true;
            this.labelAnalogQuantity2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelAnalogQuantity2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelAnalogQuantity2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAnalogQuantity2.Location = new System.Drawing.Point(360, 74);
            this.labelAnalogQuantity2.Margin = new System.Windows.Forms.Padding(2);
            this.labelAnalogQuantity2.Name = "labelAnalogQuantity2";
            this.labelAnalogQuantity2.Size = new System.Drawing.Size(120, 26);
            this.labelAnalogQuantity2.TabIndex = 15;
            this.labelAnalogQuantity2.Text = UITools.GTR("模拟量：");
            // 
            // textAnalogQuantity2
            // 
            this.textAnalogQuantity2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textAnalogQuantity2.Location = new System.Drawing.Point(484, 77);
            this.textAnalogQuantity2.Margin = new System.Windows.Forms.Padding(2);
            this.textAnalogQuantity2.Name = "textAnalogQuantity2";
            this.textAnalogQuantity2.Size = new System.Drawing.Size(89, 20);
            this.textAnalogQuantity2.TabIndex = 19;
            this.textAnalogQuantity2.Leave += new System.EventHandler(this.EditValueChanged);
            // 
            // labelUnit2
            // 
            this.labelUnit2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelUnit2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit2.Location = new System.Drawing.Point(577, 74);
            this.labelUnit2.Margin = new System.Windows.Forms.Padding(2);
            this.labelUnit2.Name = "labelUnit2";
            this.labelUnit2.Size = new System.Drawing.Size(8, 26);
            this.labelUnit2.TabIndex = 20;
            this.labelUnit2.Text = UITools.GTR("V");
            // 
            // labelEqual2
            // 
            this.labelEqual2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelEqual2.Location = new System.Drawing.Point(589, 74);
            this.labelEqual2.Margin = new System.Windows.Forms.Padding(2);
            this.labelEqual2.Name = "labelEqual2";
            this.labelEqual2.Size = new System.Drawing.Size(8, 19);
            this.labelEqual2.TabIndex = 21;
            this.labelEqual2.Text = UITools.GTR("=");
            // 
            // labelDigitalquantity2
            // 
            this.labelDigitalquantity2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelDigitalquantity2.Location = new System.Drawing.Point(601, 74);
            this.labelDigitalquantity2.Margin = new System.Windows.Forms.Padding(2);
            this.labelDigitalquantity2.Name = "labelDigitalquantity2";
            this.labelDigitalquantity2.Size = new System.Drawing.Size(45, 19);
            this.labelDigitalquantity2.TabIndex = 22;
            this.labelDigitalquantity2.Text = UITools.GTR("数字量：");
            // 
            // numericDigitalquantity2
            // 
            this.numericDigitalquantity2.Location = new System.Drawing.Point(650, 74);
            this.numericDigitalquantity2.Margin = new System.Windows.Forms.Padding(2);
            this.numericDigitalquantity2.Maximum = new decimal(new int[] {
            20400,
            0,
            0,
            0});
            this.numericDigitalquantity2.Minimum = new decimal(new int[] {
            20400,
            0,
            0,
            -2147483648});
            this.numericDigitalquantity2.Name = "numericDigitalquantity2";
            this.numericDigitalquantity2.Size = new System.Drawing.Size(90, 22);
            this.numericDigitalquantity2.TabIndex = 24;
            this.numericDigitalquantity2.Leave += new System.EventHandler(this.EditValueChanged);
            // 
            // radioToZero2
            // 
            this.radioToZero2.AutoSize = true;
            this.radioToZero2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioToZero2.Location = new System.Drawing.Point(484, 2);
            this.radioToZero2.Margin = new System.Windows.Forms.Padding(2);
            this.radioToZero2.Name = "radioToZero2";
            this.radioToZero2.Size = new System.Drawing.Size(89, 20);
            this.radioToZero2.TabIndex = 25;
            this.radioToZero2.TabStop = true;
            this.radioToZero2.Text = UITools.GTR("输出清零");
            this.radioToZero2.UseVisualStyleBackColor = true;
            this.radioToZero2.Click += new System.EventHandler(this.radioButtonOutputState_CheckStateChanged);
            // 
            // radioMaintain2
            // 
            this.radioMaintain2.AutoSize = true;
            this.radioMaintain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioMaintain2.Location = new System.Drawing.Point(484, 26);
            this.radioMaintain2.Margin = new System.Windows.Forms.Padding(2);
            this.radioMaintain2.Name = "radioMaintain2";
            this.radioMaintain2.Size = new System.Drawing.Size(89, 20);
            this.radioMaintain2.TabIndex = 26;
            this.radioMaintain2.TabStop = true;
            this.radioMaintain2.Text = UITools.GTR("输出保持");
            this.radioMaintain2.UseVisualStyleBackColor = true;
            this.radioMaintain2.Click += new System.EventHandler(this.radioButtonOutputState_CheckStateChanged);
            // 
            // radioPresets2
            // 
            this.radioPresets2.AutoSize = true;
            this.radioPresets2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioPresets2.Location = new System.Drawing.Point(484, 50);
            this.radioPresets2.Margin = new System.Windows.Forms.Padding(2);
            this.radioPresets2.Name = "radioPresets2";
            this.radioPresets2.Size = new System.Drawing.Size(89, 20);
            this.radioPresets2.TabIndex = 27;
            this.radioPresets2.TabStop = true;
            this.radioPresets2.Text = UITools.GTR("输出预设值");
            this.radioPresets2.UseVisualStyleBackColor = true;
            this.radioPresets2.Click += new System.EventHandler(this.radioButtonOutputState_CheckStateChanged);
            // 
            // tabSDO
            // 
            this.tabSDO.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabSDO.Appearance.PageClient.Options.UseBackColor = true;
            this.tabSDO.Controls.Add(this.gridControlSDO);
            this.tabSDO.Margin = new System.Windows.Forms.Padding(2);
            this.tabSDO.Name = "tabSDO";
            this.tabSDO.Size = new System.Drawing.Size(787, 742);
            this.tabSDO.Text = UITools.GTR("启动参数（SDO）");
            // 
            // gridControlSDO
            // 
            this.gridControlSDO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSDO.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.gridControlSDO.Location = new System.Drawing.Point(0, 0);
            this.gridControlSDO.MainView = this.gridViewSDO;
            this.gridControlSDO.Margin = new System.Windows.Forms.Padding(2);
            this.gridControlSDO.Name = "gridControlSDO";
            this.gridControlSDO.Size = new System.Drawing.Size(787, 742);
            this.gridControlSDO.TabIndex = 1;
            this.gridControlSDO.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSDO});
            // 
            // gridViewSDO
            // 
            this.gridViewSDO.DetailHeight = 280;
            this.gridViewSDO.GridControl = this.gridControlSDO;
            this.gridViewSDO.Name = "gridViewSDO";
            this.gridViewSDO.OptionsView.ShowGroupPanel = false;
            this.gridViewSDO.OptionsView.ShowIndicator = false;
            this.gridViewSDO.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            // 
            // tabPDO
            // 
            this.tabPDO.Controls.Add(this.gridControlPDO);
            this.tabPDO.Margin = new System.Windows.Forms.Padding(2);
            this.tabPDO.Name = "tabPDO";
            this.tabPDO.Size = new System.Drawing.Size(787, 742);
            this.tabPDO.Text = UITools.GTR("过程数据（PDO）");
            // 
            // gridControlPDO
            // 
            this.gridControlPDO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlPDO.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.gridControlPDO.Location = new System.Drawing.Point(0, 0);
            this.gridControlPDO.MainView = this.gridViewPDO;
            this.gridControlPDO.Margin = new System.Windows.Forms.Padding(2);
            this.gridControlPDO.Name = "gridControlPDO";
            this.gridControlPDO.Size = new System.Drawing.Size(787, 742);
            this.gridControlPDO.TabIndex = 2;
            this.gridControlPDO.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPDO});
            // 
            // gridViewPDO
            // 
            this.gridViewPDO.DetailHeight = 280;
            this.gridViewPDO.GridControl = this.gridControlPDO;
            this.gridViewPDO.Name = "gridViewPDO";
            this.gridViewPDO.OptionsView.ShowGroupPanel = false;
            this.gridViewPDO.OptionsView.ShowIndicator = false;
            this.gridViewPDO.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            // 
            // tabIOMapping
            // 
            this.tabIOMapping.Controls.Add(this.gridIOMapping);
            this.tabIOMapping.Margin = new System.Windows.Forms.Padding(2);
            this.tabIOMapping.Name = "tabIOMapping";
            this.tabIOMapping.Size = new System.Drawing.Size(787, 742);
            this.tabIOMapping.Text = UITools.GTR("I/O映射");
            // 
            // gridIOMapping
            // 
            this.gridIOMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridIOMapping.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.gridIOMapping.Location = new System.Drawing.Point(0, 0);
            this.gridIOMapping.MainView = this.gridViewIOMapping;
            this.gridIOMapping.Margin = new System.Windows.Forms.Padding(4);
            this.gridIOMapping.Name = "gridIOMapping";
            this.gridIOMapping.Size = new System.Drawing.Size(787, 742);
            this.gridIOMapping.TabIndex = 0;
            this.gridIOMapping.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewIOMapping});
            // 
            // gridViewIOMapping
            // 
            this.gridViewIOMapping.DetailHeight = 280;
            this.gridViewIOMapping.GridControl = this.gridIOMapping;
            this.gridViewIOMapping.Name = "gridViewIOMapping";
            this.gridViewIOMapping.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridViewIOMapping.OptionsView.ShowGroupPanel = false;
            this.gridViewIOMapping.OptionsView.ShowIndicator = false;
            this.gridViewIOMapping.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridViewIOMapping.DoubleClick += new System.EventHandler(this.gridViewIOMapping_DoubleClick);
            // 
            // etherCATSlavePageBindingSource
            // 
            this.etherCATSlavePageBindingSource.DataSource = typeof(DralaRa.EtherCAT.EtherCATSlavePage);
            // 
            // EtherCATSlavePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabSlave);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(900, 744);
            this.Name = "EtherCATSlavePage";
            this.Size = new System.Drawing.Size(900, 744);
            ((System.ComponentModel.ISupportInitialize)(this.tabSlave)).EndInit();
            this.tabSlave.ResumeLayout(false);
            this.tabInfo.ResumeLayout(false);
            this.tabInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tableGeneral.ResumeLayout(false);
            this.tableGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupChannel0)).EndInit();
            this.groupChannel0.ResumeLayout(false);
            this.groupChannel0.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEnableChannel0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTransMode0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBrokenFlag0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkOverrunFlag0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPeakHold0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFilterParam0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAnalogQuantity0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDigitalquantity0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupChannel3)).EndInit();
            this.groupChannel3.ResumeLayout(false);
            this.groupChannel3.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEnableChannel3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTransMode3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBrokenFlag3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkOverrunFlag3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPeakHold3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFilterParam3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAnalogQuantity3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDigitalquantity3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupChannel1)).EndInit();
            this.groupChannel1.ResumeLayout(false);
            this.groupChannel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textAnalogQuantity1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEnableChannel1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTransMode1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBrokenFlag1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkOverrunFlag1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPeakHold1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFilterParam1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDigitalquantity1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupChannel2)).EndInit();
            this.groupChannel2.ResumeLayout(false);
            this.groupChannel2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEnableChannel2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTransMode2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBrokenFlag2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkOverrunFlag2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPeakHold2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFilterParam2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAnalogQuantity2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDigitalquantity2)).EndInit();
            this.tabSDO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSDO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSDO)).EndInit();
            this.tabPDO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPDO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPDO)).EndInit();
            this.tabIOMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridIOMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIOMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etherCATSlavePageBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
