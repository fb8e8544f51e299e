using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class ModbusSlaveSettingSubView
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
            this.labelControl4 = new InoLabelControl();
            this.tsModbusRtu = new DevExpress.XtraEditors.ToggleSwitch();
            this.cbRtuBaudRate = new InoComboBoxEdit();
            this.cbRtuParityCheck = new InoComboBoxEdit();
            this.cbRtuDataBit = new InoComboBoxEdit();
            this.cbRtuStopBit = new InoComboBoxEdit();
            this.groupControl3 = new InoGroupControl();
            this.inoTableLayoutPanel4 = new InoTableLayoutPanel();
            this.groupControl2 = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.nudRtuOvertime = new System.Windows.Forms.NumericUpDown();
            this.labelControl7 = new InoLabelControl();
            this.labelControl9 = new InoLabelControl();
            this.nudRtuFrameInterval = new System.Windows.Forms.NumericUpDown();
            this.nudRtuStationId = new System.Windows.Forms.NumericUpDown();
            this.labelControl8 = new InoLabelControl();
            this.groupControl1 = new InoGroupControl();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.labelControl6 = new InoLabelControl();
            this.labelControl5 = new InoLabelControl();
            this.labelControl1 = new InoLabelControl();
            this.labelControl11 = new InoLabelControl();
            this.labelControl10 = new InoLabelControl();
            this.rtuCtrlModeLabel = new InoLabelControl();
            this.nudTcpFrameInterval = new System.Windows.Forms.NumericUpDown();
            this.nudTcpPort = new System.Windows.Forms.NumericUpDown();
            this.labelControl3 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.tsModbusTcp = new DevExpress.XtraEditors.ToggleSwitch();
            this.groupControl4 = new InoGroupControl();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            this.tcpCtrlModeLabel = new InoLabelControl();
            this.labelControl13 = new InoLabelControl();
            this.labelControl12 = new InoLabelControl();
            this.inoTableLayoutPanel5 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.tsModbusRtu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRtuBaudRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRtuParityCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRtuDataBit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRtuStopBit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.inoTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRtuOvertime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRtuFrameInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRtuStationId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTcpFrameInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTcpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsModbusTcp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            this.inoTableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(5, 8);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = UITools.GTR("波特率");
            // 
            // tsModbusRtu
            // 
            this.tsModbusRtu.Location = new System.Drawing.Point(61, 3);
            this.tsModbusRtu.Name = "tsModbusRtu";
            this.tsModbusRtu.Properties.OffText = UITools.GTR("关闭");
            this.tsModbusRtu.Properties.OnText = UITools.GTR("打开");
            this.tsModbusRtu.Size = new System.Drawing.Size(104, 25);
            this.tsModbusRtu.TabIndex = 1;
            // 
            // cbRtuBaudRate
            // 
            this.cbRtuBaudRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbRtuBaudRate.Location = new System.Drawing.Point(63, 5);
            this.cbRtuBaudRate.Margin = new System.Windows.Forms.Padding(5);
            this.cbRtuBaudRate.Name = "cbRtuBaudRate";
            this.cbRtuBaudRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbRtuBaudRate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbRtuBaudRate.Size = new System.Drawing.Size(77, 20);
            this.cbRtuBaudRate.TabIndex = 2;
            // 
            // cbRtuParityCheck
            // 
            this.cbRtuParityCheck.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbRtuParityCheck.Location = new System.Drawing.Point(63, 35);
            this.cbRtuParityCheck.Margin = new System.Windows.Forms.Padding(5);
            this.cbRtuParityCheck.Name = "cbRtuParityCheck";
            this.cbRtuParityCheck.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbRtuParityCheck.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbRtuParityCheck.Size = new System.Drawing.Size(77, 20);
            this.cbRtuParityCheck.TabIndex = 2;
            // 
            // cbRtuDataBit
            // 
            this.cbRtuDataBit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbRtuDataBit.Location = new System.Drawing.Point(63, 65);
            this.cbRtuDataBit.Margin = new System.Windows.Forms.Padding(5);
            this.cbRtuDataBit.Name = "cbRtuDataBit";
            this.cbRtuDataBit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbRtuDataBit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbRtuDataBit.Size = new System.Drawing.Size(77, 20);
            this.cbRtuDataBit.TabIndex = 2;
            // 
            // cbRtuStopBit
            // 
            this.cbRtuStopBit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbRtuStopBit.Location = new System.Drawing.Point(63, 95);
            this.cbRtuStopBit.Margin = new System.Windows.Forms.Padding(5);
            this.cbRtuStopBit.Name = "cbRtuStopBit";
            this.cbRtuStopBit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbRtuStopBit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbRtuStopBit.Size = new System.Drawing.Size(77, 20);
            this.cbRtuStopBit.TabIndex = 2;
            // 
            // groupControl3
            // 
            this.groupControl3.AutoSize = true;
            this.groupControl3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl3.Controls.Add(this.inoTableLayoutPanel4);
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl3.Location = new System.Drawing.Point(5, 5);
            this.groupControl3.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl3.Size = new System.Drawing.Size(192, 378);
            this.groupControl3.TabIndex = 8;
            this.groupControl3.Text = UITools.GTR("Modbus-RTU");
            this.groupControl3.Click += new System.EventHandler(this.whiteSpace_Click);
            // 
            // inoTableLayoutPanel4
            // 
            this.inoTableLayoutPanel4.AutoSize = true;
            this.inoTableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel4.ColumnCount = 3;
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.Controls.Add(this.groupControl2, 0, 3);
            this.inoTableLayoutPanel4.Controls.Add(this.groupControl1, 0, 2);
            this.inoTableLayoutPanel4.Controls.Add(this.tsModbusRtu, 1, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl11, 0, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl10, 0, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.rtuCtrlModeLabel, 1, 1);
            this.inoTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel4.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel4.Name = "inoTableLayoutPanel4";
            this.inoTableLayoutPanel4.RowCount = 5;
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.Size = new System.Drawing.Size(178, 345);
            this.inoTableLayoutPanel4.TabIndex = 11;
            // 
            // groupControl2
            // 
            this.groupControl2.AutoSize = true;
            this.inoTableLayoutPanel4.SetColumnSpan(this.groupControl2, 2);
            this.groupControl2.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl2.Location = new System.Drawing.Point(5, 223);
            this.groupControl2.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl2.Size = new System.Drawing.Size(168, 117);
            this.groupControl2.TabIndex = 5;
            this.groupControl2.Text = UITools.GTR("从站配置");
            this.groupControl2.Click += new System.EventHandler(this.whiteSpace_Click);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.nudRtuOvertime, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl7, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl9, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.nudRtuFrameInterval, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.nudRtuStationId, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl8, 0, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(154, 84);
            this.inoTableLayoutPanel1.TabIndex = 10;
            // 
            // nudRtuOvertime
            // 
            this.nudRtuOvertime.Location = new System.Drawing.Point(74, 59);
            this.nudRtuOvertime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRtuOvertime.Name = "nudRtuOvertime";
            this.nudRtuOvertime.Size = new System.Drawing.Size(77, 22);
            this.nudRtuOvertime.TabIndex = 1;
            this.nudRtuOvertime.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl7.Location = new System.Drawing.Point(5, 7);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(24, 14);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = UITools.GTR("站号");
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl9.Location = new System.Drawing.Point(5, 63);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(57, 14);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = UITools.GTR("超时(0.1s)");
            // 
            // nudRtuFrameInterval
            // 
            this.nudRtuFrameInterval.Enabled = false;
            this.nudRtuFrameInterval.Location = new System.Drawing.Point(74, 31);
            this.nudRtuFrameInterval.Name = "nudRtuFrameInterval";
            this.nudRtuFrameInterval.Size = new System.Drawing.Size(77, 22);
            this.nudRtuFrameInterval.TabIndex = 1;
            this.nudRtuFrameInterval.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // nudRtuStationId
            // 
            this.nudRtuStationId.Location = new System.Drawing.Point(74, 3);
            this.nudRtuStationId.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.nudRtuStationId.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRtuStationId.Name = "nudRtuStationId";
            this.nudRtuStationId.Size = new System.Drawing.Size(77, 22);
            this.nudRtuStationId.TabIndex = 1;
            this.nudRtuStationId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRtuStationId.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl8.Location = new System.Drawing.Point(5, 35);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(61, 14);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = UITools.GTR("帧间隔(ms)");
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.inoTableLayoutPanel4.SetColumnSpan(this.groupControl1, 2);
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel2);
            this.groupControl1.Location = new System.Drawing.Point(5, 60);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(159, 153);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = UITools.GTR("串口配置");
            this.groupControl1.Click += new System.EventHandler(this.whiteSpace_Click);
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.cbRtuStopBit, 1, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl6, 0, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.cbRtuDataBit, 1, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl4, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.cbRtuParityCheck, 1, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl5, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.cbRtuBaudRate, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 5;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(145, 120);
            this.inoTableLayoutPanel2.TabIndex = 10;
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(5, 98);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(36, 14);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = UITools.GTR("停止位");
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(5, 68);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(36, 14);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = UITools.GTR("数据位");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 38);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("奇偶校验");
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl11.Location = new System.Drawing.Point(5, 8);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(24, 14);
            this.labelControl11.TabIndex = 8;
            this.labelControl11.Text = UITools.GTR("开关");
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl10.Location = new System.Drawing.Point(5, 36);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(48, 14);
            this.labelControl10.TabIndex = 6;
            this.labelControl10.Text = UITools.GTR("主从状态");
            // 
            // rtuCtrlModeLabel
            // 
            this.rtuCtrlModeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rtuCtrlModeLabel.Location = new System.Drawing.Point(63, 36);
            this.rtuCtrlModeLabel.Margin = new System.Windows.Forms.Padding(5);
            this.rtuCtrlModeLabel.Name = "rtuCtrlModeLabel";
            this.rtuCtrlModeLabel.Size = new System.Drawing.Size(36, 14);
            this.rtuCtrlModeLabel.TabIndex = 7;
            this.rtuCtrlModeLabel.Text = UITools.GTR("未开启");
            // 
            // nudTcpFrameInterval
            // 
            this.nudTcpFrameInterval.Location = new System.Drawing.Point(74, 86);
            this.nudTcpFrameInterval.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudTcpFrameInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTcpFrameInterval.Name = "nudTcpFrameInterval";
            this.nudTcpFrameInterval.Size = new System.Drawing.Size(84, 22);
            this.nudTcpFrameInterval.TabIndex = 1;
            this.nudTcpFrameInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTcpFrameInterval.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // nudTcpPort
            // 
            this.nudTcpPort.Enabled = false;
            this.nudTcpPort.Location = new System.Drawing.Point(74, 58);
            this.nudTcpPort.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudTcpPort.Name = "nudTcpPort";
            this.nudTcpPort.Size = new System.Drawing.Size(84, 22);
            this.nudTcpPort.TabIndex = 1;
            this.nudTcpPort.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(5, 90);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(61, 14);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = UITools.GTR("帧间隔(ms)");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 62);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = UITools.GTR("端口号");
            // 
            // tsModbusTcp
            // 
            this.tsModbusTcp.Location = new System.Drawing.Point(74, 3);
            this.tsModbusTcp.Name = "tsModbusTcp";
            this.tsModbusTcp.Properties.OffText = UITools.GTR("关闭");
            this.tsModbusTcp.Properties.OnText = UITools.GTR("打开");
            this.tsModbusTcp.Size = new System.Drawing.Size(104, 25);
            this.tsModbusTcp.TabIndex = 0;
            // 
            // groupControl4
            // 
            this.groupControl4.AutoSize = true;
            this.groupControl4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl4.Controls.Add(this.inoTableLayoutPanel3);
            this.groupControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl4.Location = new System.Drawing.Point(207, 5);
            this.groupControl4.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl4.Size = new System.Drawing.Size(195, 378);
            this.groupControl4.TabIndex = 4;
            this.groupControl4.Text = UITools.GTR("Modbus TCP");
            this.groupControl4.Click += new System.EventHandler(this.whiteSpace_Click);
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 3;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl3, 0, 3);
            this.inoTableLayoutPanel3.Controls.Add(this.nudTcpFrameInterval, 1, 3);
            this.inoTableLayoutPanel3.Controls.Add(this.tcpCtrlModeLabel, 1, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.nudTcpPort, 1, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl2, 0, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.tsModbusTcp, 1, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl13, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl12, 0, 1);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 5;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(181, 345);
            this.inoTableLayoutPanel3.TabIndex = 10;
            // 
            // tcpCtrlModeLabel
            // 
            this.tcpCtrlModeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tcpCtrlModeLabel.Location = new System.Drawing.Point(76, 36);
            this.tcpCtrlModeLabel.Margin = new System.Windows.Forms.Padding(5);
            this.tcpCtrlModeLabel.Name = "tcpCtrlModeLabel";
            this.tcpCtrlModeLabel.Size = new System.Drawing.Size(36, 14);
            this.tcpCtrlModeLabel.TabIndex = 3;
            this.tcpCtrlModeLabel.Text = UITools.GTR("未开启");
            // 
            // labelControl13
            // 
            this.labelControl13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl13.Location = new System.Drawing.Point(5, 8);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(24, 14);
            this.labelControl13.TabIndex = 4;
            this.labelControl13.Text = UITools.GTR("开关");
            // 
            // labelControl12
            // 
            this.labelControl12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl12.Location = new System.Drawing.Point(5, 36);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(48, 14);
            this.labelControl12.TabIndex = 2;
            this.labelControl12.Text = UITools.GTR("主从状态");
            // 
            // inoTableLayoutPanel5
            // 
            this.inoTableLayoutPanel5.AutoSize = true;
            this.inoTableLayoutPanel5.ColumnCount = 3;
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.Controls.Add(this.groupControl3, 0, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.groupControl4, 1, 0);
            this.inoTableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel5.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel5.Name = "inoTableLayoutPanel5";
            this.inoTableLayoutPanel5.RowCount = 2;
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.Size = new System.Drawing.Size(407, 388);
            this.inoTableLayoutPanel5.TabIndex = 11;
            // 
            // ModbusSlaveSettingSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel5);
            this.DoubleBuffered = true;
            this.Name = "ModbusSlaveSettingSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(417, 398);
            ((System.ComponentModel.ISupportInitialize)(this.tsModbusRtu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRtuBaudRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRtuParityCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRtuDataBit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRtuStopBit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.inoTableLayoutPanel4.ResumeLayout(false);
            this.inoTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRtuOvertime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRtuFrameInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRtuStationId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTcpFrameInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTcpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsModbusTcp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            this.inoTableLayoutPanel5.ResumeLayout(false);
            this.inoTableLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoComboBoxEdit cbRtuStopBit;
        private InoComboBoxEdit cbRtuDataBit;
        private InoComboBoxEdit cbRtuParityCheck;
        private InoComboBoxEdit cbRtuBaudRate;
        private DevExpress.XtraEditors.ToggleSwitch tsModbusRtu;
        private InoLabelControl labelControl4;
        private DevExpress.XtraEditors.ToggleSwitch tsModbusTcp;
        private InoGroupControl groupControl2;
        private InoGroupControl groupControl1;
        private InoLabelControl labelControl6;
        private InoLabelControl labelControl5;
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl9;
        private InoLabelControl labelControl8;
        private InoLabelControl labelControl7;
        private InoLabelControl labelControl3;
        private InoLabelControl labelControl2;
        private System.Windows.Forms.NumericUpDown nudRtuOvertime;
        private System.Windows.Forms.NumericUpDown nudRtuFrameInterval;
        private System.Windows.Forms.NumericUpDown nudRtuStationId;
        private System.Windows.Forms.NumericUpDown nudTcpFrameInterval;
        private System.Windows.Forms.NumericUpDown nudTcpPort;
        private InoLabelControl rtuCtrlModeLabel;
        private InoLabelControl labelControl10;
        private InoLabelControl tcpCtrlModeLabel;
        private InoLabelControl labelControl12;
        private InoGroupControl groupControl3;
        private InoGroupControl groupControl4;
        private InoLabelControl labelControl11;
        private InoLabelControl labelControl13;
        private InoTableLayoutPanel inoTableLayoutPanel4;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoTableLayoutPanel inoTableLayoutPanel5;
    }
}
