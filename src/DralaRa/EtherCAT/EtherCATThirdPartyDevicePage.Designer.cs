namespace DralaRa.EtherCAT
{
    partial class EtherCATThirdPartyDevicePage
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
            this.tabPDO = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlPDO = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridViewPDO = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabSDO = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlSDO = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridViewSDO = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabInfo = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl54 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl53 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl52 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl51 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl50 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl49 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl48 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.labelGroup = new DevExpress.XtraEditors.LabelControl();
            this.labelSupplier = new DevExpress.XtraEditors.LabelControl();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.labelModelID = new DevExpress.XtraEditors.LabelControl();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.labelType = new DevExpress.XtraEditors.LabelControl();
            this.labelID = new DevExpress.XtraEditors.LabelControl();
            this.labelVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelPlate = new DevExpress.XtraEditors.LabelControl();
            this.labelInstruction = new DevExpress.XtraEditors.LabelControl();
            this.labelNameECAT = new DevExpress.XtraEditors.LabelControl();
            this.tabSlave = new DevExpress.XtraTab.XtraTabControl();
            this.tabIOMapping = new DevExpress.XtraTab.XtraTabPage();
            this.gridIOMapping = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewIOMapping = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPDO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPDO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPDO)).BeginInit();
            this.tabSDO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSDO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSDO)).BeginInit();
            this.tabInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabSlave)).BeginInit();
            this.tabSlave.SuspendLayout();
            this.tabIOMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridIOMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIOMapping)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPDO
            // 
            this.tabPDO.Controls.Add(this.gridControlPDO);
            this.tabPDO.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPDO.Name = "tabPDO";
            this.tabPDO.Size = new System.Drawing.Size(1061, 928);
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
            this.gridControlPDO.Size = new System.Drawing.Size(1061, 928);
            this.gridControlPDO.TabIndex = 2;
            this.gridControlPDO.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPDO});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControlPDO;
            this.gridView1.Name = "gridView1";
            // 
            // gridViewPDO
            // 
            this.gridViewPDO.GridControl = this.gridControlPDO;
            this.gridViewPDO.Name = "gridViewPDO";
            this.gridViewPDO.OptionsView.ShowGroupPanel = false;
            this.gridViewPDO.OptionsView.ShowIndicator = false;
            this.gridViewPDO.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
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
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControlSDO;
            this.gridView2.Name = "gridView2";
            // 
            // gridViewSDO
            // 
            this.gridViewSDO.GridControl = this.gridControlSDO;
            this.gridViewSDO.Name = "gridViewSDO";
            this.gridViewSDO.OptionsView.ShowGroupPanel = false;
            this.gridViewSDO.OptionsView.ShowIndicator = false;
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.groupControl1);
            this.tabInfo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.Size = new System.Drawing.Size(1061, 928);
            this.tabInfo.Text = SyvaTia.Business.UITools.GTR("信息");
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl1.Controls.Add(this.tableLayoutPanel7);
            this.groupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Title;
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
            this.tabSlave.TabIndex = 4;
            this.tabSlave.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabInfo,
            this.tabSDO,
            this.tabPDO,
            this.tabIOMapping});
            this.tabSlave.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabSlave_SelectedPageChanged);
            // 
            // tabIOMapping
            // 
            this.tabIOMapping.Controls.Add(this.gridIOMapping);
            this.tabIOMapping.Name = "tabIOMapping";
            this.tabIOMapping.Size = new System.Drawing.Size(1061, 928);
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
            this.gridIOMapping.Size = new System.Drawing.Size(1061, 928);
            this.gridIOMapping.TabIndex = 1;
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
            // EtherCATThirdPartyDevicePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tabSlave);
            this.MinimumSize = new System.Drawing.Size(1200, 930);
            this.Name = "EtherCATThirdPartyDevicePage";
            this.Size = new System.Drawing.Size(1200, 930);
            this.tabPDO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPDO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPDO)).EndInit();
            this.tabSDO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSDO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSDO)).EndInit();
            this.tabInfo.ResumeLayout(false);
            this.tabInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabSlave)).EndInit();
            this.tabSlave.ResumeLayout(false);
            this.tabIOMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridIOMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIOMapping)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabPage tabPDO;
        private DevExpress.XtraGrid.GridControl gridControlPDO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPDO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraTab.XtraTabPage tabSDO;
        private DevExpress.XtraGrid.GridControl gridControlSDO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSDO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraTab.XtraTabPage tabInfo;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.LabelControl labelNameECAT;
        private DevExpress.XtraEditors.LabelControl labelInstruction;
        private DevExpress.XtraEditors.LabelControl labelPlate;
        private DevExpress.XtraEditors.LabelControl labelVersion;
        private DevExpress.XtraEditors.LabelControl labelID;
        private DevExpress.XtraEditors.LabelControl labelType;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.LabelControl labelModelID;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.LabelControl labelSupplier;
        private DevExpress.XtraEditors.LabelControl labelGroup;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        private DevExpress.XtraEditors.LabelControl labelControl52;
        private DevExpress.XtraEditors.LabelControl labelControl53;
        private DevExpress.XtraEditors.LabelControl labelControl54;
        private DevExpress.XtraTab.XtraTabControl tabSlave;
        private DevExpress.XtraTab.XtraTabPage tabIOMapping;
        private Braneza.DralaRaLab.UI.View.RenroRix gridIOMapping;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewIOMapping;
    }
}
