using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class FieldBusSwitchCfgSubView
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            xtraTabControl1 = new InoXtraTabControl();
            ModbusTab = new DevExpress.XtraTab.XtraTabPage();
            evbevioTableLayoutPanel10 = new InoTableLayoutPanel();
            groupControl4 = new InoGroupControl();
            evbevioTableLayoutPanel9 = new InoTableLayoutPanel();
            gridControl1 = new RenroRix();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            labelModbusTcp = new InoLabelControl();
            labelControl10 = new InoLabelControl();
            tcpCtrlModeLabel = new InoLabelControl();
            nudTcpFrameInterval = new System.Windows.Forms.NumericUpDown();
            labelControl3 = new InoLabelControl();
            tsModbusTcp = new DevExpress.XtraEditors.ToggleSwitch();
            labelControl2 = new InoLabelControl();
            nudTcpPort = new System.Windows.Forms.NumericUpDown();
            labelControl17 = new InoLabelControl();
            groupControl3 = new InoGroupControl();
            evbevioTableLayoutPanel8 = new InoTableLayoutPanel();
            groupControl2 = new InoGroupControl();
            evbevioTableLayoutPanel7 = new InoTableLayoutPanel();
            nudRtuOvertime = new System.Windows.Forms.NumericUpDown();
            labelControl7 = new InoLabelControl();
            labelControl9 = new InoLabelControl();
            nudRtuFrameInterval = new System.Windows.Forms.NumericUpDown();
            nudRtuStationId = new System.Windows.Forms.NumericUpDown();
            labelControl8 = new InoLabelControl();
            groupControl1 = new InoGroupControl();
            evbevioTableLayoutPanel6 = new InoTableLayoutPanel();
            cbRtuStopBit = new InoComboBoxEdit();
            cbRtuDataBit = new InoComboBoxEdit();
            labelControl4 = new InoLabelControl();
            cbRtuParityCheck = new InoComboBoxEdit();
            cbRtuBaudRate = new InoComboBoxEdit();
            labelControl6 = new InoLabelControl();
            labelControl1 = new InoLabelControl();
            labelControl5 = new InoLabelControl();
            labelModbusConfig = new InoLabelControl();
            rtuCtrlModeLabel = new InoLabelControl();
            tsModbusRtu = new DevExpress.XtraEditors.ToggleSwitch();
            labelControl15 = new InoLabelControl();
            ModbusAddrTypeSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            ModbusAddrTypeLabel = new InoLabelControl();
            EthernetIpTab = new DevExpress.XtraTab.XtraTabPage();
            evbevioTableLayoutPanel5 = new InoTableLayoutPanel();
            EipConStsLabel = new InoLabelControl();
            numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            labelControl11 = new InoLabelControl();
            EipConStsPic = new InoPictureEdit();
            eipSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            labelControl19 = new InoLabelControl();
            labelControl18 = new InoLabelControl();
            EtherCATSlaveTab = new DevExpress.XtraTab.XtraTabPage();
            evbevioTableLayoutPanel4 = new InoTableLayoutPanel();
            gridControl_ECATProperty = new DevExpress.XtraGrid.GridControl();
            gridView_ECATProperty = new DevExpress.XtraGrid.Views.Grid.GridView();
            toggleSwitch_EtherCATXMLReset = new DevExpress.XtraEditors.ToggleSwitch();
            EcatConStsLabel = new InoLabelControl();
            toggleSwitch_ARMSetLinkEnhanSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            EcatConStsPic = new InoPictureEdit();
            labelControl12 = new InoLabelControl();
            maxFramLossNud = new System.Windows.Forms.NumericUpDown();
            etherCATSlaveSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            siteAliasNud = new System.Windows.Forms.NumericUpDown();
            labelControl13 = new InoLabelControl();
            labelControl14 = new InoLabelControl();
            labelControl16 = new InoLabelControl();
            evbevioLabelControl__ARMSetLinkEnhanSwitch = new InoLabelControl();
            evbevioLabelControl__EtherCATXMLReset = new InoLabelControl();
            evbevioLabelControl1 = new InoLabelControl();
            evbevioLabelControl2 = new InoLabelControl();
            MCProtocolTab = new DevExpress.XtraTab.XtraTabPage();
            evbevioTableLayoutPanel3 = new InoTableLayoutPanel();
            MC_gridControl = new RenroRix();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            labelControl20 = new InoLabelControl();
            MCSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            label_MC = new InoLabelControl();
            ProfinetTab = new DevExpress.XtraTab.XtraTabPage();
            evbevioTableLayoutPanel2 = new InoTableLayoutPanel();
            groupControl6 = new InoGroupControl();
            evbevioTableLayoutPanel1 = new InoTableLayoutPanel();
            pnMaxFrameDropNum = new System.Windows.Forms.NumericUpDown();
            pnUpgradeTextEdit = new InoTextEdit();
            pnMaxFrameDropNumLabel = new InoLabelControl();
            pnUpgradeMsgList = new DevExpress.XtraEditors.ListBoxControl();
            pnProBar = new DevExpress.XtraEditors.ProgressBarControl();
            pnUpgradeBtn = new InoSimpleButton();
            pnLoadFileBtn = new InoSimpleButton();
            labelRemark = new InoLabelControl();
            labelControl23 = new InoLabelControl();
            pnSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            labelControl24 = new InoLabelControl();
            pnGateWayTextEdit = new InoTextEdit();
            labelControl25 = new InoLabelControl();
            labelControl26 = new InoLabelControl();
            pnConStsLabel = new InoLabelControl();
            pnConStsPicEdit = new InoPictureEdit();
            labelControl27 = new InoLabelControl();
            labelControl22 = new InoLabelControl();
            pnIPTextEdit = new InoTextEdit();
            pnMACTextEdit = new InoTextEdit();
            pnVersionLabel = new InoLabelControl();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            ModbusTab.SuspendLayout();
            evbevioTableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl4).BeginInit();
            groupControl4.SuspendLayout();
            evbevioTableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudTcpFrameInterval).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tsModbusTcp.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudTcpPort).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl3).BeginInit();
            groupControl3.SuspendLayout();
            evbevioTableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            evbevioTableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudRtuOvertime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudRtuFrameInterval).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudRtuStationId).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            evbevioTableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cbRtuStopBit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbRtuDataBit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbRtuParityCheck.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbRtuBaudRate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tsModbusRtu.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ModbusAddrTypeSwitch.Properties).BeginInit();
            EthernetIpTab.SuspendLayout();
            evbevioTableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EipConStsPic.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)eipSwitch.Properties).BeginInit();
            EtherCATSlaveTab.SuspendLayout();
            evbevioTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_ECATProperty).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_ECATProperty).BeginInit();
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_EtherCATXMLReset.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_ARMSetLinkEnhanSwitch.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EcatConStsPic.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)maxFramLossNud).BeginInit();
            ((System.ComponentModel.ISupportInitialize)etherCATSlaveSwitch.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)siteAliasNud).BeginInit();
            MCProtocolTab.SuspendLayout();
            evbevioTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)MC_gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MCSwitch.Properties).BeginInit();
            ProfinetTab.SuspendLayout();
            evbevioTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl6).BeginInit();
            groupControl6.SuspendLayout();
            evbevioTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnMaxFrameDropNum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnUpgradeTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnUpgradeMsgList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnProBar.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnSwitch.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnGateWayTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnConStsPicEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnIPTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnMACTextEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = ModbusTab;
            xtraTabControl1.Size = new System.Drawing.Size(585, 460);
            xtraTabControl1.TabIndex = 1;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { ModbusTab, EthernetIpTab, EtherCATSlaveTab, MCProtocolTab, ProfinetTab });
            xtraTabControl1.SelectedPageChanged += xtraTabControl1_SelectedIndexChanged;
            xtraTabControl1.Click += whiteSpace_Click;
            // 
            // ModbusTab
            // 
            ModbusTab.AutoScroll = true;
            ModbusTab.Controls.Add(evbevioTableLayoutPanel10);
            ModbusTab.Name = "ModbusTab";
            ModbusTab.Size = new System.Drawing.Size(583, 434);
            ModbusTab.Text = UITools.GTR("Modbus");
            // 
            // evbevioTableLayoutPanel10
            // 
            evbevioTableLayoutPanel10.AutoScroll = true;
            evbevioTableLayoutPanel10.AutoSize = true;
            evbevioTableLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            evbevioTableLayoutPanel10.ColumnCount = 4;
            evbevioTableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel10.Controls.Add(groupControl4, 2, 1);
            evbevioTableLayoutPanel10.Controls.Add(groupControl3, 0, 1);
            evbevioTableLayoutPanel10.Controls.Add(ModbusAddrTypeSwitch, 1, 0);
            evbevioTableLayoutPanel10.Controls.Add(ModbusAddrTypeLabel, 0, 0);
            evbevioTableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            evbevioTableLayoutPanel10.Location = new System.Drawing.Point(0, 0);
            evbevioTableLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            evbevioTableLayoutPanel10.Name = "evbevioTableLayoutPanel10";
            evbevioTableLayoutPanel10.RowCount = 2;
            evbevioTableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            evbevioTableLayoutPanel10.Size = new System.Drawing.Size(583, 434);
            evbevioTableLayoutPanel10.TabIndex = 1;
            // 
            // groupControl4
            // 
            groupControl4.AutoSize = true;
            groupControl4.Controls.Add(evbevioTableLayoutPanel9);
            groupControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl4.Location = new System.Drawing.Point(214, 30);
            groupControl4.Margin = new System.Windows.Forms.Padding(5);
            groupControl4.Name = "groupControl4";
            groupControl4.Padding = new System.Windows.Forms.Padding(5);
            groupControl4.Size = new System.Drawing.Size(344, 399);
            groupControl4.TabIndex = 10;
            groupControl4.Text = UITools.GTR("Modbus TCP");
            groupControl4.Click += whiteSpace_Click;
            // 
            // evbevioTableLayoutPanel9
            // 
            evbevioTableLayoutPanel9.AutoScroll = true;
            evbevioTableLayoutPanel9.AutoSize = true;
            evbevioTableLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            evbevioTableLayoutPanel9.ColumnCount = 2;
            evbevioTableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            evbevioTableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            evbevioTableLayoutPanel9.Controls.Add(gridControl1, 0, 5);
            evbevioTableLayoutPanel9.Controls.Add(labelModbusTcp, 0, 0);
            evbevioTableLayoutPanel9.Controls.Add(labelControl10, 0, 4);
            evbevioTableLayoutPanel9.Controls.Add(tcpCtrlModeLabel, 1, 1);
            evbevioTableLayoutPanel9.Controls.Add(nudTcpFrameInterval, 1, 3);
            evbevioTableLayoutPanel9.Controls.Add(labelControl3, 0, 3);
            evbevioTableLayoutPanel9.Controls.Add(tsModbusTcp, 1, 0);
            evbevioTableLayoutPanel9.Controls.Add(labelControl2, 0, 2);
            evbevioTableLayoutPanel9.Controls.Add(nudTcpPort, 1, 2);
            evbevioTableLayoutPanel9.Controls.Add(labelControl17, 0, 1);
            evbevioTableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            evbevioTableLayoutPanel9.Location = new System.Drawing.Point(7, 28);
            evbevioTableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            evbevioTableLayoutPanel9.Name = "evbevioTableLayoutPanel9";
            evbevioTableLayoutPanel9.RowCount = 6;
            evbevioTableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel9.Size = new System.Drawing.Size(330, 364);
            evbevioTableLayoutPanel9.TabIndex = 1;
            // 
            // gridControl1
            // 
            evbevioTableLayoutPanel9.SetColumnSpan(gridControl1, 2);
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.Location = new System.Drawing.Point(5, 134);
            gridControl1.MainView = gridView1;
            gridControl1.Margin = new System.Windows.Forms.Padding(5);
            gridControl1.Name = "gridControl1";
            gridControl1.OffsetRowHeightBeacuseOfUIDelegate = 0;
            gridControl1.Size = new System.Drawing.Size(320, 225);
            gridControl1.TabIndex = 10;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            // 
            // labelModbusTcp
            // 
            labelModbusTcp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelModbusTcp.Location = new System.Drawing.Point(5, 5);
            labelModbusTcp.Margin = new System.Windows.Forms.Padding(5);
            labelModbusTcp.Name = "labelModbusTcp";
            labelModbusTcp.Size = new System.Drawing.Size(24, 14);
            labelModbusTcp.TabIndex = 4;
            labelModbusTcp.Text = UITools.GTR("开关");
            labelModbusTcp.UseMnemonic = false;
            // 
            // labelControl10
            // 
            labelControl10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl10.Location = new System.Drawing.Point(5, 110);
            labelControl10.Margin = new System.Windows.Forms.Padding(5);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(48, 14);
            labelControl10.TabIndex = 7;
            labelControl10.Text = UITools.GTR("连接状态");
            labelControl10.UseMnemonic = false;
            // 
            // tcpCtrlModeLabel
            // 
            tcpCtrlModeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tcpCtrlModeLabel.Location = new System.Drawing.Point(76, 30);
            tcpCtrlModeLabel.Margin = new System.Windows.Forms.Padding(5);
            tcpCtrlModeLabel.Name = "tcpCtrlModeLabel";
            tcpCtrlModeLabel.Size = new System.Drawing.Size(36, 14);
            tcpCtrlModeLabel.TabIndex = 9;
            tcpCtrlModeLabel.Text = UITools.GTR("未开启");
            tcpCtrlModeLabel.UseMnemonic = false;
            // 
            // nudTcpFrameInterval
            // 
            nudTcpFrameInterval.Location = new System.Drawing.Point(74, 80);
            nudTcpFrameInterval.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            nudTcpFrameInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudTcpFrameInterval.Name = "nudTcpFrameInterval";
            nudTcpFrameInterval.Size = new System.Drawing.Size(84, 22);
            nudTcpFrameInterval.TabIndex = 3;
            nudTcpFrameInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudTcpFrameInterval.ValueChanged += nud_ValueChanged;
            nudTcpFrameInterval.Validating += nud_Validating;
            // 
            // labelControl3
            // 
            labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl3.Location = new System.Drawing.Point(5, 84);
            labelControl3.Margin = new System.Windows.Forms.Padding(5);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(61, 14);
            labelControl3.TabIndex = 7;
            labelControl3.Text = UITools.GTR("帧间隔(ms)");
            labelControl3.UseMnemonic = false;
            // 
            // tsModbusTcp
            // 
            tsModbusTcp.Location = new System.Drawing.Point(74, 3);
            tsModbusTcp.Name = "tsModbusTcp";
            tsModbusTcp.Properties.OffText = UITools.GTR("关闭");
            tsModbusTcp.Properties.OnText = UITools.GTR("打开");
            tsModbusTcp.Size = new System.Drawing.Size(104, 19);
            tsModbusTcp.TabIndex = 2;
            tsModbusTcp.Toggled += tsModbusTcp_Toggled;
            tsModbusTcp.EditValueChanged += OnModbusCfgChangedByUi;
            // 
            // labelControl2
            // 
            labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl2.Location = new System.Drawing.Point(5, 56);
            labelControl2.Margin = new System.Windows.Forms.Padding(5);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(36, 14);
            labelControl2.TabIndex = 6;
            labelControl2.Text = UITools.GTR("端口号");
            labelControl2.UseMnemonic = false;
            // 
            // nudTcpPort
            // 
            nudTcpPort.Enabled = false;
            nudTcpPort.Location = new System.Drawing.Point(74, 52);
            nudTcpPort.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            nudTcpPort.Name = "nudTcpPort";
            nudTcpPort.Size = new System.Drawing.Size(84, 22);
            nudTcpPort.TabIndex = 5;
            nudTcpPort.ValueChanged += nud_ValueChanged;
            nudTcpPort.Validating += nud_Validating;
            // 
            // labelControl17
            // 
            labelControl17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl17.Location = new System.Drawing.Point(5, 30);
            labelControl17.Margin = new System.Windows.Forms.Padding(5);
            labelControl17.Name = "labelControl17";
            labelControl17.Size = new System.Drawing.Size(48, 14);
            labelControl17.TabIndex = 8;
            labelControl17.Text = UITools.GTR("开启状态");
            labelControl17.UseMnemonic = false;
            // 
            // groupControl3
            // 
            groupControl3.AutoSize = true;
            evbevioTableLayoutPanel10.SetColumnSpan(groupControl3, 2);
            groupControl3.Controls.Add(evbevioTableLayoutPanel8);
            groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl3.Location = new System.Drawing.Point(5, 30);
            groupControl3.Margin = new System.Windows.Forms.Padding(5);
            groupControl3.Name = "groupControl3";
            groupControl3.Padding = new System.Windows.Forms.Padding(5);
            groupControl3.Size = new System.Drawing.Size(199, 399);
            groupControl3.TabIndex = 12;
            groupControl3.Text = UITools.GTR("Modbus-RTU");
            groupControl3.Click += whiteSpace_Click;
            // 
            // evbevioTableLayoutPanel8
            // 
            evbevioTableLayoutPanel8.AutoScroll = true;
            evbevioTableLayoutPanel8.AutoSize = true;
            evbevioTableLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            evbevioTableLayoutPanel8.ColumnCount = 4;
            evbevioTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel8.Controls.Add(groupControl2, 0, 3);
            evbevioTableLayoutPanel8.Controls.Add(groupControl1, 0, 2);
            evbevioTableLayoutPanel8.Controls.Add(labelModbusConfig, 0, 0);
            evbevioTableLayoutPanel8.Controls.Add(rtuCtrlModeLabel, 1, 1);
            evbevioTableLayoutPanel8.Controls.Add(tsModbusRtu, 1, 0);
            evbevioTableLayoutPanel8.Controls.Add(labelControl15, 0, 1);
            evbevioTableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            evbevioTableLayoutPanel8.Location = new System.Drawing.Point(7, 28);
            evbevioTableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            evbevioTableLayoutPanel8.Name = "evbevioTableLayoutPanel8";
            evbevioTableLayoutPanel8.RowCount = 5;
            evbevioTableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel8.Size = new System.Drawing.Size(185, 364);
            evbevioTableLayoutPanel8.TabIndex = 1;
            // 
            // groupControl2
            // 
            groupControl2.AutoSize = true;
            evbevioTableLayoutPanel8.SetColumnSpan(groupControl2, 3);
            groupControl2.Controls.Add(evbevioTableLayoutPanel7);
            groupControl2.Location = new System.Drawing.Point(5, 219);
            groupControl2.Margin = new System.Windows.Forms.Padding(5);
            groupControl2.Name = "groupControl2";
            groupControl2.Padding = new System.Windows.Forms.Padding(5);
            groupControl2.Size = new System.Drawing.Size(175, 119);
            groupControl2.TabIndex = 9;
            groupControl2.Text = UITools.GTR("站点配置");
            groupControl2.Click += whiteSpace_Click;
            // 
            // evbevioTableLayoutPanel7
            // 
            evbevioTableLayoutPanel7.AutoScroll = true;
            evbevioTableLayoutPanel7.AutoSize = true;
            evbevioTableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            evbevioTableLayoutPanel7.ColumnCount = 3;
            evbevioTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel7.Controls.Add(nudRtuOvertime, 1, 2);
            evbevioTableLayoutPanel7.Controls.Add(labelControl7, 0, 0);
            evbevioTableLayoutPanel7.Controls.Add(labelControl9, 0, 2);
            evbevioTableLayoutPanel7.Controls.Add(nudRtuFrameInterval, 1, 1);
            evbevioTableLayoutPanel7.Controls.Add(nudRtuStationId, 1, 0);
            evbevioTableLayoutPanel7.Controls.Add(labelControl8, 0, 1);
            evbevioTableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            evbevioTableLayoutPanel7.Location = new System.Drawing.Point(7, 28);
            evbevioTableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            evbevioTableLayoutPanel7.Name = "evbevioTableLayoutPanel7";
            evbevioTableLayoutPanel7.RowCount = 4;
            evbevioTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel7.Size = new System.Drawing.Size(161, 84);
            evbevioTableLayoutPanel7.TabIndex = 1;
            // 
            // nudRtuOvertime
            // 
            nudRtuOvertime.DecimalPlaces = 1;
            nudRtuOvertime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudRtuOvertime.Location = new System.Drawing.Point(74, 59);
            nudRtuOvertime.Maximum = new decimal(new int[] { 65535, 0, 0, 65536 });
            nudRtuOvertime.Name = "nudRtuOvertime";
            nudRtuOvertime.Size = new System.Drawing.Size(84, 22);
            nudRtuOvertime.TabIndex = 1;
            nudRtuOvertime.ValueChanged += nud_ValueChanged;
            nudRtuOvertime.Validating += nud_Validating;
            // 
            // labelControl7
            // 
            labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl7.Location = new System.Drawing.Point(5, 7);
            labelControl7.Margin = new System.Windows.Forms.Padding(5);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(24, 14);
            labelControl7.TabIndex = 0;
            labelControl7.Text = UITools.GTR("站号");
            labelControl7.UseMnemonic = false;
            // 
            // labelControl9
            // 
            labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl9.Location = new System.Drawing.Point(5, 63);
            labelControl9.Margin = new System.Windows.Forms.Padding(5);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(39, 14);
            labelControl9.TabIndex = 0;
            labelControl9.Text = UITools.GTR("超时(s)");
            labelControl9.UseMnemonic = false;
            // 
            // nudRtuFrameInterval
            // 
            nudRtuFrameInterval.Enabled = false;
            nudRtuFrameInterval.Location = new System.Drawing.Point(74, 31);
            nudRtuFrameInterval.Name = "nudRtuFrameInterval";
            nudRtuFrameInterval.Size = new System.Drawing.Size(84, 22);
            nudRtuFrameInterval.TabIndex = 1;
            nudRtuFrameInterval.ValueChanged += nud_ValueChanged;
            nudRtuFrameInterval.Validating += nud_Validating;
            // 
            // nudRtuStationId
            // 
            nudRtuStationId.Location = new System.Drawing.Point(74, 3);
            nudRtuStationId.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            nudRtuStationId.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudRtuStationId.Name = "nudRtuStationId";
            nudRtuStationId.Size = new System.Drawing.Size(84, 22);
            nudRtuStationId.TabIndex = 1;
            nudRtuStationId.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudRtuStationId.ValueChanged += nud_ValueChanged;
            nudRtuStationId.Validating += nud_Validating;
            // 
            // labelControl8
            // 
            labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl8.Location = new System.Drawing.Point(5, 35);
            labelControl8.Margin = new System.Windows.Forms.Padding(5);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(61, 14);
            labelControl8.TabIndex = 0;
            labelControl8.Text = UITools.GTR("帧间隔(ms)");
            labelControl8.UseMnemonic = false;
            // 
            // groupControl1
            // 
            groupControl1.AutoSize = true;
            evbevioTableLayoutPanel8.SetColumnSpan(groupControl1, 3);
            groupControl1.Controls.Add(evbevioTableLayoutPanel6);
            groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl1.Location = new System.Drawing.Point(5, 54);
            groupControl1.Margin = new System.Windows.Forms.Padding(5);
            groupControl1.Name = "groupControl1";
            groupControl1.Padding = new System.Windows.Forms.Padding(5);
            groupControl1.Size = new System.Drawing.Size(175, 155);
            groupControl1.TabIndex = 8;
            groupControl1.Text = UITools.GTR("串口配置");
            groupControl1.Click += whiteSpace_Click;
            // 
            // evbevioTableLayoutPanel6
            // 
            evbevioTableLayoutPanel6.AutoScroll = true;
            evbevioTableLayoutPanel6.AutoSize = true;
            evbevioTableLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            evbevioTableLayoutPanel6.ColumnCount = 3;
            evbevioTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel6.Controls.Add(cbRtuStopBit, 1, 3);
            evbevioTableLayoutPanel6.Controls.Add(cbRtuDataBit, 1, 2);
            evbevioTableLayoutPanel6.Controls.Add(labelControl4, 0, 0);
            evbevioTableLayoutPanel6.Controls.Add(cbRtuParityCheck, 1, 1);
            evbevioTableLayoutPanel6.Controls.Add(cbRtuBaudRate, 1, 0);
            evbevioTableLayoutPanel6.Controls.Add(labelControl6, 0, 3);
            evbevioTableLayoutPanel6.Controls.Add(labelControl1, 0, 1);
            evbevioTableLayoutPanel6.Controls.Add(labelControl5, 0, 2);
            evbevioTableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            evbevioTableLayoutPanel6.Location = new System.Drawing.Point(7, 28);
            evbevioTableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            evbevioTableLayoutPanel6.Name = "evbevioTableLayoutPanel6";
            evbevioTableLayoutPanel6.RowCount = 5;
            evbevioTableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel6.Size = new System.Drawing.Size(161, 120);
            evbevioTableLayoutPanel6.TabIndex = 1;
            // 
            // cbRtuStopBit
            // 
            cbRtuStopBit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cbRtuStopBit.Location = new System.Drawing.Point(63, 95);
            cbRtuStopBit.Margin = new System.Windows.Forms.Padding(5);
            cbRtuStopBit.Name = "cbRtuStopBit";
            cbRtuStopBit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbRtuStopBit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbRtuStopBit.Size = new System.Drawing.Size(84, 20);
            cbRtuStopBit.TabIndex = 2;
            cbRtuStopBit.EditValueChanged += OnModbusCfgChangedByUi;
            // 
            // cbRtuDataBit
            // 
            cbRtuDataBit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cbRtuDataBit.Location = new System.Drawing.Point(63, 65);
            cbRtuDataBit.Margin = new System.Windows.Forms.Padding(5);
            cbRtuDataBit.Name = "cbRtuDataBit";
            cbRtuDataBit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbRtuDataBit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbRtuDataBit.Size = new System.Drawing.Size(84, 20);
            cbRtuDataBit.TabIndex = 2;
            cbRtuDataBit.EditValueChanged += OnModbusCfgChangedByUi;
            // 
            // labelControl4
            // 
            labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl4.Location = new System.Drawing.Point(5, 8);
            labelControl4.Margin = new System.Windows.Forms.Padding(5);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(36, 14);
            labelControl4.TabIndex = 0;
            labelControl4.Text = UITools.GTR("波特率");
            labelControl4.UseMnemonic = false;
            // 
            // cbRtuParityCheck
            // 
            cbRtuParityCheck.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cbRtuParityCheck.Location = new System.Drawing.Point(63, 35);
            cbRtuParityCheck.Margin = new System.Windows.Forms.Padding(5);
            cbRtuParityCheck.Name = "cbRtuParityCheck";
            cbRtuParityCheck.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbRtuParityCheck.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbRtuParityCheck.Size = new System.Drawing.Size(84, 20);
            cbRtuParityCheck.TabIndex = 2;
            cbRtuParityCheck.EditValueChanged += OnModbusCfgChangedByUi;
            // 
            // cbRtuBaudRate
            // 
            cbRtuBaudRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cbRtuBaudRate.Location = new System.Drawing.Point(63, 5);
            cbRtuBaudRate.Margin = new System.Windows.Forms.Padding(5);
            cbRtuBaudRate.Name = "cbRtuBaudRate";
            cbRtuBaudRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbRtuBaudRate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbRtuBaudRate.Size = new System.Drawing.Size(84, 20);
            cbRtuBaudRate.TabIndex = 2;
            cbRtuBaudRate.EditValueChanged += OnModbusCfgChangedByUi;
            // 
            // labelControl6
            // 
            labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl6.Location = new System.Drawing.Point(5, 98);
            labelControl6.Margin = new System.Windows.Forms.Padding(5);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(36, 14);
            labelControl6.TabIndex = 0;
            labelControl6.Text = UITools.GTR("停止位");
            labelControl6.UseMnemonic = false;
            // 
            // labelControl1
            // 
            labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl1.Location = new System.Drawing.Point(5, 38);
            labelControl1.Margin = new System.Windows.Forms.Padding(5);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(48, 14);
            labelControl1.TabIndex = 0;
            labelControl1.Text = UITools.GTR("奇偶校验");
            labelControl1.UseMnemonic = false;
            // 
            // labelControl5
            // 
            labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl5.Location = new System.Drawing.Point(5, 68);
            labelControl5.Margin = new System.Windows.Forms.Padding(5);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(36, 14);
            labelControl5.TabIndex = 0;
            labelControl5.Text = UITools.GTR("数据位");
            labelControl5.UseMnemonic = false;
            // 
            // labelModbusConfig
            // 
            labelModbusConfig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelModbusConfig.Location = new System.Drawing.Point(5, 5);
            labelModbusConfig.Margin = new System.Windows.Forms.Padding(5);
            labelModbusConfig.Name = "labelModbusConfig";
            labelModbusConfig.Size = new System.Drawing.Size(24, 14);
            labelModbusConfig.TabIndex = 6;
            labelModbusConfig.Text = UITools.GTR("开关");
            labelModbusConfig.UseMnemonic = false;
            // 
            // rtuCtrlModeLabel
            // 
            rtuCtrlModeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rtuCtrlModeLabel.Location = new System.Drawing.Point(63, 30);
            rtuCtrlModeLabel.Margin = new System.Windows.Forms.Padding(5);
            rtuCtrlModeLabel.Name = "rtuCtrlModeLabel";
            rtuCtrlModeLabel.Size = new System.Drawing.Size(36, 14);
            rtuCtrlModeLabel.TabIndex = 11;
            rtuCtrlModeLabel.Text = UITools.GTR("未开启");
            rtuCtrlModeLabel.UseMnemonic = false;
            // 
            // tsModbusRtu
            // 
            tsModbusRtu.Location = new System.Drawing.Point(61, 3);
            tsModbusRtu.Name = "tsModbusRtu";
            tsModbusRtu.Properties.OffText = UITools.GTR("关闭");
            tsModbusRtu.Properties.OnText = UITools.GTR("打开");
            tsModbusRtu.Size = new System.Drawing.Size(104, 19);
            tsModbusRtu.TabIndex = 7;
            tsModbusRtu.Toggled += tsModbusRtu_Toggled;
            tsModbusRtu.EditValueChanged += OnModbusCfgChangedByUi;
            // 
            // labelControl15
            // 
            labelControl15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl15.Location = new System.Drawing.Point(5, 30);
            labelControl15.Margin = new System.Windows.Forms.Padding(5);
            labelControl15.Name = "labelControl15";
            labelControl15.Size = new System.Drawing.Size(48, 14);
            labelControl15.TabIndex = 10;
            labelControl15.Text = UITools.GTR("开启状态");
            labelControl15.UseMnemonic = false;
            // 
            // ModbusAddrTypeSwitch
            // 
            ModbusAddrTypeSwitch.Location = new System.Drawing.Point(73, 3);
            ModbusAddrTypeSwitch.Name = "ModbusAddrTypeSwitch";
            ModbusAddrTypeSwitch.Properties.OffText = UITools.GTR("旧版");
            ModbusAddrTypeSwitch.Properties.OnText = UITools.GTR("新版");
            ModbusAddrTypeSwitch.Size = new System.Drawing.Size(108, 19);
            ModbusAddrTypeSwitch.TabIndex = 8;
            ModbusAddrTypeSwitch.Visible = false;
            ModbusAddrTypeSwitch.Toggled += ModbusAddrTypeSwitch_Toggled;
            ModbusAddrTypeSwitch.EditValueChanged += OnModbusCfgChangedByUi;
            ModbusAddrTypeSwitch.EnabledChanged += ModbusAddrTypeSwitch_EnabledChanged;
            // 
            // ModbusAddrTypeLabel
            // 
            ModbusAddrTypeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            ModbusAddrTypeLabel.Location = new System.Drawing.Point(5, 5);
            ModbusAddrTypeLabel.Margin = new System.Windows.Forms.Padding(5);
            ModbusAddrTypeLabel.Name = "ModbusAddrTypeLabel";
            ModbusAddrTypeLabel.Size = new System.Drawing.Size(60, 14);
            ModbusAddrTypeLabel.TabIndex = 9;
            ModbusAddrTypeLabel.Text = UITools.GTR("地址表类型");
            ModbusAddrTypeLabel.UseMnemonic = false;
            ModbusAddrTypeLabel.Visible = false;
            // 
            // EthernetIpTab
            // 
            EthernetIpTab.AutoScroll = true;
            EthernetIpTab.Controls.Add(evbevioTableLayoutPanel5);
            EthernetIpTab.Name = "EthernetIpTab";
            EthernetIpTab.Size = new System.Drawing.Size(583, 434);
            EthernetIpTab.Text = UITools.GTR("EtherNet/IP");
            // 
            // evbevioTableLayoutPanel5
            // 
            evbevioTableLayoutPanel5.AutoScroll = true;
            evbevioTableLayoutPanel5.AutoSize = true;
            evbevioTableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            evbevioTableLayoutPanel5.ColumnCount = 4;
            evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel5.Controls.Add(EipConStsLabel, 2, 2);
            evbevioTableLayoutPanel5.Controls.Add(numericUpDown1, 1, 1);
            evbevioTableLayoutPanel5.Controls.Add(labelControl11, 0, 0);
            evbevioTableLayoutPanel5.Controls.Add(EipConStsPic, 1, 2);
            evbevioTableLayoutPanel5.Controls.Add(eipSwitch, 1, 0);
            evbevioTableLayoutPanel5.Controls.Add(labelControl19, 0, 1);
            evbevioTableLayoutPanel5.Controls.Add(labelControl18, 0, 2);
            evbevioTableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            evbevioTableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            evbevioTableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            evbevioTableLayoutPanel5.Name = "evbevioTableLayoutPanel5";
            evbevioTableLayoutPanel5.RowCount = 4;
            evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel5.Size = new System.Drawing.Size(583, 434);
            evbevioTableLayoutPanel5.TabIndex = 1;
            // 
            // EipConStsLabel
            // 
            EipConStsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            EipConStsLabel.Location = new System.Drawing.Point(201, 63);
            EipConStsLabel.Margin = new System.Windows.Forms.Padding(5);
            EipConStsLabel.Name = "EipConStsLabel";
            EipConStsLabel.Size = new System.Drawing.Size(36, 14);
            EipConStsLabel.TabIndex = 4;
            EipConStsLabel.Text = UITools.GTR("未连接");
            EipConStsLabel.UseMnemonic = false;
            // 
            // numericUpDown1
            // 
            numericUpDown1.Enabled = false;
            numericUpDown1.Location = new System.Drawing.Point(78, 28);
            numericUpDown1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new System.Drawing.Size(84, 22);
            numericUpDown1.TabIndex = 7;
            numericUpDown1.Value = new decimal(new int[] { 44818, 0, 0, 0 });
            // 
            // labelControl11
            // 
            labelControl11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl11.Location = new System.Drawing.Point(5, 5);
            labelControl11.Margin = new System.Windows.Forms.Padding(5);
            labelControl11.Name = "labelControl11";
            labelControl11.Size = new System.Drawing.Size(65, 14);
            labelControl11.TabIndex = 4;
            labelControl11.Text = UITools.GTR("EtherNet/IP");
            labelControl11.UseMnemonic = false;
            // 
            // EipConStsPic
            // 
            EipConStsPic.Anchor = System.Windows.Forms.AnchorStyles.Left;
            EipConStsPic.Cursor = System.Windows.Forms.Cursors.Default;
            EipConStsPic.Location = new System.Drawing.Point(80, 58);
            EipConStsPic.Margin = new System.Windows.Forms.Padding(5);
            EipConStsPic.Name = "EipConStsPic";
            EipConStsPic.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            EipConStsPic.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            EipConStsPic.Properties.ShowMenu = false;
            EipConStsPic.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            EipConStsPic.Size = new System.Drawing.Size(25, 25);
            EipConStsPic.TabIndex = 6;
            // 
            // eipSwitch
            // 
            eipSwitch.Location = new System.Drawing.Point(78, 3);
            eipSwitch.Name = "eipSwitch";
            eipSwitch.Properties.OffText = UITools.GTR("关闭");
            eipSwitch.Properties.OnText = UITools.GTR("打开");
            eipSwitch.Size = new System.Drawing.Size(115, 19);
            eipSwitch.TabIndex = 5;
            eipSwitch.Toggled += eipSwitch_Toggled;
            eipSwitch.EditValueChanged += OnEthernetIpCfgChangedByUi;
            // 
            // labelControl19
            // 
            labelControl19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl19.Location = new System.Drawing.Point(5, 32);
            labelControl19.Margin = new System.Windows.Forms.Padding(5);
            labelControl19.Name = "labelControl19";
            labelControl19.Size = new System.Drawing.Size(36, 14);
            labelControl19.TabIndex = 4;
            labelControl19.Text = UITools.GTR("端口号");
            labelControl19.UseMnemonic = false;
            // 
            // labelControl18
            // 
            labelControl18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl18.Location = new System.Drawing.Point(5, 63);
            labelControl18.Margin = new System.Windows.Forms.Padding(5);
            labelControl18.Name = "labelControl18";
            labelControl18.Size = new System.Drawing.Size(48, 14);
            labelControl18.TabIndex = 4;
            labelControl18.Text = UITools.GTR("连接状态");
            labelControl18.UseMnemonic = false;
            // 
            // EtherCATSlaveTab
            // 
            EtherCATSlaveTab.AutoScroll = true;
            EtherCATSlaveTab.Controls.Add(evbevioTableLayoutPanel4);
            EtherCATSlaveTab.Name = "EtherCATSlaveTab";
            EtherCATSlaveTab.Size = new System.Drawing.Size(583, 434);
            EtherCATSlaveTab.Text = UITools.GTR("EtherCAT");
            // 
            // evbevioTableLayoutPanel4
            // 
            evbevioTableLayoutPanel4.AutoScroll = true;
            evbevioTableLayoutPanel4.AutoSize = true;
            evbevioTableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            evbevioTableLayoutPanel4.ColumnCount = 5;
            evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel4.Controls.Add(gridControl_ECATProperty, 1, 4);
            evbevioTableLayoutPanel4.Controls.Add(toggleSwitch_EtherCATXMLReset, 4, 1);
            evbevioTableLayoutPanel4.Controls.Add(EcatConStsLabel, 2, 3);
            evbevioTableLayoutPanel4.Controls.Add(toggleSwitch_ARMSetLinkEnhanSwitch, 4, 0);
            evbevioTableLayoutPanel4.Controls.Add(EcatConStsPic, 1, 3);
            evbevioTableLayoutPanel4.Controls.Add(labelControl12, 0, 0);
            evbevioTableLayoutPanel4.Controls.Add(maxFramLossNud, 1, 2);
            evbevioTableLayoutPanel4.Controls.Add(etherCATSlaveSwitch, 1, 0);
            evbevioTableLayoutPanel4.Controls.Add(siteAliasNud, 1, 1);
            evbevioTableLayoutPanel4.Controls.Add(labelControl13, 0, 1);
            evbevioTableLayoutPanel4.Controls.Add(labelControl14, 0, 2);
            evbevioTableLayoutPanel4.Controls.Add(labelControl16, 0, 3);
            evbevioTableLayoutPanel4.Controls.Add(evbevioLabelControl__ARMSetLinkEnhanSwitch, 3, 0);
            evbevioTableLayoutPanel4.Controls.Add(evbevioLabelControl__EtherCATXMLReset, 3, 1);
            evbevioTableLayoutPanel4.Controls.Add(evbevioLabelControl1, 0, 5);
            evbevioTableLayoutPanel4.Controls.Add(evbevioLabelControl2, 0, 4);
            evbevioTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            evbevioTableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            evbevioTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            evbevioTableLayoutPanel4.Name = "evbevioTableLayoutPanel4";
            evbevioTableLayoutPanel4.RowCount = 10;
            evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel4.Size = new System.Drawing.Size(583, 434);
            evbevioTableLayoutPanel4.TabIndex = 1;
            // 
            // gridControl_ECATProperty
            // 
            evbevioTableLayoutPanel4.SetColumnSpan(gridControl_ECATProperty, 4);
            gridControl_ECATProperty.Location = new System.Drawing.Point(85, 119);
            gridControl_ECATProperty.MainView = gridView_ECATProperty;
            gridControl_ECATProperty.Name = "gridControl_ECATProperty";
            evbevioTableLayoutPanel4.SetRowSpan(gridControl_ECATProperty, 5);
            gridControl_ECATProperty.Size = new System.Drawing.Size(417, 281);
            gridControl_ECATProperty.TabIndex = 2;
            gridControl_ECATProperty.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_ECATProperty });
            // 
            // gridView_ECATProperty
            // 
            gridView_ECATProperty.GridControl = gridControl_ECATProperty;
            gridView_ECATProperty.Name = "gridView_ECATProperty";
            gridView_ECATProperty.OptionsBehavior.Editable = false;
            gridView_ECATProperty.OptionsCustomization.AllowColumnMoving = false;
            gridView_ECATProperty.OptionsCustomization.AllowFilter = false;
            gridView_ECATProperty.OptionsCustomization.AllowGroup = false;
            gridView_ECATProperty.OptionsCustomization.AllowQuickHideColumns = false;
            gridView_ECATProperty.OptionsCustomization.AllowSort = false;
            gridView_ECATProperty.OptionsFilter.AllowFilterEditor = false;
            gridView_ECATProperty.OptionsView.ShowGroupPanel = false;
            gridView_ECATProperty.OptionsView.ShowIndicator = false;
            // 
            // toggleSwitch_EtherCATXMLReset
            // 
            toggleSwitch_EtherCATXMLReset.Location = new System.Drawing.Point(332, 28);
            toggleSwitch_EtherCATXMLReset.Name = "toggleSwitch_EtherCATXMLReset";
            toggleSwitch_EtherCATXMLReset.Properties.OffText = UITools.GTR("Off");
            toggleSwitch_EtherCATXMLReset.Properties.OnText = UITools.GTR("On");
            toggleSwitch_EtherCATXMLReset.Size = new System.Drawing.Size(95, 19);
            toggleSwitch_EtherCATXMLReset.TabIndex = 3;
            // 
            // EcatConStsLabel
            // 
            EcatConStsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            EcatConStsLabel.Location = new System.Drawing.Point(206, 91);
            EcatConStsLabel.Margin = new System.Windows.Forms.Padding(5);
            EcatConStsLabel.Name = "EcatConStsLabel";
            EcatConStsLabel.Size = new System.Drawing.Size(36, 14);
            EcatConStsLabel.TabIndex = 3;
            EcatConStsLabel.Text = UITools.GTR("未连接");
            EcatConStsLabel.UseMnemonic = false;
            // 
            // toggleSwitch_ARMSetLinkEnhanSwitch
            // 
            toggleSwitch_ARMSetLinkEnhanSwitch.Location = new System.Drawing.Point(332, 3);
            toggleSwitch_ARMSetLinkEnhanSwitch.Name = "toggleSwitch_ARMSetLinkEnhanSwitch";
            toggleSwitch_ARMSetLinkEnhanSwitch.Properties.OffText = UITools.GTR("Off");
            toggleSwitch_ARMSetLinkEnhanSwitch.Properties.OnText = UITools.GTR("On");
            toggleSwitch_ARMSetLinkEnhanSwitch.Size = new System.Drawing.Size(95, 19);
            toggleSwitch_ARMSetLinkEnhanSwitch.TabIndex = 2;
            // 
            // EcatConStsPic
            // 
            EcatConStsPic.Anchor = System.Windows.Forms.AnchorStyles.Left;
            EcatConStsPic.Cursor = System.Windows.Forms.Cursors.Default;
            EcatConStsPic.Location = new System.Drawing.Point(87, 86);
            EcatConStsPic.Margin = new System.Windows.Forms.Padding(5);
            EcatConStsPic.Name = "EcatConStsPic";
            EcatConStsPic.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            EcatConStsPic.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            EcatConStsPic.Properties.ShowMenu = false;
            EcatConStsPic.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            EcatConStsPic.Size = new System.Drawing.Size(25, 25);
            EcatConStsPic.TabIndex = 8;
            // 
            // labelControl12
            // 
            labelControl12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl12.Location = new System.Drawing.Point(5, 5);
            labelControl12.Margin = new System.Windows.Forms.Padding(5);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new System.Drawing.Size(53, 14);
            labelControl12.TabIndex = 3;
            labelControl12.Text = UITools.GTR("EtherCAT");
            labelControl12.UseMnemonic = false;
            // 
            // maxFramLossNud
            // 
            maxFramLossNud.Location = new System.Drawing.Point(85, 56);
            maxFramLossNud.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            maxFramLossNud.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            maxFramLossNud.Name = "maxFramLossNud";
            maxFramLossNud.Size = new System.Drawing.Size(84, 22);
            maxFramLossNud.TabIndex = 6;
            maxFramLossNud.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // etherCATSlaveSwitch
            // 
            etherCATSlaveSwitch.Location = new System.Drawing.Point(85, 3);
            etherCATSlaveSwitch.Name = "etherCATSlaveSwitch";
            etherCATSlaveSwitch.Properties.OffText = UITools.GTR("关闭");
            etherCATSlaveSwitch.Properties.OnText = UITools.GTR("打开");
            etherCATSlaveSwitch.Size = new System.Drawing.Size(113, 19);
            etherCATSlaveSwitch.TabIndex = 4;
            etherCATSlaveSwitch.Toggled += etherCATSlaveSwitch_Toggled;
            etherCATSlaveSwitch.EditValueChanged += OnEtherCatSlaveCfgChangedByUi;
            // 
            // siteAliasNud
            // 
            siteAliasNud.Location = new System.Drawing.Point(85, 28);
            siteAliasNud.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            siteAliasNud.Name = "siteAliasNud";
            siteAliasNud.Size = new System.Drawing.Size(84, 22);
            siteAliasNud.TabIndex = 5;
            // 
            // labelControl13
            // 
            labelControl13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl13.Location = new System.Drawing.Point(5, 32);
            labelControl13.Margin = new System.Windows.Forms.Padding(5);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(48, 14);
            labelControl13.TabIndex = 3;
            labelControl13.Text = UITools.GTR("站点别名");
            labelControl13.UseMnemonic = false;
            // 
            // labelControl14
            // 
            labelControl14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl14.Location = new System.Drawing.Point(5, 60);
            labelControl14.Margin = new System.Windows.Forms.Padding(5);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new System.Drawing.Size(72, 14);
            labelControl14.TabIndex = 3;
            labelControl14.Text = UITools.GTR("最大丢帧次数");
            labelControl14.UseMnemonic = false;
            // 
            // labelControl16
            // 
            labelControl16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl16.Location = new System.Drawing.Point(5, 91);
            labelControl16.Margin = new System.Windows.Forms.Padding(5);
            labelControl16.Name = "labelControl16";
            labelControl16.Size = new System.Drawing.Size(48, 14);
            labelControl16.TabIndex = 3;
            labelControl16.Text = UITools.GTR("连接状态");
            labelControl16.UseMnemonic = false;
            // 
            // evbevioLabelControl__ARMSetLinkEnhanSwitch
            // 
            evbevioLabelControl__ARMSetLinkEnhanSwitch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            evbevioLabelControl__ARMSetLinkEnhanSwitch.Location = new System.Drawing.Point(252, 5);
            evbevioLabelControl__ARMSetLinkEnhanSwitch.Margin = new System.Windows.Forms.Padding(5);
            evbevioLabelControl__ARMSetLinkEnhanSwitch.Name = "evbevioLabelControl__ARMSetLinkEnhanSwitch";
            evbevioLabelControl__ARMSetLinkEnhanSwitch.Size = new System.Drawing.Size(72, 14);
            evbevioLabelControl__ARMSetLinkEnhanSwitch.TabIndex = 9;
            evbevioLabelControl__ARMSetLinkEnhanSwitch.Text = UITools.GTR("链路增强开关");
            evbevioLabelControl__ARMSetLinkEnhanSwitch.UseMnemonic = false;
            // 
            // evbevioLabelControl__EtherCATXMLReset
            // 
            evbevioLabelControl__EtherCATXMLReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            evbevioLabelControl__EtherCATXMLReset.Location = new System.Drawing.Point(252, 32);
            evbevioLabelControl__EtherCATXMLReset.Margin = new System.Windows.Forms.Padding(5);
            evbevioLabelControl__EtherCATXMLReset.Name = "evbevioLabelControl__EtherCATXMLReset";
            evbevioLabelControl__EtherCATXMLReset.Size = new System.Drawing.Size(70, 14);
            evbevioLabelControl__EtherCATXMLReset.TabIndex = 10;
            evbevioLabelControl__EtherCATXMLReset.Text = UITools.GTR("执行XML复位");
            evbevioLabelControl__EtherCATXMLReset.UseMnemonic = false;
            // 
            // evbevioLabelControl1
            // 
            evbevioLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            evbevioLabelControl1.Location = new System.Drawing.Point(5, 145);
            evbevioLabelControl1.Margin = new System.Windows.Forms.Padding(5);
            evbevioLabelControl1.Name = "evbevioLabelControl1";
            evbevioLabelControl1.Size = new System.Drawing.Size(24, 14);
            evbevioLabelControl1.TabIndex = 11;
            evbevioLabelControl1.Text = UITools.GTR("      ");
            evbevioLabelControl1.UseMnemonic = false;
            // 
            // evbevioLabelControl2
            // 
            evbevioLabelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            evbevioLabelControl2.Location = new System.Drawing.Point(5, 121);
            evbevioLabelControl2.Margin = new System.Windows.Forms.Padding(5);
            evbevioLabelControl2.Name = "evbevioLabelControl2";
            evbevioLabelControl2.Size = new System.Drawing.Size(40, 14);
            evbevioLabelControl2.TabIndex = 12;
            evbevioLabelControl2.Text = UITools.GTR("          ");
            evbevioLabelControl2.UseMnemonic = false;
            // 
            // MCProtocolTab
            // 
            MCProtocolTab.AutoScroll = true;
            MCProtocolTab.Controls.Add(evbevioTableLayoutPanel3);
            MCProtocolTab.Name = "MCProtocolTab";
            MCProtocolTab.Size = new System.Drawing.Size(583, 434);
            MCProtocolTab.Text = UITools.GTR("MC");
            // 
            // evbevioTableLayoutPanel3
            // 
            evbevioTableLayoutPanel3.AutoScroll = true;
            evbevioTableLayoutPanel3.AutoSize = true;
            evbevioTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            evbevioTableLayoutPanel3.ColumnCount = 3;
            evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            evbevioTableLayoutPanel3.Controls.Add(MC_gridControl, 0, 2);
            evbevioTableLayoutPanel3.Controls.Add(labelControl20, 0, 1);
            evbevioTableLayoutPanel3.Controls.Add(MCSwitch, 1, 0);
            evbevioTableLayoutPanel3.Controls.Add(label_MC, 0, 0);
            evbevioTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            evbevioTableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            evbevioTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            evbevioTableLayoutPanel3.Name = "evbevioTableLayoutPanel3";
            evbevioTableLayoutPanel3.RowCount = 3;
            evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            evbevioTableLayoutPanel3.Size = new System.Drawing.Size(583, 434);
            evbevioTableLayoutPanel3.TabIndex = 1;
            // 
            // MC_gridControl
            // 
            evbevioTableLayoutPanel3.SetColumnSpan(MC_gridControl, 3);
            MC_gridControl.Location = new System.Drawing.Point(5, 54);
            MC_gridControl.MainView = gridView2;
            MC_gridControl.Margin = new System.Windows.Forms.Padding(5);
            MC_gridControl.Name = "MC_gridControl";
            MC_gridControl.OffsetRowHeightBeacuseOfUIDelegate = 0;
            MC_gridControl.Size = new System.Drawing.Size(532, 261);
            MC_gridControl.TabIndex = 12;
            MC_gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView2 });
            // 
            // gridView2
            // 
            gridView2.Appearance.HeaderPanel.Options.UseTextOptions = true;
            gridView2.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridView2.Appearance.Row.Options.UseTextOptions = true;
            gridView2.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridView2.GridControl = MC_gridControl;
            gridView2.Name = "gridView2";
            gridView2.ShowingEditor += gridView2_ShowingEditor;
            gridView2.ValidatingEditor += gridView2_ValidatingEditor;
            // 
            // labelControl20
            // 
            labelControl20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl20.Location = new System.Drawing.Point(5, 30);
            labelControl20.Margin = new System.Windows.Forms.Padding(5);
            labelControl20.Name = "labelControl20";
            labelControl20.Size = new System.Drawing.Size(88, 14);
            labelControl20.TabIndex = 13;
            labelControl20.Text = UITools.GTR("MC远端设备地址");
            labelControl20.UseMnemonic = false;
            // 
            // MCSwitch
            // 
            MCSwitch.Location = new System.Drawing.Point(101, 3);
            MCSwitch.Name = "MCSwitch";
            MCSwitch.Properties.OffText = UITools.GTR("关闭");
            MCSwitch.Properties.OnText = UITools.GTR("打开");
            MCSwitch.Size = new System.Drawing.Size(105, 19);
            MCSwitch.TabIndex = 7;
            MCSwitch.Toggled += MCSwitch_Toggled;
            // 
            // label_MC
            // 
            label_MC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label_MC.Location = new System.Drawing.Point(5, 5);
            label_MC.Margin = new System.Windows.Forms.Padding(5);
            label_MC.Name = "label_MC";
            label_MC.Size = new System.Drawing.Size(16, 14);
            label_MC.TabIndex = 8;
            label_MC.Text = UITools.GTR("MC");
            label_MC.UseMnemonic = false;
            // 
            // ProfinetTab
            // 
            ProfinetTab.AutoScroll = true;
            ProfinetTab.Controls.Add(evbevioTableLayoutPanel2);
            ProfinetTab.Name = "ProfinetTab";
            ProfinetTab.Size = new System.Drawing.Size(583, 434);
            ProfinetTab.Text = UITools.GTR("Profinet");
            // 
            // evbevioTableLayoutPanel2
            // 
            evbevioTableLayoutPanel2.AutoScroll = true;
            evbevioTableLayoutPanel2.AutoSize = true;
            evbevioTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            evbevioTableLayoutPanel2.ColumnCount = 5;
            evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel2.Controls.Add(groupControl6, 3, 0);
            evbevioTableLayoutPanel2.Controls.Add(labelRemark, 0, 6);
            evbevioTableLayoutPanel2.Controls.Add(labelControl23, 0, 0);
            evbevioTableLayoutPanel2.Controls.Add(pnSwitch, 1, 0);
            evbevioTableLayoutPanel2.Controls.Add(labelControl24, 0, 1);
            evbevioTableLayoutPanel2.Controls.Add(pnGateWayTextEdit, 1, 2);
            evbevioTableLayoutPanel2.Controls.Add(labelControl25, 0, 2);
            evbevioTableLayoutPanel2.Controls.Add(labelControl26, 0, 3);
            evbevioTableLayoutPanel2.Controls.Add(pnConStsLabel, 2, 5);
            evbevioTableLayoutPanel2.Controls.Add(pnConStsPicEdit, 1, 5);
            evbevioTableLayoutPanel2.Controls.Add(labelControl27, 0, 4);
            evbevioTableLayoutPanel2.Controls.Add(labelControl22, 0, 5);
            evbevioTableLayoutPanel2.Controls.Add(pnIPTextEdit, 1, 1);
            evbevioTableLayoutPanel2.Controls.Add(pnMACTextEdit, 1, 3);
            evbevioTableLayoutPanel2.Controls.Add(pnVersionLabel, 1, 4);
            evbevioTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            evbevioTableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            evbevioTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            evbevioTableLayoutPanel2.Name = "evbevioTableLayoutPanel2";
            evbevioTableLayoutPanel2.RowCount = 8;
            evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel2.Size = new System.Drawing.Size(583, 434);
            evbevioTableLayoutPanel2.TabIndex = 1;
            // 
            // groupControl6
            // 
            groupControl6.AutoSize = true;
            groupControl6.Controls.Add(evbevioTableLayoutPanel1);
            groupControl6.Location = new System.Drawing.Point(228, 5);
            groupControl6.Margin = new System.Windows.Forms.Padding(5);
            groupControl6.Name = "groupControl6";
            groupControl6.Padding = new System.Windows.Forms.Padding(5);
            evbevioTableLayoutPanel2.SetRowSpan(groupControl6, 7);
            groupControl6.Size = new System.Drawing.Size(308, 182);
            groupControl6.TabIndex = 18;
            groupControl6.Text = UITools.GTR("Profinet升级");
            groupControl6.Visible = false;
            // 
            // evbevioTableLayoutPanel1
            // 
            evbevioTableLayoutPanel1.AutoSize = true;
            evbevioTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            evbevioTableLayoutPanel1.ColumnCount = 4;
            evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            evbevioTableLayoutPanel1.Controls.Add(pnMaxFrameDropNum, 2, 3);
            evbevioTableLayoutPanel1.Controls.Add(pnUpgradeTextEdit, 0, 0);
            evbevioTableLayoutPanel1.Controls.Add(pnMaxFrameDropNumLabel, 1, 3);
            evbevioTableLayoutPanel1.Controls.Add(pnUpgradeMsgList, 0, 2);
            evbevioTableLayoutPanel1.Controls.Add(pnProBar, 0, 1);
            evbevioTableLayoutPanel1.Controls.Add(pnUpgradeBtn, 2, 1);
            evbevioTableLayoutPanel1.Controls.Add(pnLoadFileBtn, 2, 0);
            evbevioTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            evbevioTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            evbevioTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            evbevioTableLayoutPanel1.RowCount = 5;
            evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            evbevioTableLayoutPanel1.Size = new System.Drawing.Size(294, 147);
            evbevioTableLayoutPanel1.TabIndex = 1;
            // 
            // pnMaxFrameDropNum
            // 
            pnMaxFrameDropNum.Location = new System.Drawing.Point(202, 122);
            pnMaxFrameDropNum.Name = "pnMaxFrameDropNum";
            pnMaxFrameDropNum.Size = new System.Drawing.Size(84, 22);
            pnMaxFrameDropNum.TabIndex = 16;
            pnMaxFrameDropNum.ValueChanged += pnMaxFrameDropNum_ValueChanged;
            // 
            // pnUpgradeTextEdit
            // 
            pnUpgradeTextEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            evbevioTableLayoutPanel1.SetColumnSpan(pnUpgradeTextEdit, 2);
            pnUpgradeTextEdit.Location = new System.Drawing.Point(5, 7);
            pnUpgradeTextEdit.Margin = new System.Windows.Forms.Padding(5);
            pnUpgradeTextEdit.MinimumSize = new System.Drawing.Size(70, 20);
            pnUpgradeTextEdit.Name = "pnUpgradeTextEdit";
            pnUpgradeTextEdit.Properties.ReadOnly = true;
            pnUpgradeTextEdit.Size = new System.Drawing.Size(189, 20);
            pnUpgradeTextEdit.TabIndex = 0;
            // 
            // pnMaxFrameDropNumLabel
            // 
            pnMaxFrameDropNumLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            pnMaxFrameDropNumLabel.Location = new System.Drawing.Point(130, 126);
            pnMaxFrameDropNumLabel.Margin = new System.Windows.Forms.Padding(5);
            pnMaxFrameDropNumLabel.Name = "pnMaxFrameDropNumLabel";
            pnMaxFrameDropNumLabel.Size = new System.Drawing.Size(60, 14);
            pnMaxFrameDropNumLabel.TabIndex = 11;
            pnMaxFrameDropNumLabel.Text = UITools.GTR("最大丢帧数");
            pnMaxFrameDropNumLabel.UseMnemonic = false;
            // 
            // pnUpgradeMsgList
            // 
            evbevioTableLayoutPanel1.SetColumnSpan(pnUpgradeMsgList, 2);
            pnUpgradeMsgList.Location = new System.Drawing.Point(3, 73);
            pnUpgradeMsgList.Name = "pnUpgradeMsgList";
            pnUpgradeMsgList.Size = new System.Drawing.Size(189, 43);
            pnUpgradeMsgList.TabIndex = 4;
            // 
            // pnProBar
            // 
            evbevioTableLayoutPanel1.SetColumnSpan(pnProBar, 2);
            pnProBar.Location = new System.Drawing.Point(3, 38);
            pnProBar.Name = "pnProBar";
            pnProBar.Size = new System.Drawing.Size(189, 18);
            pnProBar.TabIndex = 5;
            // 
            // pnUpgradeBtn
            // 
            pnUpgradeBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            pnUpgradeBtn.AutoSize = true;
            pnUpgradeBtn.Location = new System.Drawing.Point(204, 40);
            pnUpgradeBtn.Margin = new System.Windows.Forms.Padding(5);
            pnUpgradeBtn.MinimumSize = new System.Drawing.Size(80, 25);
            pnUpgradeBtn.Name = "pnUpgradeBtn";
            pnUpgradeBtn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            pnUpgradeBtn.Size = new System.Drawing.Size(80, 25);
            pnUpgradeBtn.TabIndex = 1;
            pnUpgradeBtn.Text = UITools.GTR("执行升级");
            pnUpgradeBtn.Click += pnUpgradeBtn_Click;
            // 
            // pnLoadFileBtn
            // 
            pnLoadFileBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            pnLoadFileBtn.AutoSize = true;
            pnLoadFileBtn.Location = new System.Drawing.Point(204, 5);
            pnLoadFileBtn.Margin = new System.Windows.Forms.Padding(5);
            pnLoadFileBtn.MinimumSize = new System.Drawing.Size(80, 25);
            pnLoadFileBtn.Name = "pnLoadFileBtn";
            pnLoadFileBtn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            pnLoadFileBtn.Size = new System.Drawing.Size(85, 25);
            pnLoadFileBtn.TabIndex = 3;
            pnLoadFileBtn.Text = UITools.GTR("选择升级包");
            pnLoadFileBtn.Click += pnLoadFileBtn_Click;
            // 
            // labelRemark
            // 
            labelRemark.Anchor = System.Windows.Forms.AnchorStyles.Left;
            evbevioTableLayoutPanel2.SetColumnSpan(labelRemark, 3);
            labelRemark.Location = new System.Drawing.Point(5, 170);
            labelRemark.Margin = new System.Windows.Forms.Padding(5);
            labelRemark.Name = "labelRemark";
            labelRemark.Size = new System.Drawing.Size(24, 14);
            labelRemark.TabIndex = 16;
            labelRemark.Text = UITools.GTR("备注");
            labelRemark.UseMnemonic = false;
            // 
            // labelControl23
            // 
            labelControl23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl23.Location = new System.Drawing.Point(5, 5);
            labelControl23.Margin = new System.Windows.Forms.Padding(5);
            labelControl23.Name = "labelControl23";
            labelControl23.Size = new System.Drawing.Size(43, 14);
            labelControl23.TabIndex = 11;
            labelControl23.Text = UITools.GTR("Profinet");
            labelControl23.UseMnemonic = false;
            // 
            // pnSwitch
            // 
            evbevioTableLayoutPanel2.SetColumnSpan(pnSwitch, 2);
            pnSwitch.Location = new System.Drawing.Point(61, 3);
            pnSwitch.Name = "pnSwitch";
            pnSwitch.Properties.OffText = UITools.GTR("关闭");
            pnSwitch.Properties.OnText = UITools.GTR("打开");
            pnSwitch.Size = new System.Drawing.Size(113, 19);
            pnSwitch.TabIndex = 12;
            pnSwitch.Toggled += pnSwitch_Toggled;
            pnSwitch.EditValueChanged += OnProfinetCfgChangedByUi;
            // 
            // labelControl24
            // 
            labelControl24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl24.Location = new System.Drawing.Point(5, 33);
            labelControl24.Margin = new System.Windows.Forms.Padding(5);
            labelControl24.Name = "labelControl24";
            labelControl24.Size = new System.Drawing.Size(35, 14);
            labelControl24.TabIndex = 11;
            labelControl24.Text = UITools.GTR("IP地址");
            labelControl24.UseMnemonic = false;
            // 
            // pnGateWayTextEdit
            // 
            pnGateWayTextEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            evbevioTableLayoutPanel2.SetColumnSpan(pnGateWayTextEdit, 2);
            pnGateWayTextEdit.Location = new System.Drawing.Point(63, 60);
            pnGateWayTextEdit.Margin = new System.Windows.Forms.Padding(5);
            pnGateWayTextEdit.MinimumSize = new System.Drawing.Size(70, 20);
            pnGateWayTextEdit.Name = "pnGateWayTextEdit";
            pnGateWayTextEdit.Size = new System.Drawing.Size(155, 20);
            pnGateWayTextEdit.TabIndex = 14;
            // 
            // labelControl25
            // 
            labelControl25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl25.Location = new System.Drawing.Point(5, 63);
            labelControl25.Margin = new System.Windows.Forms.Padding(5);
            labelControl25.Name = "labelControl25";
            labelControl25.Size = new System.Drawing.Size(48, 14);
            labelControl25.TabIndex = 11;
            labelControl25.Text = UITools.GTR("子网掩码");
            labelControl25.UseMnemonic = false;
            // 
            // labelControl26
            // 
            labelControl26.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl26.Location = new System.Drawing.Point(5, 93);
            labelControl26.Margin = new System.Windows.Forms.Padding(5);
            labelControl26.Name = "labelControl26";
            labelControl26.Size = new System.Drawing.Size(48, 14);
            labelControl26.TabIndex = 11;
            labelControl26.Text = UITools.GTR("MAC地址");
            labelControl26.UseMnemonic = false;
            // 
            // pnConStsLabel
            // 
            pnConStsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            pnConStsLabel.Location = new System.Drawing.Point(98, 144);
            pnConStsLabel.Margin = new System.Windows.Forms.Padding(5);
            pnConStsLabel.Name = "pnConStsLabel";
            pnConStsLabel.Size = new System.Drawing.Size(36, 14);
            pnConStsLabel.TabIndex = 9;
            pnConStsLabel.Text = UITools.GTR("未连接");
            pnConStsLabel.UseMnemonic = false;
            // 
            // pnConStsPicEdit
            // 
            pnConStsPicEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            pnConStsPicEdit.Cursor = System.Windows.Forms.Cursors.Default;
            pnConStsPicEdit.Location = new System.Drawing.Point(63, 144);
            pnConStsPicEdit.Margin = new System.Windows.Forms.Padding(5);
            pnConStsPicEdit.Name = "pnConStsPicEdit";
            pnConStsPicEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnConStsPicEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pnConStsPicEdit.Properties.ShowMenu = false;
            pnConStsPicEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            pnConStsPicEdit.Size = new System.Drawing.Size(25, 14);
            pnConStsPicEdit.TabIndex = 13;
            // 
            // labelControl27
            // 
            labelControl27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl27.Location = new System.Drawing.Point(5, 120);
            labelControl27.Margin = new System.Windows.Forms.Padding(5);
            labelControl27.Name = "labelControl27";
            labelControl27.Size = new System.Drawing.Size(24, 14);
            labelControl27.TabIndex = 11;
            labelControl27.Text = UITools.GTR("版本");
            labelControl27.UseMnemonic = false;
            // 
            // labelControl22
            // 
            labelControl22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelControl22.Location = new System.Drawing.Point(5, 144);
            labelControl22.Margin = new System.Windows.Forms.Padding(5);
            labelControl22.Name = "labelControl22";
            labelControl22.Size = new System.Drawing.Size(48, 14);
            labelControl22.TabIndex = 10;
            labelControl22.Text = UITools.GTR("连接状态");
            labelControl22.UseMnemonic = false;
            // 
            // pnIPTextEdit
            // 
            pnIPTextEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            evbevioTableLayoutPanel2.SetColumnSpan(pnIPTextEdit, 2);
            pnIPTextEdit.Location = new System.Drawing.Point(63, 30);
            pnIPTextEdit.Margin = new System.Windows.Forms.Padding(5);
            pnIPTextEdit.MinimumSize = new System.Drawing.Size(70, 20);
            pnIPTextEdit.Name = "pnIPTextEdit";
            pnIPTextEdit.Size = new System.Drawing.Size(155, 20);
            pnIPTextEdit.TabIndex = 14;
            // 
            // pnMACTextEdit
            // 
            pnMACTextEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            evbevioTableLayoutPanel2.SetColumnSpan(pnMACTextEdit, 2);
            pnMACTextEdit.Location = new System.Drawing.Point(63, 90);
            pnMACTextEdit.Margin = new System.Windows.Forms.Padding(5);
            pnMACTextEdit.MinimumSize = new System.Drawing.Size(70, 20);
            pnMACTextEdit.Name = "pnMACTextEdit";
            pnMACTextEdit.Size = new System.Drawing.Size(155, 20);
            pnMACTextEdit.TabIndex = 14;
            // 
            // pnVersionLabel
            // 
            pnVersionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            evbevioTableLayoutPanel2.SetColumnSpan(pnVersionLabel, 2);
            pnVersionLabel.Location = new System.Drawing.Point(63, 120);
            pnVersionLabel.Margin = new System.Windows.Forms.Padding(5);
            pnVersionLabel.Name = "pnVersionLabel";
            pnVersionLabel.Size = new System.Drawing.Size(0, 14);
            pnVersionLabel.TabIndex = 19;
            pnVersionLabel.UseMnemonic = false;
            // 
            // FieldBusSwitchCfgSubView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(xtraTabControl1);
            DoubleBuffered = true;
            Name = "FieldBusSwitchCfgSubView";
            Size = new System.Drawing.Size(585, 460);
            Load += FieldBusSwitchCfgSubView_Load;
            VisibleChanged += FieldBusSwitchCfgSubView_VisibleChanged;
            Click += whiteSpace_Click;
            HandleDestroyed += FieldBusSwitchCfgSubView_Destroyed;
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            ModbusTab.ResumeLayout(false);
            ModbusTab.PerformLayout();
            evbevioTableLayoutPanel10.ResumeLayout(false);
            evbevioTableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl4).EndInit();
            groupControl4.ResumeLayout(false);
            groupControl4.PerformLayout();
            evbevioTableLayoutPanel9.ResumeLayout(false);
            evbevioTableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudTcpFrameInterval).EndInit();
            ((System.ComponentModel.ISupportInitialize)tsModbusTcp.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudTcpPort).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl3).EndInit();
            groupControl3.ResumeLayout(false);
            groupControl3.PerformLayout();
            evbevioTableLayoutPanel8.ResumeLayout(false);
            evbevioTableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            groupControl2.PerformLayout();
            evbevioTableLayoutPanel7.ResumeLayout(false);
            evbevioTableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudRtuOvertime).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudRtuFrameInterval).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudRtuStationId).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            evbevioTableLayoutPanel6.ResumeLayout(false);
            evbevioTableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cbRtuStopBit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbRtuDataBit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbRtuParityCheck.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbRtuBaudRate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tsModbusRtu.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ModbusAddrTypeSwitch.Properties).EndInit();
            EthernetIpTab.ResumeLayout(false);
            EthernetIpTab.PerformLayout();
            evbevioTableLayoutPanel5.ResumeLayout(false);
            evbevioTableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).EndInit();
            ((System.ComponentModel.ISupportInitialize)EipConStsPic.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)eipSwitch.Properties).EndInit();
            EtherCATSlaveTab.ResumeLayout(false);
            EtherCATSlaveTab.PerformLayout();
            evbevioTableLayoutPanel4.ResumeLayout(false);
            evbevioTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_ECATProperty).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_ECATProperty).EndInit();
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_EtherCATXMLReset.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_ARMSetLinkEnhanSwitch.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)EcatConStsPic.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)maxFramLossNud).EndInit();
            ((System.ComponentModel.ISupportInitialize)etherCATSlaveSwitch.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)siteAliasNud).EndInit();
            MCProtocolTab.ResumeLayout(false);
            MCProtocolTab.PerformLayout();
            evbevioTableLayoutPanel3.ResumeLayout(false);
            evbevioTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)MC_gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)MCSwitch.Properties).EndInit();
            ProfinetTab.ResumeLayout(false);
            ProfinetTab.PerformLayout();
            evbevioTableLayoutPanel2.ResumeLayout(false);
            evbevioTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl6).EndInit();
            groupControl6.ResumeLayout(false);
            groupControl6.PerformLayout();
            evbevioTableLayoutPanel1.ResumeLayout(false);
            evbevioTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pnMaxFrameDropNum).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnUpgradeTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnUpgradeMsgList).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnProBar.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnSwitch.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnGateWayTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnConStsPicEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnIPTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnMACTextEdit.Properties).EndInit();
            ResumeLayout(false);
        }
        #endregion

        private InoXtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage ModbusTab;
        private InoTableLayoutPanel evbevioTableLayoutPanel10;
        private InoGroupControl groupControl4;
        private InoTableLayoutPanel evbevioTableLayoutPanel9;
        private RenroRix gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private InoLabelControl labelModbusTcp;
        private InoLabelControl labelControl10;
        private InoLabelControl tcpCtrlModeLabel;
        private System.Windows.Forms.NumericUpDown nudTcpFrameInterval;
        private InoLabelControl labelControl3;
        private DevExpress.XtraEditors.ToggleSwitch tsModbusTcp;
        private InoLabelControl labelControl2;
        private System.Windows.Forms.NumericUpDown nudTcpPort;
        private InoLabelControl labelControl17;
        private InoGroupControl groupControl3;
        private InoTableLayoutPanel evbevioTableLayoutPanel8;
        private InoGroupControl groupControl2;
        private InoTableLayoutPanel evbevioTableLayoutPanel7;
        private System.Windows.Forms.NumericUpDown nudRtuOvertime;
        private InoLabelControl labelControl7;
        private InoLabelControl labelControl9;
        private System.Windows.Forms.NumericUpDown nudRtuFrameInterval;
        private System.Windows.Forms.NumericUpDown nudRtuStationId;
        private InoLabelControl labelControl8;
        private InoGroupControl groupControl1;
        private InoTableLayoutPanel evbevioTableLayoutPanel6;
        private InoComboBoxEdit cbRtuStopBit;
        private InoComboBoxEdit cbRtuDataBit;
        private InoLabelControl labelControl4;
        private InoComboBoxEdit cbRtuParityCheck;
        private InoComboBoxEdit cbRtuBaudRate;
        private InoLabelControl labelControl6;
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl5;
        private InoLabelControl labelModbusConfig;
        private InoLabelControl rtuCtrlModeLabel;
        private DevExpress.XtraEditors.ToggleSwitch tsModbusRtu;
        private InoLabelControl labelControl15;
        private DevExpress.XtraEditors.ToggleSwitch ModbusAddrTypeSwitch;
        private InoLabelControl ModbusAddrTypeLabel;
        private DevExpress.XtraTab.XtraTabPage EthernetIpTab;
        private InoTableLayoutPanel evbevioTableLayoutPanel5;
        private InoLabelControl EipConStsLabel;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private InoLabelControl labelControl11;
        private InoPictureEdit EipConStsPic;
        private DevExpress.XtraEditors.ToggleSwitch eipSwitch;
        private InoLabelControl labelControl19;
        private InoLabelControl labelControl18;
        private DevExpress.XtraTab.XtraTabPage EtherCATSlaveTab;
        private InoTableLayoutPanel evbevioTableLayoutPanel4;
        private InoLabelControl EcatConStsLabel;
        private InoPictureEdit EcatConStsPic;
        private InoLabelControl labelControl12;
        private System.Windows.Forms.NumericUpDown maxFramLossNud;
        private DevExpress.XtraEditors.ToggleSwitch etherCATSlaveSwitch;
        private System.Windows.Forms.NumericUpDown siteAliasNud;
        private InoLabelControl labelControl13;
        private InoLabelControl labelControl14;
        private InoLabelControl labelControl16;
        private DevExpress.XtraTab.XtraTabPage MCProtocolTab;
        private InoTableLayoutPanel evbevioTableLayoutPanel3;
        private RenroRix MC_gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private InoLabelControl labelControl20;
        private DevExpress.XtraEditors.ToggleSwitch MCSwitch;
        private InoLabelControl label_MC;
        private DevExpress.XtraTab.XtraTabPage ProfinetTab;
        private InoTableLayoutPanel evbevioTableLayoutPanel2;
        private InoGroupControl groupControl6;
        private InoTableLayoutPanel evbevioTableLayoutPanel1;
        private System.Windows.Forms.NumericUpDown pnMaxFrameDropNum;
        private InoTextEdit pnUpgradeTextEdit;
        private InoLabelControl pnMaxFrameDropNumLabel;
        private DevExpress.XtraEditors.ListBoxControl pnUpgradeMsgList;
        private DevExpress.XtraEditors.ProgressBarControl pnProBar;
        private InoSimpleButton pnUpgradeBtn;
        private InoSimpleButton pnLoadFileBtn;
        private InoLabelControl labelRemark;
        private InoLabelControl labelControl23;
        private DevExpress.XtraEditors.ToggleSwitch pnSwitch;
        private InoLabelControl labelControl24;
        private InoTextEdit pnGateWayTextEdit;
        private InoLabelControl labelControl25;
        private InoLabelControl labelControl26;
        private InoLabelControl pnConStsLabel;
        private InoPictureEdit pnConStsPicEdit;
        private InoLabelControl labelControl27;
        private InoLabelControl labelControl22;
        private InoTextEdit pnIPTextEdit;
        private InoTextEdit pnMACTextEdit;
        private InoLabelControl pnVersionLabel;
        private InoLabelControl evbevioLabelControl__ARMSetLinkEnhanSwitch;
        private InoLabelControl evbevioLabelControl__EtherCATXMLReset;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_EtherCATXMLReset;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_ARMSetLinkEnhanSwitch;
        private InoLabelControl evbevioLabelControl1;
        private DevExpress.XtraGrid.GridControl gridControl_ECATProperty;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_ECATProperty;
        private InoLabelControl evbevioLabelControl2;

        public static readonly string IPStr = UITools.GTR("IP地址");
        public static readonly string PortStr = UITools.GTR("端口号");
        public static readonly string ConnectionStatusStr = UITools.GTR("连接开关");

    }
}
