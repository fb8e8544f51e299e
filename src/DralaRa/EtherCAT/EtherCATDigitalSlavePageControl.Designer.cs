namespace DralaRa.EtherCAT
{
    partial class EtherCATDigitalSlavePage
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
            this.evbevioTableLayoutPanel5 = new SyvaTia.Business.InoTableLayoutPanel();
            this.evbevioTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelStop0 = new DevExpress.XtraEditors.LabelControl();
            this.radioBtnMaintain = new SyvaTia.Business.InoRadioButton();
            this.radioBtnPresetValue = new SyvaTia.Business.InoRadioButton();
            this.panelGroupControl = new SyvaTia.Business.InoPanelControl();
            this.evbevioTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.evbevioGroupControl1 = new SyvaTia.Business.InoGroupControl();
            this.evbevioTableLayoutPanel4 = new SyvaTia.Business.InoTableLayoutPanel();
            this.btn17 = new SyvaTia.Business.InoSimpleButton();
            this.btn16 = new SyvaTia.Business.InoSimpleButton();
            this.btn15 = new SyvaTia.Business.InoSimpleButton();
            this.btn14 = new SyvaTia.Business.InoSimpleButton();
            this.btn13 = new SyvaTia.Business.InoSimpleButton();
            this.btn12 = new SyvaTia.Business.InoSimpleButton();
            this.btn11 = new SyvaTia.Business.InoSimpleButton();
            this.btn10 = new SyvaTia.Business.InoSimpleButton();
            this.evbevioLabelControl11 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl12 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl13 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl14 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl15 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl16 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl17 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl18 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl19 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl20 = new SyvaTia.Business.InoLabelControl();
            this.groupChannel0 = new SyvaTia.Business.InoGroupControl();
            this.evbevioTableLayoutPanel3 = new SyvaTia.Business.InoTableLayoutPanel();
            this.btn07 = new SyvaTia.Business.InoSimpleButton();
            this.btn06 = new SyvaTia.Business.InoSimpleButton();
            this.btn05 = new SyvaTia.Business.InoSimpleButton();
            this.btn04 = new SyvaTia.Business.InoSimpleButton();
            this.btn03 = new SyvaTia.Business.InoSimpleButton();
            this.btn02 = new SyvaTia.Business.InoSimpleButton();
            this.btn01 = new SyvaTia.Business.InoSimpleButton();
            this.btn00 = new SyvaTia.Business.InoSimpleButton();
            this.evbevioLabelControl10 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl9 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl8 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl7 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl6 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl5 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl4 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl3 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl2 = new SyvaTia.Business.InoLabelControl();
            this.evbevioLabelControl1 = new SyvaTia.Business.InoLabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tabSDO = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlSDO = new DevExpress.XtraGrid.GridControl();
            this.gridViewSDO = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPDO = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlPDO = new DevExpress.XtraGrid.GridControl();
            this.gridViewPDO = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabIOMapping = new DevExpress.XtraTab.XtraTabPage();
            this.gridIOMapping = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewIOMapping = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.tabSlave)).BeginInit();
            this.tabSlave.SuspendLayout();
            this.tabInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.evbevioTableLayoutPanel5.SuspendLayout();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelGroupControl)).BeginInit();
            this.panelGroupControl.SuspendLayout();
            this.evbevioTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evbevioGroupControl1)).BeginInit();
            this.evbevioGroupControl1.SuspendLayout();
            this.evbevioTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupChannel0)).BeginInit();
            this.groupChannel0.SuspendLayout();
            this.evbevioTableLayoutPanel3.SuspendLayout();
            this.tabSDO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSDO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSDO)).BeginInit();
            this.tabPDO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPDO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPDO)).BeginInit();
            this.tabIOMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridIOMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIOMapping)).BeginInit();
            this.SuspendLayout();
            // 
            // tabSlave
            // 
            this.tabSlave.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabSlave.AppearancePage.Header.Options.UseFont = true;
            this.tabSlave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSlave.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.tabSlave.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.tabSlave.Location = new System.Drawing.Point(0, 0);
            this.tabSlave.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabSlave.Name = "tabSlave";
            this.tabSlave.SelectedTabPage = this.tabInfo;
            this.tabSlave.Size = new System.Drawing.Size(1200, 930);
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
            this.tabInfo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.Size = new System.Drawing.Size(1198, 898);
            this.tabInfo.Text = SyvaTia.Business.UITools.GTR("信息");
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl1.Controls.Add(this.tableLayoutPanel7);
            this.groupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControl1.Location = new System.Drawing.Point(3, 2);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(591, 304);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = SyvaTia.Business.UITools.GTR("概括：");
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
            this.tableLayoutPanel7.Location = new System.Drawing.Point(20, 30);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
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
            this.tableLayoutPanel7.Size = new System.Drawing.Size(568, 272);
            this.tableLayoutPanel7.TabIndex = 2;
            // 
            // labelNameECAT
            // 
            this.labelNameECAT.Location = new System.Drawing.Point(65, 2);
            this.labelNameECAT.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelNameECAT.MinimumSize = new System.Drawing.Size(500, 30);
            this.labelNameECAT.Name = "labelNameECAT";
            this.labelNameECAT.Size = new System.Drawing.Size(500, 30);
            this.labelNameECAT.TabIndex = 16;
            this.labelNameECAT.Text = SyvaTia.Business.UITools.GTR("EtherCAT-SlaveStation");
            // 
            // labelInstruction
            // 
            this.labelInstruction.Location = new System.Drawing.Point(65, 240);
            this.labelInstruction.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelInstruction.MinimumSize = new System.Drawing.Size(500, 30);
            this.labelInstruction.Name = "labelInstruction";
            this.labelInstruction.Size = new System.Drawing.Size(500, 30);
            this.labelInstruction.TabIndex = 15;
            this.labelInstruction.Text = SyvaTia.Business.UITools.GTR("EtherCAT-SlaveStation");
            // 
            // labelPlate
            // 
            this.labelPlate.Location = new System.Drawing.Point(65, 206);
            this.labelPlate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelPlate.MinimumSize = new System.Drawing.Size(500, 30);
            this.labelPlate.Name = "labelPlate";
            this.labelPlate.Size = new System.Drawing.Size(500, 30);
            this.labelPlate.TabIndex = 15;
            this.labelPlate.Text = SyvaTia.Business.UITools.GTR("Slave");
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(65, 172);
            this.labelVersion.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelVersion.MinimumSize = new System.Drawing.Size(500, 30);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(500, 30);
            this.labelVersion.TabIndex = 15;
            this.labelVersion.Text = SyvaTia.Business.UITools.GTR("Revision = 00000000");
            // 
            // labelID
            // 
            this.labelID.Location = new System.Drawing.Point(65, 138);
            this.labelID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelID.MinimumSize = new System.Drawing.Size(500, 30);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(500, 30);
            this.labelID.TabIndex = 15;
            this.labelID.Text = SyvaTia.Business.UITools.GTR("100000");
            // 
            // labelType
            // 
            this.labelType.Location = new System.Drawing.Point(65, 104);
            this.labelType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelType.MinimumSize = new System.Drawing.Size(500, 30);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(500, 30);
            this.labelType.TabIndex = 15;
            this.labelType.Text = SyvaTia.Business.UITools.GTR("0");
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(3, 2);
            this.labelControl35.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl35.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(30, 30);
            this.labelControl35.TabIndex = 6;
            this.labelControl35.Text = SyvaTia.Business.UITools.GTR("名称");
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(3, 36);
            this.labelControl30.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl30.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(45, 30);
            this.labelControl30.TabIndex = 7;
            this.labelControl30.Text = SyvaTia.Business.UITools.GTR("供应商");
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(3, 70);
            this.labelControl32.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl32.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(15, 30);
            this.labelControl32.TabIndex = 8;
            this.labelControl32.Text = SyvaTia.Business.UITools.GTR("组");
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(3, 104);
            this.labelControl33.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl33.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(30, 30);
            this.labelControl33.TabIndex = 9;
            this.labelControl33.Text = SyvaTia.Business.UITools.GTR("类型");
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(3, 138);
            this.labelControl36.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl36.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(16, 30);
            this.labelControl36.TabIndex = 10;
            this.labelControl36.Text = SyvaTia.Business.UITools.GTR("ID");
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(3, 172);
            this.labelControl37.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl37.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(30, 30);
            this.labelControl37.TabIndex = 11;
            this.labelControl37.Text = SyvaTia.Business.UITools.GTR("版本");
            // 
            // labelModelID
            // 
            this.labelModelID.Location = new System.Drawing.Point(3, 206);
            this.labelModelID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelModelID.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelModelID.Name = "labelModelID";
            this.labelModelID.Size = new System.Drawing.Size(45, 30);
            this.labelModelID.TabIndex = 12;
            this.labelModelID.Text = SyvaTia.Business.UITools.GTR("板块号");
            // 
            // labelControl39
            // 
            this.labelControl39.Location = new System.Drawing.Point(3, 240);
            this.labelControl39.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl39.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(30, 30);
            this.labelControl39.TabIndex = 13;
            this.labelControl39.Text = SyvaTia.Business.UITools.GTR("说明");
            // 
            // labelSupplier
            // 
            this.labelSupplier.Location = new System.Drawing.Point(65, 36);
            this.labelSupplier.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelSupplier.MinimumSize = new System.Drawing.Size(500, 30);
            this.labelSupplier.Name = "labelSupplier";
            this.labelSupplier.Size = new System.Drawing.Size(500, 30);
            this.labelSupplier.TabIndex = 4;
            this.labelSupplier.Text = SyvaTia.Business.UITools.GTR("Braneza");
            // 
            // labelGroup
            // 
            this.labelGroup.Location = new System.Drawing.Point(65, 70);
            this.labelGroup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelGroup.MinimumSize = new System.Drawing.Size(500, 30);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(500, 30);
            this.labelGroup.TabIndex = 14;
            this.labelGroup.Text = SyvaTia.Business.UITools.GTR("Slave");
            // 
            // labelControl47
            // 
            this.labelControl47.Location = new System.Drawing.Point(54, 2);
            this.labelControl47.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl47.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(5, 30);
            this.labelControl47.TabIndex = 17;
            this.labelControl47.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // labelControl48
            // 
            this.labelControl48.Location = new System.Drawing.Point(54, 36);
            this.labelControl48.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl48.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelControl48.Name = "labelControl48";
            this.labelControl48.Size = new System.Drawing.Size(5, 30);
            this.labelControl48.TabIndex = 18;
            this.labelControl48.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // labelControl49
            // 
            this.labelControl49.Location = new System.Drawing.Point(54, 70);
            this.labelControl49.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl49.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelControl49.Name = "labelControl49";
            this.labelControl49.Size = new System.Drawing.Size(5, 30);
            this.labelControl49.TabIndex = 19;
            this.labelControl49.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // labelControl50
            // 
            this.labelControl50.Location = new System.Drawing.Point(54, 104);
            this.labelControl50.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl50.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelControl50.Name = "labelControl50";
            this.labelControl50.Size = new System.Drawing.Size(5, 30);
            this.labelControl50.TabIndex = 20;
            this.labelControl50.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // labelControl51
            // 
            this.labelControl51.Location = new System.Drawing.Point(54, 138);
            this.labelControl51.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl51.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelControl51.Name = "labelControl51";
            this.labelControl51.Size = new System.Drawing.Size(5, 30);
            this.labelControl51.TabIndex = 21;
            this.labelControl51.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // labelControl52
            // 
            this.labelControl52.Location = new System.Drawing.Point(54, 172);
            this.labelControl52.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl52.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelControl52.Name = "labelControl52";
            this.labelControl52.Size = new System.Drawing.Size(5, 30);
            this.labelControl52.TabIndex = 22;
            this.labelControl52.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // labelControl53
            // 
            this.labelControl53.Location = new System.Drawing.Point(54, 206);
            this.labelControl53.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl53.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelControl53.Name = "labelControl53";
            this.labelControl53.Size = new System.Drawing.Size(5, 30);
            this.labelControl53.TabIndex = 23;
            this.labelControl53.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // labelControl54
            // 
            this.labelControl54.Location = new System.Drawing.Point(54, 240);
            this.labelControl54.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl54.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelControl54.Name = "labelControl54";
            this.labelControl54.Size = new System.Drawing.Size(5, 30);
            this.labelControl54.TabIndex = 24;
            this.labelControl54.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.evbevioTableLayoutPanel5);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(1198, 898);
            this.tabGeneral.Text = SyvaTia.Business.UITools.GTR("一般配置");
            // 
            // evbevioTableLayoutPanel5
            // 
            this.evbevioTableLayoutPanel5.AutoSize = true;
            this.evbevioTableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel5.ColumnCount = 1;
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.evbevioTableLayoutPanel5.Controls.Add(this.evbevioTableLayoutPanel1, 0, 0);
            this.evbevioTableLayoutPanel5.Controls.Add(this.panelGroupControl, 0, 1);
            this.evbevioTableLayoutPanel5.Location = new System.Drawing.Point(17, 17);
            this.evbevioTableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel5.Name = "evbevioTableLayoutPanel5";
            this.evbevioTableLayoutPanel5.RowCount = 2;
            this.evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel5.Size = new System.Drawing.Size(859, 286);
            this.evbevioTableLayoutPanel5.TabIndex = 5;
            // 
            // evbevioTableLayoutPanel1
            // 
            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel1.ColumnCount = 3;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelStop0, 0, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.radioBtnMaintain, 1, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.radioBtnPresetValue, 2, 0);
            this.evbevioTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.evbevioTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.RowCount = 1;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(859, 32);
            this.evbevioTableLayoutPanel1.TabIndex = 0;
            // 
            // labelStop0
            // 
            this.labelStop0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStop0.Location = new System.Drawing.Point(3, 2);
            this.labelStop0.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelStop0.Name = "labelStop0";
            this.labelStop0.Size = new System.Drawing.Size(120, 28);
            this.labelStop0.TabIndex = 9;
            this.labelStop0.Text = SyvaTia.Business.UITools.GTR("停止后输出状态：");
            // 
            // radioBtnMaintain
            // 
            this.radioBtnMaintain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioBtnMaintain.AutoSize = true;
            this.radioBtnMaintain.Location = new System.Drawing.Point(131, 5);
            this.radioBtnMaintain.Margin = new System.Windows.Forms.Padding(5);
            this.radioBtnMaintain.Name = "radioBtnMaintain";
            this.radioBtnMaintain.Size = new System.Drawing.Size(119, 22);
            this.radioBtnMaintain.TabIndex = 10;
            this.radioBtnMaintain.TabStop = true;
            this.radioBtnMaintain.Text = SyvaTia.Business.UITools.GTR("全部输出保持");
            this.radioBtnMaintain.UseVisualStyleBackColor = true;
            this.radioBtnMaintain.Click += new System.EventHandler(this.radioBtnStopOutputMode_Click);
            // 
            // radioBtnPresetValue
            // 
            this.radioBtnPresetValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioBtnPresetValue.AutoSize = true;
            this.radioBtnPresetValue.Location = new System.Drawing.Point(260, 5);
            this.radioBtnPresetValue.Margin = new System.Windows.Forms.Padding(5);
            this.radioBtnPresetValue.Name = "radioBtnPresetValue";
            this.radioBtnPresetValue.Size = new System.Drawing.Size(134, 22);
            this.radioBtnPresetValue.TabIndex = 11;
            this.radioBtnPresetValue.TabStop = true;
            this.radioBtnPresetValue.Text = SyvaTia.Business.UITools.GTR("全部输出预设值");
            this.radioBtnPresetValue.UseVisualStyleBackColor = true;
            this.radioBtnPresetValue.Click += new System.EventHandler(this.radioBtnStopOutputMode_Click);
            // 
            // panelGroupControl
            // 
            this.panelGroupControl.AutoSize = true;
            this.panelGroupControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelGroupControl.Controls.Add(this.evbevioTableLayoutPanel2);
            this.panelGroupControl.Location = new System.Drawing.Point(5, 37);
            this.panelGroupControl.Margin = new System.Windows.Forms.Padding(5);
            this.panelGroupControl.Name = "panelGroupControl";
            this.panelGroupControl.Padding = new System.Windows.Forms.Padding(5);
            this.panelGroupControl.Size = new System.Drawing.Size(849, 244);
            this.panelGroupControl.TabIndex = 4;
            // 
            // evbevioTableLayoutPanel2
            // 
            this.evbevioTableLayoutPanel2.AutoSize = true;
            this.evbevioTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel2.ColumnCount = 2;
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.Controls.Add(this.evbevioGroupControl1, 1, 2);
            this.evbevioTableLayoutPanel2.Controls.Add(this.groupChannel0, 1, 1);
            this.evbevioTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 1);
            this.evbevioTableLayoutPanel2.Controls.Add(this.labelControl2, 0, 2);
            this.evbevioTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel2.Location = new System.Drawing.Point(7, 7);
            this.evbevioTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel2.Name = "evbevioTableLayoutPanel2";
            this.evbevioTableLayoutPanel2.RowCount = 3;
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.evbevioTableLayoutPanel2.Size = new System.Drawing.Size(835, 230);
            this.evbevioTableLayoutPanel2.TabIndex = 3;
            // 
            // evbevioGroupControl1
            // 
            this.evbevioGroupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.evbevioGroupControl1.AppearanceCaption.Options.UseFont = true;
            this.evbevioGroupControl1.AutoSize = true;
            this.evbevioGroupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioGroupControl1.Controls.Add(this.evbevioTableLayoutPanel4);
            this.evbevioGroupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioGroupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.evbevioGroupControl1.Location = new System.Drawing.Point(71, 120);
            this.evbevioGroupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioGroupControl1.MinimumSize = new System.Drawing.Size(500, 100);
            this.evbevioGroupControl1.Name = "evbevioGroupControl1";
            this.evbevioGroupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.evbevioGroupControl1.Size = new System.Drawing.Size(759, 105);
            this.evbevioGroupControl1.TabIndex = 2;
            this.evbevioGroupControl1.Text = SyvaTia.Business.UITools.GTR("通道1");
            // 
            // evbevioTableLayoutPanel4
            // 
            this.evbevioTableLayoutPanel4.AutoSize = true;
            this.evbevioTableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel4.ColumnCount = 9;
            this.evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel4.Controls.Add(this.btn17, 8, 1);
            this.evbevioTableLayoutPanel4.Controls.Add(this.btn16, 7, 1);
            this.evbevioTableLayoutPanel4.Controls.Add(this.btn15, 6, 1);
            this.evbevioTableLayoutPanel4.Controls.Add(this.btn14, 5, 1);
            this.evbevioTableLayoutPanel4.Controls.Add(this.btn13, 4, 1);
            this.evbevioTableLayoutPanel4.Controls.Add(this.btn12, 3, 1);
            this.evbevioTableLayoutPanel4.Controls.Add(this.btn11, 2, 1);
            this.evbevioTableLayoutPanel4.Controls.Add(this.btn10, 1, 1);
            this.evbevioTableLayoutPanel4.Controls.Add(this.evbevioLabelControl11, 0, 1);
            this.evbevioTableLayoutPanel4.Controls.Add(this.evbevioLabelControl12, 8, 0);
            this.evbevioTableLayoutPanel4.Controls.Add(this.evbevioLabelControl13, 7, 0);
            this.evbevioTableLayoutPanel4.Controls.Add(this.evbevioLabelControl14, 6, 0);
            this.evbevioTableLayoutPanel4.Controls.Add(this.evbevioLabelControl15, 5, 0);
            this.evbevioTableLayoutPanel4.Controls.Add(this.evbevioLabelControl16, 4, 0);
            this.evbevioTableLayoutPanel4.Controls.Add(this.evbevioLabelControl17, 3, 0);
            this.evbevioTableLayoutPanel4.Controls.Add(this.evbevioLabelControl18, 2, 0);
            this.evbevioTableLayoutPanel4.Controls.Add(this.evbevioLabelControl19, 1, 0);
            this.evbevioTableLayoutPanel4.Controls.Add(this.evbevioLabelControl20, 0, 0);
            this.evbevioTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel4.Location = new System.Drawing.Point(7, 33);
            this.evbevioTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel4.Name = "evbevioTableLayoutPanel4";
            this.evbevioTableLayoutPanel4.RowCount = 2;
            this.evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel4.Size = new System.Drawing.Size(745, 65);
            this.evbevioTableLayoutPanel4.TabIndex = 1;
            // 
            // btn17
            // 
            this.btn17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn17.AutoSize = true;
            this.btn17.Location = new System.Drawing.Point(660, 33);
            this.btn17.Margin = new System.Windows.Forms.Padding(5);
            this.btn17.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn17.Name = "btn17";
            this.btn17.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn17.Size = new System.Drawing.Size(80, 27);
            this.btn17.TabIndex = 16;
            this.btn17.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn17.Click += new System.EventHandler(this.btnChannel1_Click);
            // 
            // btn16
            // 
            this.btn16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn16.AutoSize = true;
            this.btn16.Location = new System.Drawing.Point(570, 33);
            this.btn16.Margin = new System.Windows.Forms.Padding(5);
            this.btn16.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn16.Name = "btn16";
            this.btn16.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn16.Size = new System.Drawing.Size(80, 27);
            this.btn16.TabIndex = 15;
            this.btn16.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn16.Click += new System.EventHandler(this.btnChannel1_Click);
            // 
            // btn15
            // 
            this.btn15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn15.AutoSize = true;
            this.btn15.Location = new System.Drawing.Point(480, 33);
            this.btn15.Margin = new System.Windows.Forms.Padding(5);
            this.btn15.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn15.Name = "btn15";
            this.btn15.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn15.Size = new System.Drawing.Size(80, 27);
            this.btn15.TabIndex = 14;
            this.btn15.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn15.Click += new System.EventHandler(this.btnChannel1_Click);
            // 
            // btn14
            // 
            this.btn14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn14.AutoSize = true;
            this.btn14.Location = new System.Drawing.Point(390, 33);
            this.btn14.Margin = new System.Windows.Forms.Padding(5);
            this.btn14.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn14.Name = "btn14";
            this.btn14.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn14.Size = new System.Drawing.Size(80, 27);
            this.btn14.TabIndex = 13;
            this.btn14.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn14.Click += new System.EventHandler(this.btnChannel1_Click);
            // 
            // btn13
            // 
            this.btn13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn13.AutoSize = true;
            this.btn13.Location = new System.Drawing.Point(300, 33);
            this.btn13.Margin = new System.Windows.Forms.Padding(5);
            this.btn13.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn13.Name = "btn13";
            this.btn13.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn13.Size = new System.Drawing.Size(80, 27);
            this.btn13.TabIndex = 12;
            this.btn13.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn13.Click += new System.EventHandler(this.btnChannel1_Click);
            // 
            // btn12
            // 
            this.btn12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn12.AutoSize = true;
            this.btn12.Location = new System.Drawing.Point(210, 33);
            this.btn12.Margin = new System.Windows.Forms.Padding(5);
            this.btn12.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn12.Name = "btn12";
            this.btn12.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn12.Size = new System.Drawing.Size(80, 27);
            this.btn12.TabIndex = 11;
            this.btn12.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn12.Click += new System.EventHandler(this.btnChannel1_Click);
            // 
            // btn11
            // 
            this.btn11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn11.AutoSize = true;
            this.btn11.Location = new System.Drawing.Point(120, 33);
            this.btn11.Margin = new System.Windows.Forms.Padding(5);
            this.btn11.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn11.Name = "btn11";
            this.btn11.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn11.Size = new System.Drawing.Size(80, 27);
            this.btn11.TabIndex = 10;
            this.btn11.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn11.Click += new System.EventHandler(this.btnChannel1_Click);
            // 
            // btn10
            // 
            this.btn10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn10.AutoSize = true;
            this.btn10.Location = new System.Drawing.Point(30, 33);
            this.btn10.Margin = new System.Windows.Forms.Padding(5);
            this.btn10.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn10.Name = "btn10";
            this.btn10.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn10.Size = new System.Drawing.Size(80, 27);
            this.btn10.TabIndex = 4;
            this.btn10.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn10.Click += new System.EventHandler(this.btnChannel1_Click);
            // 
            // evbevioLabelControl11
            // 
            this.evbevioLabelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl11.Location = new System.Drawing.Point(5, 33);
            this.evbevioLabelControl11.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl11.Name = "evbevioLabelControl11";
            this.evbevioLabelControl11.Size = new System.Drawing.Size(15, 27);
            this.evbevioLabelControl11.TabIndex = 9;
            this.evbevioLabelControl11.Text = SyvaTia.Business.UITools.GTR("I");
            // 
            // evbevioLabelControl12
            // 
            this.evbevioLabelControl12.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl12.Location = new System.Drawing.Point(660, 5);
            this.evbevioLabelControl12.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl12.Name = "evbevioLabelControl12";
            this.evbevioLabelControl12.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl12.TabIndex = 8;
            this.evbevioLabelControl12.Text = SyvaTia.Business.UITools.GTR("7");
            // 
            // evbevioLabelControl13
            // 
            this.evbevioLabelControl13.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl13.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl13.Location = new System.Drawing.Point(570, 5);
            this.evbevioLabelControl13.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl13.Name = "evbevioLabelControl13";
            this.evbevioLabelControl13.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl13.TabIndex = 7;
            this.evbevioLabelControl13.Text = SyvaTia.Business.UITools.GTR("6");
            // 
            // evbevioLabelControl14
            // 
            this.evbevioLabelControl14.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl14.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl14.Location = new System.Drawing.Point(480, 5);
            this.evbevioLabelControl14.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl14.Name = "evbevioLabelControl14";
            this.evbevioLabelControl14.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl14.TabIndex = 6;
            this.evbevioLabelControl14.Text = SyvaTia.Business.UITools.GTR("5");
            // 
            // evbevioLabelControl15
            // 
            this.evbevioLabelControl15.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl15.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl15.Location = new System.Drawing.Point(390, 5);
            this.evbevioLabelControl15.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl15.Name = "evbevioLabelControl15";
            this.evbevioLabelControl15.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl15.TabIndex = 5;
            this.evbevioLabelControl15.Text = SyvaTia.Business.UITools.GTR("4");
            // 
            // evbevioLabelControl16
            // 
            this.evbevioLabelControl16.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl16.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl16.Location = new System.Drawing.Point(300, 5);
            this.evbevioLabelControl16.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl16.Name = "evbevioLabelControl16";
            this.evbevioLabelControl16.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl16.TabIndex = 4;
            this.evbevioLabelControl16.Text = SyvaTia.Business.UITools.GTR("3");
            // 
            // evbevioLabelControl17
            // 
            this.evbevioLabelControl17.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl17.Location = new System.Drawing.Point(210, 5);
            this.evbevioLabelControl17.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl17.Name = "evbevioLabelControl17";
            this.evbevioLabelControl17.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl17.TabIndex = 3;
            this.evbevioLabelControl17.Text = SyvaTia.Business.UITools.GTR("2");
            // 
            // evbevioLabelControl18
            // 
            this.evbevioLabelControl18.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl18.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl18.Location = new System.Drawing.Point(120, 5);
            this.evbevioLabelControl18.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl18.Name = "evbevioLabelControl18";
            this.evbevioLabelControl18.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl18.TabIndex = 2;
            this.evbevioLabelControl18.Text = SyvaTia.Business.UITools.GTR("1");
            // 
            // evbevioLabelControl19
            // 
            this.evbevioLabelControl19.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl19.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl19.Location = new System.Drawing.Point(30, 5);
            this.evbevioLabelControl19.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl19.Name = "evbevioLabelControl19";
            this.evbevioLabelControl19.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl19.TabIndex = 1;
            this.evbevioLabelControl19.Text = SyvaTia.Business.UITools.GTR("0");
            // 
            // evbevioLabelControl20
            // 
            this.evbevioLabelControl20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl20.Location = new System.Drawing.Point(5, 5);
            this.evbevioLabelControl20.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl20.Name = "evbevioLabelControl20";
            this.evbevioLabelControl20.Size = new System.Drawing.Size(15, 18);
            this.evbevioLabelControl20.TabIndex = 0;
            this.evbevioLabelControl20.Text = SyvaTia.Business.UITools.GTR("组");
            // 
            // groupChannel0
            // 
            this.groupChannel0.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupChannel0.AppearanceCaption.Options.UseFont = true;
            this.groupChannel0.AutoSize = true;
            this.groupChannel0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupChannel0.Controls.Add(this.evbevioTableLayoutPanel3);
            this.groupChannel0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupChannel0.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupChannel0.Location = new System.Drawing.Point(71, 5);
            this.groupChannel0.Margin = new System.Windows.Forms.Padding(5);
            this.groupChannel0.MinimumSize = new System.Drawing.Size(500, 100);
            this.groupChannel0.Name = "groupChannel0";
            this.groupChannel0.Padding = new System.Windows.Forms.Padding(5);
            this.groupChannel0.Size = new System.Drawing.Size(759, 105);
            this.groupChannel0.TabIndex = 1;
            this.groupChannel0.Text = SyvaTia.Business.UITools.GTR("通道0");
            // 
            // evbevioTableLayoutPanel3
            // 
            this.evbevioTableLayoutPanel3.AutoSize = true;
            this.evbevioTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel3.ColumnCount = 9;
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.Controls.Add(this.btn07, 8, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.btn06, 7, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.btn05, 6, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.btn04, 5, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.btn03, 4, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.btn02, 3, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.btn01, 2, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.btn00, 1, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.evbevioLabelControl10, 0, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.evbevioLabelControl9, 8, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.evbevioLabelControl8, 7, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.evbevioLabelControl7, 6, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.evbevioLabelControl6, 5, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.evbevioLabelControl5, 4, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.evbevioLabelControl4, 3, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.evbevioLabelControl3, 2, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.evbevioLabelControl2, 1, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.evbevioLabelControl1, 0, 0);
            this.evbevioTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel3.Location = new System.Drawing.Point(7, 33);
            this.evbevioTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel3.Name = "evbevioTableLayoutPanel3";
            this.evbevioTableLayoutPanel3.RowCount = 2;
            this.evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel3.Size = new System.Drawing.Size(745, 65);
            this.evbevioTableLayoutPanel3.TabIndex = 0;
            // 
            // btn07
            // 
            this.btn07.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn07.AutoSize = true;
            this.btn07.Location = new System.Drawing.Point(660, 33);
            this.btn07.Margin = new System.Windows.Forms.Padding(5);
            this.btn07.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn07.Name = "btn07";
            this.btn07.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn07.Size = new System.Drawing.Size(80, 27);
            this.btn07.TabIndex = 16;
            this.btn07.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn07.Click += new System.EventHandler(this.btnChannel0_Click);
            // 
            // btn06
            // 
            this.btn06.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn06.AutoSize = true;
            this.btn06.Location = new System.Drawing.Point(570, 33);
            this.btn06.Margin = new System.Windows.Forms.Padding(5);
            this.btn06.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn06.Name = "btn06";
            this.btn06.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn06.Size = new System.Drawing.Size(80, 27);
            this.btn06.TabIndex = 15;
            this.btn06.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn06.Click += new System.EventHandler(this.btnChannel0_Click);
            // 
            // btn05
            // 
            this.btn05.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn05.AutoSize = true;
            this.btn05.Location = new System.Drawing.Point(480, 33);
            this.btn05.Margin = new System.Windows.Forms.Padding(5);
            this.btn05.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn05.Name = "btn05";
            this.btn05.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn05.Size = new System.Drawing.Size(80, 27);
            this.btn05.TabIndex = 14;
            this.btn05.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn05.Click += new System.EventHandler(this.btnChannel0_Click);
            // 
            // btn04
            // 
            this.btn04.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn04.AutoSize = true;
            this.btn04.Location = new System.Drawing.Point(390, 33);
            this.btn04.Margin = new System.Windows.Forms.Padding(5);
            this.btn04.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn04.Name = "btn04";
            this.btn04.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn04.Size = new System.Drawing.Size(80, 27);
            this.btn04.TabIndex = 13;
            this.btn04.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn04.Click += new System.EventHandler(this.btnChannel0_Click);
            // 
            // btn03
            // 
            this.btn03.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn03.AutoSize = true;
            this.btn03.Location = new System.Drawing.Point(300, 33);
            this.btn03.Margin = new System.Windows.Forms.Padding(5);
            this.btn03.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn03.Name = "btn03";
            this.btn03.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn03.Size = new System.Drawing.Size(80, 27);
            this.btn03.TabIndex = 12;
            this.btn03.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn03.Click += new System.EventHandler(this.btnChannel0_Click);
            // 
            // btn02
            // 
            this.btn02.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn02.AutoSize = true;
            this.btn02.Location = new System.Drawing.Point(210, 33);
            this.btn02.Margin = new System.Windows.Forms.Padding(5);
            this.btn02.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn02.Name = "btn02";
            this.btn02.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn02.Size = new System.Drawing.Size(80, 27);
            this.btn02.TabIndex = 11;
            this.btn02.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn02.Click += new System.EventHandler(this.btnChannel0_Click);
            // 
            // btn01
            // 
            this.btn01.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn01.AutoSize = true;
            this.btn01.Location = new System.Drawing.Point(120, 33);
            this.btn01.Margin = new System.Windows.Forms.Padding(5);
            this.btn01.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn01.Name = "btn01";
            this.btn01.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn01.Size = new System.Drawing.Size(80, 27);
            this.btn01.TabIndex = 10;
            this.btn01.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn01.Click += new System.EventHandler(this.btnChannel0_Click);
            // 
            // btn00
            // 
            this.btn00.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn00.AutoSize = true;
            this.btn00.Location = new System.Drawing.Point(30, 33);
            this.btn00.Margin = new System.Windows.Forms.Padding(5);
            this.btn00.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn00.Name = "btn00";
            this.btn00.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn00.Size = new System.Drawing.Size(80, 27);
            this.btn00.TabIndex = 4;
            this.btn00.Text = SyvaTia.Business.UITools.GTR("FALSE");
            this.btn00.Click += new System.EventHandler(this.btnChannel0_Click);
            // 
            // evbevioLabelControl10
            // 
            this.evbevioLabelControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl10.Location = new System.Drawing.Point(5, 33);
            this.evbevioLabelControl10.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl10.Name = "evbevioLabelControl10";
            this.evbevioLabelControl10.Size = new System.Drawing.Size(15, 27);
            this.evbevioLabelControl10.TabIndex = 9;
            this.evbevioLabelControl10.Text = SyvaTia.Business.UITools.GTR("I");
            // 
            // evbevioLabelControl9
            // 
            this.evbevioLabelControl9.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl9.Location = new System.Drawing.Point(660, 5);
            this.evbevioLabelControl9.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl9.Name = "evbevioLabelControl9";
            this.evbevioLabelControl9.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl9.TabIndex = 8;
            this.evbevioLabelControl9.Text = SyvaTia.Business.UITools.GTR("7");
            // 
            // evbevioLabelControl8
            // 
            this.evbevioLabelControl8.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl8.Location = new System.Drawing.Point(570, 5);
            this.evbevioLabelControl8.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl8.Name = "evbevioLabelControl8";
            this.evbevioLabelControl8.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl8.TabIndex = 7;
            this.evbevioLabelControl8.Text = SyvaTia.Business.UITools.GTR("6");
            // 
            // evbevioLabelControl7
            // 
            this.evbevioLabelControl7.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl7.Location = new System.Drawing.Point(480, 5);
            this.evbevioLabelControl7.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl7.Name = "evbevioLabelControl7";
            this.evbevioLabelControl7.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl7.TabIndex = 6;
            this.evbevioLabelControl7.Text = SyvaTia.Business.UITools.GTR("5");
            // 
            // evbevioLabelControl6
            // 
            this.evbevioLabelControl6.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl6.Location = new System.Drawing.Point(390, 5);
            this.evbevioLabelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl6.Name = "evbevioLabelControl6";
            this.evbevioLabelControl6.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl6.TabIndex = 5;
            this.evbevioLabelControl6.Text = SyvaTia.Business.UITools.GTR("4");
            // 
            // evbevioLabelControl5
            // 
            this.evbevioLabelControl5.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl5.Location = new System.Drawing.Point(300, 5);
            this.evbevioLabelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl5.Name = "evbevioLabelControl5";
            this.evbevioLabelControl5.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl5.TabIndex = 4;
            this.evbevioLabelControl5.Text = SyvaTia.Business.UITools.GTR("3");
            // 
            // evbevioLabelControl4
            // 
            this.evbevioLabelControl4.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl4.Location = new System.Drawing.Point(210, 5);
            this.evbevioLabelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl4.Name = "evbevioLabelControl4";
            this.evbevioLabelControl4.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl4.TabIndex = 3;
            this.evbevioLabelControl4.Text = SyvaTia.Business.UITools.GTR("2");
            // 
            // evbevioLabelControl3
            // 
            this.evbevioLabelControl3.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl3.Location = new System.Drawing.Point(120, 5);
            this.evbevioLabelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl3.Name = "evbevioLabelControl3";
            this.evbevioLabelControl3.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl3.TabIndex = 2;
            this.evbevioLabelControl3.Text = SyvaTia.Business.UITools.GTR("1");
            // 
            // evbevioLabelControl2
            // 
            this.evbevioLabelControl2.Appearance.Options.UseTextOptions = true;
            this.evbevioLabelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evbevioLabelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl2.Location = new System.Drawing.Point(30, 5);
            this.evbevioLabelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl2.Name = "evbevioLabelControl2";
            this.evbevioLabelControl2.Size = new System.Drawing.Size(80, 18);
            this.evbevioLabelControl2.TabIndex = 1;
            this.evbevioLabelControl2.Text = SyvaTia.Business.UITools.GTR("0");
            // 
            // evbevioLabelControl1
            // 
            this.evbevioLabelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioLabelControl1.Location = new System.Drawing.Point(5, 5);
            this.evbevioLabelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.evbevioLabelControl1.Name = "evbevioLabelControl1";
            this.evbevioLabelControl1.Size = new System.Drawing.Size(15, 18);
            this.evbevioLabelControl1.TabIndex = 0;
            this.evbevioLabelControl1.Text = SyvaTia.Business.UITools.GTR("组");
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(3, 2);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 111);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = SyvaTia.Business.UITools.GTR("预设值：");
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(3, 117);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 111);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = SyvaTia.Business.UITools.GTR("预设值：");
            // 
            // tabSDO
            // 
            this.tabSDO.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabSDO.Appearance.PageClient.Options.UseBackColor = true;
            this.tabSDO.Controls.Add(this.gridControlSDO);
            this.tabSDO.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabSDO.Name = "tabSDO";
            this.tabSDO.Size = new System.Drawing.Size(1061, 928);
            this.tabSDO.Text = SyvaTia.Business.UITools.GTR("启动参数（SDO）");
            // 
            // gridControlSDO
            // 
            this.gridControlSDO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSDO.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControlSDO.Location = new System.Drawing.Point(0, 0);
            this.gridControlSDO.MainView = this.gridViewSDO;
            this.gridControlSDO.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControlSDO.Name = "gridControlSDO";
            this.gridControlSDO.Size = new System.Drawing.Size(1061, 928);
            this.gridControlSDO.TabIndex = 1;
            this.gridControlSDO.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSDO});
            // 
            // gridViewSDO
            // 
            this.gridViewSDO.GridControl = this.gridControlSDO;
            this.gridViewSDO.Name = "gridViewSDO";
            this.gridViewSDO.OptionsView.ShowGroupPanel = false;
            this.gridViewSDO.OptionsView.ShowIndicator = false;
            this.gridViewSDO.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            // 
            // tabPDO
            // 
            this.tabPDO.Controls.Add(this.gridControlPDO);
            this.tabPDO.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPDO.Name = "tabPDO";
            this.tabPDO.Size = new System.Drawing.Size(1198, 898);
            this.tabPDO.Text = SyvaTia.Business.UITools.GTR("过程数据（PDO）");
            // 
            // gridControlPDO
            // 
            this.gridControlPDO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlPDO.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControlPDO.Location = new System.Drawing.Point(0, 0);
            this.gridControlPDO.MainView = this.gridViewPDO;
            this.gridControlPDO.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControlPDO.Name = "gridControlPDO";
            this.gridControlPDO.Size = new System.Drawing.Size(1198, 898);
            this.gridControlPDO.TabIndex = 2;
            this.gridControlPDO.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPDO});
            // 
            // gridViewPDO
            // 
            this.gridViewPDO.GridControl = this.gridControlPDO;
            this.gridViewPDO.Name = "gridViewPDO";
            this.gridViewPDO.OptionsView.ShowGroupPanel = false;
            this.gridViewPDO.OptionsView.ShowIndicator = false;
            this.gridViewPDO.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            // 
            // tabIOMapping
            // 
            this.tabIOMapping.Controls.Add(this.gridIOMapping);
            this.tabIOMapping.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabIOMapping.Name = "tabIOMapping";
            this.tabIOMapping.Size = new System.Drawing.Size(1198, 898);
            this.tabIOMapping.Text = SyvaTia.Business.UITools.GTR("I/O映射");
            // 
            // gridIOMapping
            // 
            this.gridIOMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridIOMapping.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridIOMapping.Location = new System.Drawing.Point(0, 0);
            this.gridIOMapping.MainView = this.gridViewIOMapping;
            this.gridIOMapping.Margin = new System.Windows.Forms.Padding(5);
            this.gridIOMapping.Name = "gridIOMapping";
            this.gridIOMapping.Size = new System.Drawing.Size(1198, 898);
            this.gridIOMapping.TabIndex = 0;
            this.gridIOMapping.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewIOMapping});
            // 
            // gridViewIOMapping
            // 
            this.gridViewIOMapping.GridControl = this.gridIOMapping;
            this.gridViewIOMapping.Name = "gridViewIOMapping";
            this.gridViewIOMapping.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridViewIOMapping.OptionsView.ShowGroupPanel = false;
            this.gridViewIOMapping.OptionsView.ShowIndicator = false;
            this.gridViewIOMapping.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridViewIOMapping.DoubleClick += new System.EventHandler(this.gridViewIOMapping_DoubleClick);
            // 
            // EtherCATDigitalSlavePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabSlave);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MinimumSize = new System.Drawing.Size(1200, 930);
            this.Name = "EtherCATDigitalSlavePage";
            this.Size = new System.Drawing.Size(1200, 930);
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
            this.evbevioTableLayoutPanel5.ResumeLayout(false);
            this.evbevioTableLayoutPanel5.PerformLayout();
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelGroupControl)).EndInit();
            this.panelGroupControl.ResumeLayout(false);
            this.panelGroupControl.PerformLayout();
            this.evbevioTableLayoutPanel2.ResumeLayout(false);
            this.evbevioTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evbevioGroupControl1)).EndInit();
            this.evbevioGroupControl1.ResumeLayout(false);
            this.evbevioGroupControl1.PerformLayout();
            this.evbevioTableLayoutPanel4.ResumeLayout(false);
            this.evbevioTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupChannel0)).EndInit();
            this.groupChannel0.ResumeLayout(false);
            this.groupChannel0.PerformLayout();
            this.evbevioTableLayoutPanel3.ResumeLayout(false);
            this.evbevioTableLayoutPanel3.PerformLayout();
            this.tabSDO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSDO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSDO)).EndInit();
            this.tabPDO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPDO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPDO)).EndInit();
            this.tabIOMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridIOMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIOMapping)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabSlave;
        private DevExpress.XtraTab.XtraTabPage tabInfo;
        private DevExpress.XtraTab.XtraTabPage tabPDO;
        private DevExpress.XtraTab.XtraTabPage tabSDO;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.LabelControl labelSupplier;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.LabelControl labelModelID;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelNameECAT;
        private DevExpress.XtraEditors.LabelControl labelInstruction;
        private DevExpress.XtraEditors.LabelControl labelPlate;
        private DevExpress.XtraEditors.LabelControl labelVersion;
        private DevExpress.XtraEditors.LabelControl labelID;
        private DevExpress.XtraEditors.LabelControl labelType;
        private DevExpress.XtraEditors.LabelControl labelGroup;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        private DevExpress.XtraEditors.LabelControl labelControl52;
        private DevExpress.XtraEditors.LabelControl labelControl53;
        private DevExpress.XtraEditors.LabelControl labelControl54;
        private DevExpress.XtraGrid.GridControl gridControlSDO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSDO;
        private DevExpress.XtraGrid.GridControl gridControlPDO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPDO;
        private DevExpress.XtraTab.XtraTabPage tabIOMapping;
        private Braneza.DralaRaLab.UI.View.RenroRix gridIOMapping;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewIOMapping;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private SyvaTia.Business.InoGroupControl groupChannel0;
        private SyvaTia.Business.InoTableLayoutPanel evbevioTableLayoutPanel2;
        private SyvaTia.Business.InoGroupControl evbevioGroupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private SyvaTia.Business.InoTableLayoutPanel evbevioTableLayoutPanel3;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl10;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl9;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl8;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl7;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl6;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl5;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl4;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl3;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl2;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl1;
        private SyvaTia.Business.InoTableLayoutPanel evbevioTableLayoutPanel4;
        private SyvaTia.Business.InoSimpleButton btn17;
        private SyvaTia.Business.InoSimpleButton btn16;
        private SyvaTia.Business.InoSimpleButton btn15;
        private SyvaTia.Business.InoSimpleButton btn14;
        private SyvaTia.Business.InoSimpleButton btn13;
        private SyvaTia.Business.InoSimpleButton btn12;
        private SyvaTia.Business.InoSimpleButton btn11;
        private SyvaTia.Business.InoSimpleButton btn10;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl11;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl12;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl13;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl14;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl15;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl16;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl17;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl18;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl19;
        private SyvaTia.Business.InoLabelControl evbevioLabelControl20;
        private SyvaTia.Business.InoTableLayoutPanel evbevioTableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelStop0;
        private SyvaTia.Business.InoRadioButton radioBtnMaintain;
        private SyvaTia.Business.InoRadioButton radioBtnPresetValue;
        private SyvaTia.Business.InoSimpleButton btn07;
        private SyvaTia.Business.InoSimpleButton btn06;
        private SyvaTia.Business.InoSimpleButton btn05;
        private SyvaTia.Business.InoSimpleButton btn04;
        private SyvaTia.Business.InoSimpleButton btn03;
        private SyvaTia.Business.InoSimpleButton btn02;
        private SyvaTia.Business.InoSimpleButton btn01;
        private SyvaTia.Business.InoSimpleButton btn00;
        private SyvaTia.Business.InoPanelControl panelGroupControl;
        private SyvaTia.Business.InoTableLayoutPanel evbevioTableLayoutPanel5;
    }
}
