using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MelraLia;
using Xunit;
using static RobotLab.Tests.TestUi;
using WorkstationNodeEventArgs = Braneza.DralaRaLab.BLL.EventArgs.WorkstationNodeEventArgs;

namespace RobotLab.Tests
{
    /// <summary>
    /// The parameter window's system, field-bus, extension, custom-action, backup and diagnosis pages,
    /// each walked from the main window: the workstation tree's 控制器参数配置 double-clicked with the
    /// controller connected, then the page chosen in the window's own tree.
    /// </summary>
    public class SystemPagesTests : IDisposable
    {
        private readonly StartWindowTests _start = new StartWindowTests();
        private readonly int _authority = FennoRex.VirtualController.Instance.ControlAuthority;
        private Controller _controller;
        private FrameMain _main;
        private M_EUSER_MODE _user;
        /// <summary>What the program's own handler (Program.Main sets one) would log; without a handler Mono
        /// ends the application on the first exception of a window message.</summary>
        private readonly List<Exception> _thrown = new List<Exception>();

        public SystemPagesTests()
        {
            Application.ThreadException += OnThreadException;
        }

        private void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e) => _thrown.Add(e.Exception);

        public void Dispose()
        {
            Application.ThreadException -= OnThreadException;
            if (_controller != null)
            {
                _controller.UserAuthority.Authority = _user;
                _controller.Disconnect(false);
            }
            FennoRex.VirtualController.Instance.ControlAuthority = _authority;
            _start.Dispose();
        }

        private static IEnumerable<Control> All(Control parent) => StartWindowTests.All(parent);

        /// <summary>The main window started, the controller connected as its attribute page connects it (once), the
        /// parameter window opened by double-clicking its node in the workstation tree.</summary>
        private ParameterSettingsView OpenWindow()
        {
            if (_main == null) Connect();
            WorkstationView workstation = All(_main).OfType<WorkstationView>().Single();
            TreeListNode node = workstation.treeList.GetNodeList().Single(n => (uint)n.GetValue("NodeType") == (uint)NodeItemType.SYS_CONFIG);
            var events = typeof(WorkstationView).GetField("TreeListItemDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            ((EventHandler<WorkstationNodeEventArgs>)events.GetValue(workstation))(workstation.treeList, new WorkstationNodeEventArgs(node.Id));
            StartWindowTests.Pump(1000);
            return Application.OpenForms.Cast<Form>().SelectMany(All).OfType<ParameterSettingsView>().Single();
        }

        private void Connect()
        {
            _main = _start.Start();
            _controller = ControllerManager.GetActiveController();
            _user = _controller.UserAuthority.Authority;
            // A manager holding control at this software (the log-in and the hand-over of control are LoginTests').
            _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
            FennoRex.VirtualController.Instance.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
            Assert.True(Wait(_controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false, true)));
            StartWindowTests.Pump();
        }

        /// <summary>The page under the window's tree node of this caption, chosen as a click chooses it.</summary>
        private static Control Page(ParameterSettingsView window, string caption)
        {
            TreeList tree = StartWindowTests.Field<TreeList>(window, "treeList");
            tree.FocusedNode = tree.GetNodeList().Single(n => (string)n.GetValue("Name") == caption);
            StartWindowTests.Pump();
            return StartWindowTests.Field<Control>(window, "panelMain").Controls.Cast<Control>().SingleOrDefault(c => c.Visible);
        }

        /// <summary>Types into a grid cell through its in-place text box, as a user does, and leaves the cell.</summary>
        private static void Type(GridView view, DataGridView grid, int row, int column, string text)
        {
            view.FocusedRowHandle = row;
            view.FocusedColumn = view.Columns[column];
            view.ShowEditor();
            grid.EditingControl.Text = text;
            view.CloseEditor();
        }

        private static void Save(ParameterSettingsView window)
        {
            Find<SimpleButton>(window, "buttonSave").PerformClick();
            StartWindowTests.Pump();
        }

        /// <summary>The parameter window warns that the parameter ranges are not read until the robot parameters
        /// are read back; 伺服参数设置 reads them back (from a virtual controller: its own copy, then FTP), and the
        /// window opens again without the warning.</summary>
        [Fact]
        public void TheParameterWindowWarnsOfUnreadRangesUntilTheRobotParametersAreReadBack()
        {
            string system = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "vc-" + Guid.NewGuid().ToString("N"));
            string root = System.IO.Path.Combine(system, "media", "sdcard1"), copy = System.IO.Path.Combine(system, "RobotParams");
            System.IO.Directory.CreateDirectory(root);
            System.IO.Directory.CreateDirectory(copy);
            System.IO.File.WriteAllText(System.IO.Path.Combine(root, ".ftpusers"), RobotController.FtpUser + ":" + RobotController.FtpPwd + "\n");
            foreach (string name in new[] { "MachineParams.json", "MachineParamsUI.json" })
            {
                string content = "[]";
                Braneza.DralaRaLab.BLL.Helper.XORHelper.EncryptContent(ref content); // as the controller keeps them
                System.IO.File.WriteAllText(System.IO.Path.Combine(copy, name), content);
            }
            Environment.SetEnvironmentVariable("RobotControllerRoot", root);
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory; // the program runs in its folder
            RobotController.FinWriteFlag = false;
            const string warning = "参数范围还未获取到";
            string Output() => All(_main).OfType<OutputViewV2>().Single().Content;
            try
            {
                ParameterSettingsView window = OpenWindow();
                Assert.Contains(warning, Output());
                // Connected to a virtual controller, whose system folder holds its parameters' copy.
                RobotController.IsVritualController = true;
                RobotController.VCSelfFtpPath = system;
                RobotController.VCRobotParamesPath = copy;
                // The page's own message on the parameters it then parses is answered.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList()
                    .ForEach(f => All(f).OfType<Button>().FirstOrDefault()?.PerformClick());
                timer.Start();
                Page(window, "伺服参数设置");
                var until = DateTime.Now.AddSeconds(20);
                while (!RobotController.FinWriteFlag && DateTime.Now < until) StartWindowTests.Pump(100);
                StartWindowTests.Pump(2000);
                timer.Dispose();
                window.FindForm().Close();
                StartWindowTests.Pump();
                int warned = Output().Split('\n').Count(l => l.Contains(warning));
                Assert.NotSame(window, OpenWindow());
                Assert.Equal(warned, Output().Split('\n').Count(l => l.Contains(warning)));
            }
            finally
            {
                RobotController.IsVritualController = false;
                Environment.SetEnvironmentVariable("RobotControllerRoot", null);
                System.IO.Directory.Delete(system, true);
                System.IO.Directory.Delete(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RobotLibrary"), true); // what was read back
            }
        }

        /// <summary>The controller's clock set to the PC's time is read back on the time page and runs on; a static address
        /// saved on the network page is the controller's, and an address out of range is refused by the field; a ping
        /// from the network debug page reports the controller's answer;
        /// a maintenance threshold (J1 sync belt) confirmed in its dialog reaches the controller, one past its
        /// range is refused and leaves it.</summary>
        [Fact]
        public void TimeNetworkAndMaintenanceReachTheController()
        {
            ParameterSettingsView window = OpenWindow();
            Control time = Page(window, "时间设置");
            Find<SimpleButton>(time, "btnSetSysTime").PerformClick();
            var clock = new M_SYSTEMTIME();
            DataSerManage.Inst().MReadDevSysTime(ref clock);
            Assert.Equal(DateTime.Now.Date, new DateTime(clock.wYear, clock.wMonth, clock.wDay));
            DateTime given = (DateTime)Find<DateEdit>(time, "dateEditController").EditValue;
            Assert.Equal(DateTime.Now.Date, given.Date);
            // The controller's clock runs on from the time it was given, as the page reads it each second.
            Assert.True(StandInReadsTests.Until(() => (DateTime)Find<DateEdit>(time, "dateEditController").EditValue > given));

            // 网络调试's Ping from the controller: its own address answers all four packets.
            Control debug = Page(window, "网络调试");
            Find<TextEdit>(debug, "editIp").Text = "192.0.2.10";
            using (var unanswered = new System.Threading.CancellationTokenSource())
            {
                // A ping the controller never reports on would hold the page: it is reported failed after 10 s instead.
                Task.Delay(10000, unanswered.Token).ContinueWith(t => FennoRex.VirtualController.Instance.Write("NetPingResult", (short)-1), TaskContinuationOptions.OnlyOnRanToCompletion);
                Find<SimpleButton>(debug, "btnPing").PerformClick();
                unanswered.Cancel();
            }
            Assert.Contains("已接受 = 4", Find<MemoEdit>(debug, "editResult").Text);

            Control net = Page(window, "网络配置");
            Find<RadioButton>(net, "radioBtnGetUnderIp").Checked = true;
            TextEdit ip = Find<TextEdit>(net, "textEdit_Ip");
            ip.Text = "192.0.2.20";
            Save(window);
            var eth = new M_ControllerEthCfg();
            DataSerManage.Inst().MReadEthConfig(ref eth);
            Assert.Equal("192.0.2.20", eth.strcEth0.strIP);
            Assert.Equal("0", eth.strcEth0.strDHCP);
            ip.Text = "";
            Find<SimpleButton>(window, "buttonRefresh").PerformClick();
            Assert.Equal("192.0.2.20", ip.Text);
            // Leaving the field with a part past 255 is refused (the focus stays in it).
            ip.Text = "192.0.2.300";
            var leaving = new System.ComponentModel.CancelEventArgs();
            typeof(Control).GetMethod("OnValidating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(ip, new object[] { leaving });
            Assert.True(leaving.Cancel);

            Control maint = Page(window, "机器人维保");
            StartWindowTests.Pump(1500);
            GridView grid = (GridView)Find<GridControl>(maint, "gridMaintenance").MainView;
            // The part and the axis (grouped columns) lead each row, shown on the first row of their group.
            DataGridView shown = grid.GridControl.Grid;
            Assert.Equal(new[] { "CompName1", "CompName2" }, shown.Columns.Cast<DataGridViewColumn>().Take(2).Select(c => c.DataPropertyName));
            Assert.Equal(new object[] { (string)grid.GetRowCellValue(0, "CompName1"), "J1", "", "J2" },
                new[] { shown.Rows[0].Cells[0], shown.Rows[0].Cells[1], shown.Rows[1].Cells[0], shown.Rows[1].Cells[1] }.Select(c => c.FormattedValue));
            foreach (string typed in new[] { "20000", "800" })
            {
                // The J1 sync belt's row (the table is bound again after each change).
                int row = Enumerable.Range(0, grid.RowCount).First(r => (string)grid.GetRowCellValue(r, "CompName2") == "J1"
                    && (int)grid.GetRowCellValue(r, "CompModule") == (int)M_MaintenanceModule.SYNC_BELT_USETIME);
                grid.ClearSelection();
                grid.SelectRow(row);
                CalibTests.WhileModal(() => Find<SimpleButton>(maint, "btnThreshold").PerformClick(), dialog =>
                {
                    GridControl thresholds = Find<GridControl>(dialog, "gridThreshold");
                    Type((GridView)thresholds.MainView, thresholds.Grid, 0, 1, typed);
                    Find<SimpleButton>(dialog, "btnSubmit").PerformClick();
                });
                double written = 0;
                MController.GetInstance().GetRobotMaintenance().ReadMaintenanceThreshold(M_MaintenanceModule.SYNC_BELT_USETIME, 1, ref written);
                Assert.NotEqual(20000, written);
            }
            double threshold = 0;
            MController.GetInstance().GetRobotMaintenance().ReadMaintenanceThreshold(M_MaintenanceModule.SYNC_BELT_USETIME, 1, ref threshold);
            Assert.Equal(800, threshold);
        }

        private static void Tab(Control page, string name)
        {
            var tabs = Find<DevExpress.XtraTab.XtraTabControl>(page, "xtraTabControl1");
            tabs.SelectedTabPage = tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().First(p => p.Name == name);
            StartWindowTests.Pump();
        }

        /// <summary>The page's posts to its view, counted once they have run.</summary>
        private sealed class CountedPosts : System.Threading.SynchronizationContext
        {
            private readonly System.Threading.SynchronizationContext _inner;
            public int Run;
            public CountedPosts(System.Threading.SynchronizationContext inner) { _inner = inner; }
            public override void Post(System.Threading.SendOrPostCallback d, object state) =>
                _inner.Post(s => { try { d(s); } finally { System.Threading.Interlocked.Increment(ref Run); } }, state);
            public override void Send(System.Threading.SendOrPostCallback d, object state) => _inner.Send(d, state);
        }

        /// <summary>The controller as a field-bus slave (开关设置): Modbus TCP on port 1502, then EtherNet/IP, then
        /// the EtherCAT slave with site alias 2 are switched on (only one bus at a time: the page offers to close
        /// the others) and saved; each is on the controller when read back, and 地址分配设置 assigns the one on. An
        /// operator's switching is put back. The EtherCAT slave's link enhancement switch (offered by a controller
        /// of the new properties layout), PROFINET with 25 frame drops and two MC server rows read back as set.</summary>
        [Fact]
        public void SlaveBusesSwitchedOnAreOnTheController()
        {
            ParameterSettingsView window = OpenWindow();
            var vc = FennoRex.VirtualController.Instance;
            vc.Write("EtherCATPropertiesShowStrategy", 1);
            Control page = Page(window, "开关设置");
            var sv = (Braneza.DralaRaLab.UI.Presenter.IFieldBusSwitchCfgView)page;
            // After a save the page reads the controller again, half a second later and off the window's thread,
            // and posts what it read to the view: a switch turned before that lands is turned back. So each save
            // waits (as a user sees the page refreshed) for that read-back, and answers what it shows.
            var posts = new CountedPosts(sv.SyncContext);
            sv.SyncContext = posts;
            void SaveAndReadBack()
            {
                int before = posts.Run;
                CalibTests.WhileModal(() => { Save(window); Assert.True(StandInReadsTests.Until(() => posts.Run > before)); }, dialog => { });
            }
            var manager = _controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager();
            FieldBusSwitchCfgIo Read()
            {
                var read = new FieldBusSwitchCfgIo();
                Assert.True(manager.ReadParam(ref read, false));
                return read;
            }

            Tab(page, "EthernetIpTab");
            _controller.UserAuthority.Authority = M_EUSER_MODE.USER_CUSTOMER;
            CalibTests.WhileModal(() => Find<ToggleSwitch>(page, "eipSwitch").IsOn = true, dialog => { });
            StartWindowTests.Pump();
            Assert.False(Find<ToggleSwitch>(page, "eipSwitch").IsOn);
            _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;

            Tab(page, "ModbusTab");
            CalibTests.WhileModal(() => Find<ToggleSwitch>(page, "tsModbusTcp").IsOn = true, dialog => { });
            Find<NumericUpDown>(page, "nudTcpPort").Value = 1502;
            SaveAndReadBack();
            Assert.Equal(1502, Read().ModbusParaConfig.ModbusTcpPara.port);
            Assert.Equal("从站开启", Find<Control>(page, "tcpCtrlModeLabel").Text);
            // 地址分配设置 assigns the bus switched on: a coil size set there is saved.
            Control assign = Page(window, "地址分配设置");
            Assert.True(StandInReadsTests.Until(() => Find<Control>(assign, "CurFieldBusName").Text == "Modbus"));
            Find<NumericUpDown>(assign, "InputCoilNud").Value = 40;
            CalibTests.WhileModal(() => Save(window), dialog => { });
            var memory = new M_FIELDBUS_MEM_ASSIGN_CONFIG();
            DataSerManage.Inst().MReadMemoryAssignConfig(ref memory);
            Assert.Equal(40, memory.modbusConfig.modbusInputCoilSize);
            Assert.Same(page, Page(window, "开关设置"));

            Tab(page, "EthernetIpTab");
            CalibTests.WhileModal(() => Find<ToggleSwitch>(page, "eipSwitch").IsOn = true, dialog => { });
            SaveAndReadBack();
            Assert.Equal(1, (int)Read().EthernetIPPara.ActiveCmd);
            Assert.True(StandInReadsTests.Until(() => Find<Control>(Page(window, "地址分配设置"), "CurFieldBusName").Text == "Ethernet/IP"));
            Page(window, "开关设置");

            Tab(page, "EtherCATSlaveTab");
            CalibTests.WhileModal(() => Find<ToggleSwitch>(page, "etherCATSlaveSwitch").IsOn = true, dialog => { });
            Find<NumericUpDown>(page, "siteAliasNud").Value = 2;
            Find<ToggleSwitch>(page, "toggleSwitch_ARMSetLinkEnhanSwitch").IsOn = true;
            SaveAndReadBack();
            FieldBusSwitchCfgIo slave = Read();
            Assert.Equal(1, (int)slave.EthCATPara.ActiveCmd);
            Assert.Equal(2, (int)slave.EthCATPara.SiteAlias);
            Assert.Equal(0, (int)slave.EthernetIPPara.ActiveCmd);
            Find<SimpleButton>(window, "buttonRefresh").PerformClick();
            Assert.True(Find<ToggleSwitch>(page, "toggleSwitch_ARMSetLinkEnhanSwitch").IsOn);
            vc.Remove("EtherCATPropertiesShowStrategy");

            Tab(page, "ProfinetTab");
            CalibTests.WhileModal(() => Find<ToggleSwitch>(page, "pnSwitch").IsOn = true, dialog => { });
            Find<NumericUpDown>(page, "pnMaxFrameDropNum").Value = 25;
            SaveAndReadBack();
            Assert.True(Find<ToggleSwitch>(page, "pnSwitch").IsOn);
            Assert.Equal(25, Find<NumericUpDown>(page, "pnMaxFrameDropNum").Value);
            // 地址分配设置 assigns PROFINET (sizes in words); the controller lost, it shows no bus, sizes in bytes.
            assign = Page(window, "地址分配设置");
            Assert.True(StandInReadsTests.Until(() => Find<Control>(assign, "CurFieldBusName").Text == "Profinet"));
            Assert.Equal(DTOTools.GTR("字"), Find<Control>(assign, "InputSizeUnitLabel").Text);
            _controller.Disconnect(false);
            Assert.True(StandInReadsTests.Until(() => Find<Control>(assign, "CurFieldBusName").Text == DTOTools.GTR("无")));
            StartWindowTests.Pump(1200);
            Assert.Equal(DTOTools.GTR("字节"), Find<Control>(assign, "InputSizeUnitLabel").Text);
            Assert.True(Wait(_controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false, true)));
            Assert.True(StandInReadsTests.Until(() => Find<Control>(assign, "CurFieldBusName").Text == "Profinet"));
            Assert.Same(page, Page(window, "开关设置"));

            // MC: a server row connected, then switched off for the next one (one connection at a time).
            Tab(page, "MCProtocolTab");
            CalibTests.WhileModal(() => Find<ToggleSwitch>(page, "MCSwitch").IsOn = true, dialog => { });
            StartWindowTests.Pump(1500); // the page's read-back after the switch
            GridControl mc = Find<GridControl>(page, "MC_gridControl");
            var rows = (GridView)mc.MainView;
            string[] columns = { FieldBusSwitchCfgPresenter.IpName, FieldBusSwitchCfgPresenter.PortName, FieldBusSwitchCfgPresenter.ConnSwitchName };
            void Edit(int row, string column, Action<DevExpress.XtraEditors.BaseEdit> edit)
            {
                rows.FocusedRowHandle = row;
                rows.FocusedColumn = rows.Columns[column];
                rows.ShowEditor();
                edit(rows.ActiveEditor);
                rows.CloseEditor();
                StartWindowTests.Pump(1500);
            }
            foreach (var (row, ip) in new[] { (1, "192.0.2.30"), (2, "192.0.2.31") })
            {
                Edit(row, columns[0], e => e.Text = ip);
                Edit(row, columns[1], e => e.Text = "502" + row);
                foreach (bool on in row == 1 ? new[] { true, false } : new[] { true })
                {
                    rows.FocusedColumn = rows.Columns[columns[2]];
                    mc.Grid.CurrentCell.Value = on;
                    StartWindowTests.Pump(1500);
                }
            }
            // Row 1 connected again while row 2 is: refused (one at a time), its switch goes back.
            rows.FocusedRowHandle = 1;
            rows.FocusedColumn = rows.Columns[columns[2]];
            mc.Grid.CurrentCell.Value = true;
            StartWindowTests.Pump(1500);
            string Row(int row) => string.Join(" ", columns.Select(c => rows.GetRowCellValue(row, c).ToString().TrimEnd('\0')));
            Assert.Equal(new[] { "192.0.2.30 5021 False", "192.0.2.31 5022 True" }, new[] { Row(1), Row(2) });
        }

        /// <summary>A CANopen device description as a vendor gives it (the plainest: identity objects and one output).</summary>
        private static string Eds(string product, int code) => string.Join("\n",
            "[FileInfo]", "FileVersion=1", "FileRevision=0", "Description=" + product,
            "[DeviceInfo]", "VendorName=Acme Devices", "VendorNumber=0x123", "ProductName=" + product, "ProductNumber=" + code,
            "RevisionNumber=0x10000", "OrderCode=" + product, "NrOfRXPDO=0", "NrOfTXPDO=0",
            "[1000]", "ParameterName=Device type", "ObjectType=0x7", "DataType=0x0007", "AccessType=ro", "DefaultValue=0x191",
            "[1018sub1]", "ParameterName=Vendor ID", "ObjectType=0x7", "DataType=0x0007", "AccessType=ro", "DefaultValue=0x123",
            "[1018sub2]", "ParameterName=Product code", "ObjectType=0x7", "DataType=0x0007", "AccessType=ro", "DefaultValue=" + code,
            "[1018sub3]", "ParameterName=Revision", "ObjectType=0x7", "DataType=0x0007", "AccessType=ro", "DefaultValue=0x10000",
            "[MandatoryObjects]", "SupportedObjects=2", "1=0x1000", "2=0x1018", "[OptionalObjects]", "SupportedObjects=0",
            "[ManufacturerObjects]", "SupportedObjects=1", "1=0x2000",
            "[2000]", "ParameterName=Output byte", "ObjectType=0x7", "DataType=0x0005", "AccessType=rw", "DefaultValue=0");

        /// <summary>主站总线配置: the page shows the controller the program's device tree names (Data/
        /// DeviceTreeDescription.xml beside the program) and its device list (the CANopen descriptions imported before,
        /// which 导入EDS puts in Data/EDS/CANopen); two devices double-clicked there join a CANopen network, whose master
        /// is made for them (ticked on the controller's form); the DeviceNet master beside it is refused; 同步到控制器 (in emergency stop, as the page
        /// asks) puts the network on the controller; the master removed on the page comes back with both devices by
        /// 同步到本地, and so does the EtherCAT configuration sent with it: its three drives (one for each axis of a track and a
        /// two-axis positioner) are found again, so a second download asks nothing; an SDO added on a device's page, which
        /// had none, is shown and kept.</summary>
        [Fact]
        public void TwoCanopenDevicesAreSavedToTheControllerAndReadBackAndASecondCanMasterRefused()
        {
            // The device tree is read once per process, from the program's folder, when the page first asks for it.
            var instance = typeof(SyvaTia.Business.ConfigDevTreeFileParser).GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var document = typeof(SyvaTia.Business.ConfigDevTreeFileParser).GetField("_deviceTreeDescriptioinXml", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object parser = instance.GetValue(null), xml = document.GetValue(null);
            var vc = FennoRex.VirtualController.Instance;
            bool stop = vc.EmergencyStop;
            string version = vc.ControllerVersion;
            string canopen = System.IO.Path.Combine(Application.StartupPath, SyvaTia.Model.ComDataPath.CANopenJsonFilePath);
            string eds = System.IO.Path.Combine(Application.StartupPath, SyvaTia.Model.ComDataPath.EdsCANopenPath);
            string[] devices = { "IoNode1", "IoNode2" };
            string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rc-" + System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(root);
            System.IO.File.WriteAllText(System.IO.Path.Combine(root, ".ftpusers"), "robot:<ftp-password>\nrobot:<FTP_PASSWORD>\n");
            string oldRoot = Environment.GetEnvironmentVariable("RobotControllerRoot");
            Environment.SetEnvironmentVariable("RobotControllerRoot", root);
            void Invoke(Control control, string method, EventArgs args) =>
                control.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
            try
            {
                instance.SetValue(null, null);
                System.IO.File.Delete(canopen);
                // The copies of what an earlier controller held (the references a download compares with) go: this
                // controller holds nothing yet.
                string held = System.IO.Path.Combine(Environment.CurrentDirectory, SyvaTia.Model.ComDataPath.FieldBusCfgRcPath);
                if (System.IO.Directory.Exists(held)) System.IO.Directory.Delete(held, true);
                System.IO.Directory.CreateDirectory(eds);
                for (int i = 0; i < devices.Length; i++)
                    System.IO.File.WriteAllText(System.IO.Path.Combine(eds, devices[i] + ".eds"), Eds(devices[i], i + 1));
                // A controller new enough for the EtherCAT configuration the download sends with the network, with a
                // one-axis track and a two-axis positioner beside its robot.
                vc.ControllerVersion = "4.24.3";
                vc.MechUnits.Add(Tuple.Create("trk", 1, 1));
                vc.MechUnits.Add(Tuple.Create("pos2", 3, 2));
                ParameterSettingsView window = OpenWindow();
                Control page = Page(window, "主站总线配置");
                NwCfgView view = All(page).OfType<NwCfgView>().Single();
                // A download asks unless the EtherCAT network holds a servo drive for each axis of those units (the
                // robot's drives are the bus's first, written by the download itself).
                Assert.Equal(3, DralaRa.EtherCAT.GlobalEtherCAT.MechUnitsNum);
                TreeList nodes = view.treeList;
                IEnumerable<string> Network() => nodes.GetNodeList().Select(n => (string)n.GetValue("Name")).ToList();
                Assert.Contains("控制器(RC)", Network());

                // Each device double-clicked in the device list (the press on it, then the double click).
                NetWorkDeviceTreeWnd list = All(view).OfType<NetWorkDeviceTreeWnd>().Single();
                Assert.True(list.Width > 100, "device list " + list.Width + " px wide");
                TreeView catalog = StartWindowTests.Field<TreeView>(list, "nwDevTreeView");
                // The EtherCAT servo drive the program's slave library (Data/XmlFile/SlaveDevice) offers for those axes.
                Assert.Single(catalog.Nodes.Find("SV660N_1Axis", true));
                void Add(IEnumerable<string> names)
                {
                    foreach (string device in names)
                    {
                        TreeNode node = catalog.Nodes.Find(device, true).Single(n => n.Tag != null);
                        catalog.SelectedNode = node;
                        Invoke(catalog, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
                        Invoke(catalog, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, node.Bounds.X + 2, node.Bounds.Y + 2));
                        Invoke(catalog, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
                        StartWindowTests.Pump();
                    }
                }
                Add(devices);
                Assert.Contains("CANopen(CAN Master)", Network());
                Assert.Contains("IoNode1_1", Network());
                Assert.Contains("IoNode2_2", Network());

                // The controller is drawn at the network's top left (150, 30), 280 x 126.
                NetworkConfigForm network = All(view).OfType<NetworkConfigForm>().Single();
                typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(network.NwDrawPanel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 290, 90, 0) });
                StartWindowTests.Pump();
                CPUConfigurationForm cpu = network.cpuConfigurationForm;
                Assert.True(cpu.Visible, "CPU form");
                Assert.True(cpu.IsCanopenChecked(), "CANopen master");
                CalibTests.WhileModal(() => Tick(cpu.DEVICENET_MASTER_CHECK), dialog => { });
                Assert.False(cpu.IsDeviceNetChecked());
                // A drive for each of the three unit axes.
                Add(Enumerable.Repeat("SV660N_1Axis", 3));

                vc.EmergencyStop = true;
                CalibTests.WhileModal(() => StartWindowTests.Field<SimpleButton>(window, "simpleBtnDownload").PerformClick(), dialog => { });
                var saved = Newtonsoft.Json.JsonConvert.DeserializeObject<DralaRa.CANopen.CANopenDoc>(System.IO.File.ReadAllText(canopen));
                Assert.True(saved.IsValid, "saved");
                string onController = System.IO.Path.Combine(root, "CANopen", "canopen.json");
                Assert.True(System.IO.File.Exists(onController), StartWindowTests.Field<System.Windows.Forms.RichTextBox>(view, "textMessage").Text);
                var sent = Newtonsoft.Json.JsonConvert.DeserializeObject<DralaRa.CANopen.CANopenDoc>(System.IO.File.ReadAllText(onController));
                Assert.Equal(new[] { 1, 2 }, sent.SlavesNodeID);

                // The master and its network removed on the page (confirmed) come back from the controller.
                CalibTests.WhileModal(() => Tick(cpu.CANOPEN_MASTER_CHECK), dialog => { });
                Assert.DoesNotContain("IoNode1_1", Network());
                System.IO.File.Delete(canopen);
                CalibTests.WhileModal(() => StartWindowTests.Field<SimpleButton>(window, "simpleBtnUpload").PerformClick(), dialog => { });
                Assert.Contains("IoNode1_1", Network());
                Assert.Contains("IoNode2_2", Network());
                Assert.True(cpu.IsCanopenChecked());
                // The EtherCAT configuration the download sent with the network comes back too.
                Assert.Contains("EtherCAT组态获取成功", StartWindowTests.Field<System.Windows.Forms.RichTextBox>(view, "textMessage").Text);
                // With the drives as they were downloaded, each found in the device list; a second download asks nothing.
                Assert.Equal(new[] { "SV660N_1Axis_1", "SV660N_1Axis_2", "SV660N_1Axis_3" }, Network().Where(n => n.StartsWith("SV660N")));
                Assert.DoesNotContain("找不到SV660N", StartWindowTests.Field<System.Windows.Forms.RichTextBox>(view, "textMessage").Text);
                var asked = new List<string>();
                using (StartWindowTests.OnMessageBox(box => { asked.Add(StartWindowTests.Field<string>(box, "msgbox_text")); All(box).OfType<Button>().OrderBy(b => b.Left).Last().PerformClick(); }))
                    StartWindowTests.Field<SimpleButton>(window, "simpleBtnDownload").PerformClick();
                Assert.Empty(asked);

                // IoNode1_1 opened (double-clicked in the network tree): its identity objects are not kept as SDOs, so
                // it has none; an SDO added (its output byte picked) is SDO 1, shown and kept for the node.
                nodes.FocusedNode = nodes.GetNodeList().Single(n => (string)n.GetValue("Name") == "IoNode1_1");
                Invoke(nodes, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                StartWindowTests.Pump();
                var slave = All(view).OfType<DralaRa.CANopen.CanOpenSlaverPage>().Single();
                Find<DevExpress.XtraTab.XtraTabControl>(slave, "xtraTabControlSlaver").SelectedTabPage = StartWindowTests.Field<DevExpress.XtraTab.XtraTabPage>(slave, "tabSDO");
                var sdo = (GridView)Find<GridControl>(slave, "gridControlSDO").MainView;
                Assert.Equal(0, sdo.RowCount);
                var listed = new List<string>();
                CalibTests.WhileModal(() => Find<SimpleButton>(slave, "simpleBtnAddSDO").PerformClick(), dialog =>
                {
                    ListView objects = Find<ListView>(dialog, "listObjects");
                    listed.AddRange(objects.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
                    if (listed.Count > 0) objects.Items[0].Selected = true;
                    Find<Button>(dialog, "btnOK").PerformClick();
                    dialog.Close(); // closed already once an object is taken
                });
                Assert.Equal(new[] { "Output byte" }, listed);
                Assert.Equal(1, sdo.RowCount);
                Assert.Equal("1", sdo.GetRowCellValue(0, sdo.Columns[0]));
                var kept = DralaRa.CANopen.GlobalCANopen.CANOpenSDOs.Single(n => n.nodeID == 1).SDO.Single();
                Assert.Equal(new object[] { 1, "0x2000", "Output byte" }, new object[] { kept.number, kept.index, kept.name });
            }
            finally
            {
                vc.EmergencyStop = stop;
                vc.ControllerVersion = version;
                vc.MechUnits.RemoveAll(u => u.Item1 != "ROB_1");
                // The controller holds no network again, its CANopen master stopped.
                vc.Write("CanOpenMasterStop");
                vc.Write("NetworkFieldBusDownload", "[]");
                Environment.SetEnvironmentVariable("RobotControllerRoot", oldRoot);
                System.IO.Directory.Delete(root, true);
                foreach (string device in devices) System.IO.File.Delete(System.IO.Path.Combine(eds, device + ".eds"));
                SyvaTia.Business.GlobalData.SlaveDeviceCustomInfos.RemoveAll(d => devices.Contains(d.DeviceName));
                instance.SetValue(null, parser);
                document.SetValue(null, xml);
            }
        }

        /// <summary>系统备份与加载: 配置文件备份 saves the controller's configuration on the PC under the name typed (its
        /// ':' refused); a
        /// setting changed afterwards is put back by 配置文件加载 of that file, behind the functional-safety password
        /// (a wrong one is refused first); 恢复出厂设置 runs the reset on the controller and its progress reaches 100, and
        /// so does 存储卡格式化, formatting the controller's storage card.</summary>
        [Fact]
        public void ConfigurationBackedUpIsLoadedBackAndTheFactoryResetFinishes()
        {
            string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rc-" + System.IO.Path.GetRandomFileName());
            string pc = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pc-" + System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(root);
            System.IO.Directory.CreateDirectory(pc);
            System.IO.File.WriteAllText(System.IO.Path.Combine(root, ".ftpusers"), "robot:<ftp-password>\n");
            System.IO.File.WriteAllText(System.IO.Path.Combine(root, ".passwords"), "safety:2468\n");
            string oldRoot = Environment.GetEnvironmentVariable("RobotControllerRoot");
            Environment.SetEnvironmentVariable("RobotControllerRoot", root);
            var vc = FennoRex.VirtualController.Instance;
            void Answer(Form dialog)
            {
                if (All(dialog).OfType<FileManagerView>().Any())
                {
                    Find<FileManagerView>(dialog).ShowFilesList(pc, false);
                    var name = Find<TextEdit>(dialog, "textEdit");
                    name.SelectAll();
                    // A name may not hold ':': the key is refused.
                    TypeKeys(name, dialog is InoSaveFileDlg ? "cfg:A" : "cfgA.cfg.bk");
                    Find<SimpleButton>(dialog, "btnOpen").PerformClick();
                }
                else if (dialog is InputCheck)
                {
                    var password = StartWindowTests.Field<TextEdit>(dialog, "txtInput");
                    var ok = StartWindowTests.Field<SimpleButton>(dialog, "btnOk");
                    password.Text = "1111";
                    ok.PerformClick();
                    Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                    password.Text = "2468";
                    ok.PerformClick();
                }
                else if (dialog is SystemBackupLoadDlg)
                    StartWindowTests.Field<SimpleButton>(dialog, "btnOK").PerformClick();
            }
            try
            {
                ParameterSettingsView window = OpenWindow();
                Control page = Page(window, "系统备份与加载");
                vc.Write("StartMode", 1, 1);
                string backup = System.IO.Path.Combine(pc, "cfgA.cfg.bk");
                // Each step is over when its progress shows the end, and its window (opened on its first tick, if the step
                // took that long) was closed.
                bool Ended(string end) => StartWindowTests.Field<ProgressView>(page, "_progressView") is ProgressView p
                    && p.MsgInfo.StartsWith(end) && p.ParentForm?.Visible != true;
                CalibTests.WhileModal(() =>
                {
                    Button(page, "配置文件备份").PerformClick();
                    Assert.True(StandInReadsTests.Until(() => Ended("备份配置文件完成")));
                }, Answer);
                Assert.Contains("StartMode=1;1", System.IO.File.ReadAllLines(backup));

                vc.Write("StartMode", 0, 0);
                CalibTests.WhileModal(() =>
                {
                    Button(page, "配置文件加载").PerformClick();
                    Assert.True(StandInReadsTests.Until(() => vc.Read<int>("StartMode") == 1 && Ended("加载配置文件完成")));
                }, Answer);

                var progress = StartWindowTests.Field<ProgressView>(page, "_progressView");
                CalibTests.WhileModal(() =>
                {
                    Button(page, "恢复出厂设置").PerformClick();
                    progress = StartWindowTests.Field<ProgressView>(page, "_progressView");
                    Assert.True(StandInReadsTests.Until(() => progress != null && progress.CurrentPosition == 100));
                    Assert.True(StandInReadsTests.Until(() => Ended("系统恢复出厂设置完成,请将控制器重上电")), progress.MsgInfo);
                }, Answer);
                // The controller's storage card is formatted (its warning answered OK), its progress shown to the end.
                CalibTests.WhileModal(() =>
                {
                    Button(page, "存储卡格式化").PerformClick();
                    Assert.True(StandInReadsTests.Until(() => Ended("存储卡格式化完成，请将控制器重上电")), StartWindowTests.Field<ProgressView>(page, "_progressView").MsgInfo);
                }, Answer);
                Assert.Empty(_thrown);
            }
            finally
            {
                Environment.SetEnvironmentVariable("RobotControllerRoot", oldRoot);
                System.IO.Directory.Delete(root, true);
                System.IO.Directory.Delete(pc, true);
            }
        }

        /// <summary>系统诊断: starting with no diagnosis object chosen is refused; with I/O and the logic data chosen
        /// the start reaches the controller as its diagnosis configuration (enabled, those two channels on); while it
        /// runs a second start is refused, and 停止诊断 (confirmed) stops it on the controller.</summary>
        [Fact]
        public void SystemDiagnosisStartsWithTheObjectsChosenAndNotWithout()
        {
            ParameterSettingsView window = OpenWindow();
            Control page = Page(window, "系统诊断");
            OutputViewV2 output = Application.OpenForms.OfType<FrameMain>().SelectMany(All).OfType<OutputViewV2>().Single();
            Button(page, "启动诊断").PerformClick();
            StartWindowTests.Pump();
            Assert.Contains("未选择诊断对象", output.Content);
            Assert.DoesNotContain("正在启动系统诊断", output.Content);

            All(page).OfType<CheckEdit>().Single(c => c.Text == "IO").Checked = true;
            All(page).OfType<CheckEdit>().Single(c => c.Text == "逻辑数据").Checked = true;
            var vc = FennoRex.VirtualController.Instance;
            try
            {
                Button(page, "启动诊断").PerformClick();
                Assert.True(StandInReadsTests.Until(() => output.Content.Contains("正在启动系统诊断")), output.Content);
                var config = vc.Read<M_DiagnoseConfig>("SystemDiagnoseConfig");
                Assert.Equal(1, config.nEnable);
                Assert.Equal(new[] { 1, 1, 0 }, config.uChannelSelc);

                Button(page, "启动诊断").PerformClick();
                Assert.True(StandInReadsTests.Until(() => output.Content.Contains("正在进行上一次系统诊断过程")), output.Content);
                CalibTests.WhileModal(() => Button(page, "停止诊断").PerformClick(), dialog => { });
                Assert.True(StandInReadsTests.Until(() => output.Content.Contains("正在停止系统诊断")), output.Content);
                Assert.Equal(0, vc.Read<M_DiagnoseConfig>("SystemDiagnoseConfig").nEnable);
                Assert.True(StandInReadsTests.Until(() => output.Content.Contains("系统诊断已被终止")), output.Content);
            }
            finally
            {
                // No diagnosis is left running on the controller.
                vc.Write("SystemDiagnoseConfig", new M_DiagnoseConfig());
            }
        }

        private static SimpleButton Button(Control page, string caption) => All(page).OfType<SimpleButton>().First(b => b.Text == caption);

        /// <summary>A mouse click on a check box: it toggles and raises Click.</summary>
        private static void Tick(CheckBox box)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
            StartWindowTests.Pump();
        }

        /// <summary>An IR-Link station with three modules (0808, 4AD, 1616) added (a module past its power refused) and saved is on the controller, each
        /// module of its kind, when the page is read again (also after a second save); two new mechanical units reach the controller's unit list, renaming one to the other's name is
        /// refused.</summary>
        [Fact]
        public void IrLinkModulesAndTwoMechanicalUnitsReachTheController()
        {
            ParameterSettingsView window = OpenWindow();
            Control irlink = Page(window, "IR-Link设置");
            GridView available = (GridView)Find<GridControl>(irlink, "gridControlAvailableSlave").MainView;
            Find<SimpleButton>(irlink, "btnAddStation").PerformClick();
            foreach (int module in new[] { 0, 5, 3 })
            {
                available.FocusedRowHandle = module;
                Find<SimpleButton>(irlink, "btnAddSlave").PerformClick();
            }
            // Four 2ENC (2880 each) still fit the station's power (1440 + 11520); an 8AD more would pass 15000 and is
            // refused. The four are taken away again.
            GridView added = (GridView)Find<GridControl>(irlink, "gridControlSlave").MainView;
            foreach (int module in new[] { 7, 7, 7, 7, 6 })
            {
                available.FocusedRowHandle = module;
                Find<SimpleButton>(irlink, "btnAddSlave").PerformClick();
            }
            Assert.Equal(new[] { "0808", "4AD", "1616", "2ENC", "2ENC", "2ENC", "2ENC" }, Enumerable.Range(0, added.RowCount).Select(r => (string)added.GetRowCellValue(r, "已选模块")));
            for (int i = 0; i < 4; i++) Find<SimpleButton>(irlink, "btnMinusSlave").PerformClick();
            Assert.Equal(3, added.RowCount);
            CalibTests.WhileModal(() => Save(window), dialog => { });
            GridView stations = (GridView)Find<GridControl>(irlink, "gridControlStation").MainView;
            GridView modules = (GridView)Find<GridControl>(irlink, "gridControlSlave").MainView;
            // A second station is refused (one station per controller); the station taken away here only on the
            // page comes back with its two modules when the page is read from the controller again.
            Find<SimpleButton>(irlink, "btnAddStation").PerformClick();
            Assert.Equal(1, stations.RowCount);
            Find<SimpleButton>(irlink, "btnMinusStation").PerformClick();
            Assert.Equal(0, stations.RowCount);
            Find<SimpleButton>(window, "buttonRefresh").PerformClick();
            Assert.Equal(1, stations.RowCount);
            stations.FocusedRowHandle = 0;
            // The window opened again shows each module of its kind, also after a second save and 断开/连接.
            for (int i = 0; i < 2; i++)
            {
                CalibTests.WhileModal(() => Save(window), dialog => { });
                window.FindForm().Close();
                StartWindowTests.Pump();
                if (i == 1)
                {
                    _controller.Disconnect(false);
                    StartWindowTests.Pump();
                    Assert.True(Wait(_controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false, true)));
                }
                window = OpenWindow();
                GridView shown = (GridView)Find<GridControl>(Page(window, "IR-Link设置"), "gridControlSlave").MainView;
                Assert.Equal(new[] { "0808", "4AD", "1616" }, Enumerable.Range(0, shown.RowCount).Select(r => (string)shown.GetRowCellValue(r, "已选模块")));
            }

            var vc = FennoRex.VirtualController.Instance;
            try
            {
                Control units = Page(window, "机械单元配置");
                foreach (string name in new[] { "TRACK_A", "TRACK_B" })
                    CalibTests.WhileModal(() => Find<Button>(units, "btn_New").PerformClick(), dialog =>
                    {
                        Find<TextEdit>(dialog, "textEdit_MechUnitName").Text = name;
                        Find<SimpleButton>(dialog, "btn_OK").PerformClick();
                    });
                Assert.Equal(new[] { "ROB_1", "TRACK_A", "TRACK_B" }, MController.GetInstance().GetMechUnitList().Select(u => u.Name).ToArray());
                // The unit list sizes itself to its texts: no column shows "…".
                Assert.True(TestUi.Readable(Find<GridControl>(units, "gridControl_MechUnitList")));
                // The last one made is the unit shown; renaming it to the other's name is refused.
                var shown = Find<Control>(units, "text_MechanicalUnitName");
                Assert.Equal("TRACK_B", shown.Text);
                shown.Text = "TRACK_A";
                typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(shown, new object[] { EventArgs.Empty });
                StartWindowTests.Pump();
                Assert.Equal(new[] { "ROB_1", "TRACK_A", "TRACK_B" }, MController.GetInstance().GetMechUnitList().Select(u => u.Name).ToArray());
            }
            finally
            {
                vc.MechUnits.RemoveAll(u => u.Item1 != "ROB_1");
            }
        }

        /// <summary>机械单元配置: a new track is offered every external axis in 轴逻辑 and given E2; on both axes of a new
        /// 双轴旋转变位机, offered E1, E3-E6, given E3 and E4, 停机减速度 800 then 最大加速度 500 are taken and 900
        /// refused (above 停机减速度), 正限位 180, 负限位 -180, 示教速度 250 and 示教加速度 1500 taken; saved, the page reads
        /// them back from the controller when the window is opened again and after a new connection; a unit of its name
        /// made after it is deleted starts from 0.</summary>
        [Fact]
        public void ExternalAxisParametersAreCheckedAndKeptByTheController()
        {
            var typed = new[] { (12, "800"), (11, "500"), (11, "900"), (6, "180"), (7, "-180"), (8, "250"), (9, "1500") };
            var refused = new List<string>();
            var warned = new List<string>();
            ParameterSettingsView window = OpenWindow();
            Control units = Page(window, "机械单元配置");
            // The axis's page chosen as a click on its tab chooses it.
            GridView Axis(int axis)
            {
                GridControl grid = Find<GridControl>(units, "gridControl_" + axis + "Axis");
                Find<DevExpress.XtraTab.XtraTabControl>(units, "xtraTabControl_MechanicalUnitConfig").SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)grid.Parent;
                StartWindowTests.Pump();
                return (GridView)grid.MainView;
            }
            ComboBoxEdit Logic(int axis) => Find<ComboBoxEdit>(units, "cmb_AxisLogic" + axis);
            string[] Offered() => Logic(1).Properties.Items.Cast<string>().ToArray();
            void NewUnit(string type = "双轴旋转变位机", string name = "STN_A") => CalibTests.WhileModal(() => Find<Button>(units, "btn_New").PerformClick(), dialog =>
            {
                Find<ComboBoxEdit>(dialog, "cmb_MechanicalUnitType").SelectedItem = type;
                Find<TextEdit>(dialog, "textEdit_MechUnitName").Text = name;
                Find<SimpleButton>(dialog, "btn_OK").PerformClick();
            });
            try
            {
                NewUnit("X轴滑动变位机", "TRK_A");
                Assert.Equal(new[] { "E1", "E2", "E3", "E4", "E5", "E6", "无" }, Offered());
                Logic(1).SelectedItem = "E2";
                NewUnit();
                Assert.Equal(new[] { "E1", "E3", "E4", "E5", "E6", "无" }, Offered());
                Logic(1).SelectedItem = "E3";
                Logic(2).SelectedItem = "E4";
                foreach (int axis in new[] { 1, 2 })
                {
                    GridView grid = Axis(axis);
                    grid.InvalidValueException += (s, e) => { refused.Add(axis + ":" + e.Value); e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction; };
                    foreach (var (row, text) in typed)
                        using (StartWindowTests.OnMessageBox(box => { warned.Add(StartWindowTests.Field<string>(box, "msgbox_text")); box.Close(); }))
                        {
                            grid.FocusedRowHandle = row;
                            grid.FocusedColumn = grid.Columns["Value"];
                            grid.ShowEditor();
                            TypeKeys((TextEdit)grid.ActiveEditor, text);
                            grid.CloseEditor();
                            grid.HideEditor(); // a refused value's editor stays open on it: dropped, as Escape drops it
                        }
                }
                Assert.Equal(new[] { "1:900", "2:900" }, refused);
                Assert.Equal(2, warned.Count(w => w.StartsWith("最大加速度应不大于停机减速度")));
                Save(window);
                foreach (bool reconnect in new[] { false, true })
                {
                    window.FindForm().Close();
                    StartWindowTests.Pump();
                    if (reconnect)
                    {
                        _controller.Disconnect(false);
                        StartWindowTests.Pump();
                        Assert.True(Wait(_controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false, true)));
                        StartWindowTests.Pump();
                    }
                    window = OpenWindow();
                    units = Page(window, "机械单元配置");
                    DataGridView list = Find<GridControl>(units, "gridControl_MechUnitList").Grid;
                    System.Drawing.Rectangle unit = list.GetRowDisplayRectangle(2, false);
                    TestUi.Click(list, unit.X + unit.Width / 2, unit.Y + unit.Height / 2);
                    StartWindowTests.Pump();
                    Assert.Equal("STN_A", Find<Control>(units, "text_MechanicalUnitName").Text);
                    Assert.Equal(new[] { "E3", "E4" }, new[] { Logic(1).Text, Logic(2).Text });
                    Assert.DoesNotContain("E2", Offered());
                    foreach (int axis in new[] { 1, 2 })
                        Assert.Equal(new[] { 800.0, 500, 180, -180, 250, 1500 }, new[] { 12, 11, 6, 7, 8, 9 }.Select(r => Convert.ToDouble(Axis(axis).GetRowCellValue(r, "Value"))));
                }
                // STN_A deleted (OK) and made again: its axes' values went with the deleted unit.
                using (StartWindowTests.OnMessageBox(box => All(box).OfType<Button>().First().PerformClick()))
                    Find<Button>(units, "btn_Delete").PerformClick();
                StartWindowTests.Pump();
                NewUnit();
                Assert.Equal(0.0, Convert.ToDouble(Axis(1).GetRowCellValue(12, "Value")));
            }
            finally
            {
                FennoRex.VirtualController.Instance.MechUnits.RemoveAll(u => u.Item1 != "ROB_1");
            }
        }

        /// <summary>安全I/O动作's 到位判断超时 (21-10000 ms): 5 typed is refused by the field and not saved by its
        /// button; corrected to 250, it is saved.</summary>
        [Fact]
        public void SafetyIoTimeoutOutOfRangeIsNotSavedAndACorrectedOneIs()
        {
            ParameterSettingsView window = OpenWindow();
            Control page = Page(window, "安全I/O动作");
            var actions = MController.GetInstance().GetCustomAction();
            int held = actions.GetCustomAction().ExecTimeout;
            var timeout = Find<TextEdit>(page, "textEdit_TimeOut");
            try
            {
                foreach (string typed in new[] { "5", "250" })
                {
                    timeout.SelectAll();
                    TypeKeys(timeout, typed);
                    Find<SimpleButton>(page, "simpleButton_Time").PerformClick();
                    Assert.Equal(typed == "5" ? held : 250, actions.GetCustomAction().ExecTimeout);
                }
            }
            finally
            {
                actions.CustomActionExecTimeout(held);
            }
        }

        /// <summary>I/O映射关系设置: 程序停止 typed as 12 and 使能 picked from its list as In[3] (each cell's editor
        /// opening after the other's value) are saved, and read back when the window is opened again.</summary>
        [Fact]
        public void TwoIoMappingsAreSavedAndReadBack()
        {
            ParameterSettingsView window = OpenWindow();
            var view = (GridView)Find<GridControl>(Page(window, "I/O映射关系设置")).MainView;
            foreach (int row in new[] { 1, 3 })
            {
                view.FocusedRowHandle = row;
                view.FocusedColumn = view.Columns["Value1"];
                view.ShowEditor();
                var list = Assert.IsType<ComboBoxEdit>(view.ActiveEditor);
                if (row == 1) list.Text = "12";
                else list.SelectedIndex = list.Properties.Items.IndexOf("In[3]");
                view.CloseEditor();
            }
            CalibTests.WhileModal(() => Save(window), dialog => { });
            window.FindForm().Close();
            StartWindowTests.Pump();
            view = (GridView)Find<GridControl>(Page(OpenWindow(), "I/O映射关系设置")).MainView;
            Assert.Equal(new[] { "In[12]", "In[3]" }, new[] { 1, 3 }.Select(r => Convert.ToString(view.GridControl.Grid.Rows[r].Cells[3].FormattedValue)));
        }

        /// <summary>位置点文件配置: the controller's active project has no mapping file, so the page lists its default
        /// point file alone, as row 0, which 删除 keeps; with that row selected, 删除 deletes nothing.</summary>
        [Fact]
        public void DeleteWithOnlyTheDefaultPointFileRowSelectedDeletesNothing()
        {
            string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rc-" + System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, "arm", "Data"));
            System.IO.File.WriteAllText(System.IO.Path.Combine(root, ".ftpusers"), "robot:FTP_PASSWORD_PLACEHOLDER\n"); // the page's account
            string oldRoot = Environment.GetEnvironmentVariable("RobotControllerRoot");
            Environment.SetEnvironmentVariable("RobotControllerRoot", root);
            var vc = FennoRex.VirtualController.Instance;
            try
            {
                ParameterSettingsView window = OpenWindow();
                vc.Write("ActiveProjectDir", "arm");
                GridView view = (GridView)Find<GridControl>(Page(window, "位置点文件配置"), "gridControl1").MainView;
                Assert.Equal(1, view.RowCount);
                view.SelectRow(0);
                Find<SimpleButton>(window, "delBtn").PerformClick();
                Assert.Equal(1, view.RowCount);
            }
            finally
            {
                vc.Remove("ActiveProjectDir");
                Environment.SetEnvironmentVariable("RobotControllerRoot", oldRoot);
                System.IO.Directory.Delete(root, true);
            }
        }

        /// <summary>Safety-I/O actions (安全I/O动作): two actions made on the page (新增, note and instruction, 保存)
        /// are the controller's and listed again; one whose safe-area size is not a number is refused.</summary>
        [Fact]
        public void TwoSafetyIoActionsAreSavedToTheControllerAndABadAreaIsRefused()
        {
            ParameterSettingsView window = OpenWindow();
            Control page = Page(window, "安全I/O动作");
            var actions = MController.GetInstance().GetCustomAction();
            try
            {
                foreach (var (note, side) in new[] { ("gripper open", "100"), ("gripper close", "side"), ("gripper close", "50") })
                {
                    Find<SimpleButton>(page, "simpleButton_AddNew").PerformClick();
                    StartWindowTests.Pump();
                    Find<TextEdit>(page, "textEdit_Desc").Text = note;
                    Find<TextEdit>(page, "textEdit_Cmd").Text = "SafeIO";
                    Find<TextEdit>(page, "textEdit_SideLength").Text = side;
                    Find<SimpleButton>(page, "simpleButton_Save").PerformClick();
                    StartWindowTests.Pump();
                    if (side == "side") Find<SimpleButton>(page, "simpleButton_Back").PerformClick();
                }
                M_CustomAction held = actions.GetCustomAction();
                Assert.Equal(new[] { "gripper open", "gripper close" }, held.Items.Select(i => i.ItemDesc).ToArray());
                Assert.Equal(50f, held.Items[1].SafeSpace.SideLength);
                var grid = (GridView)Find<GridControl>(page, "gridControl_CustomAction").MainView;
                Assert.Equal(2, grid.RowCount);
                Assert.Equal("gripper close", grid.GetRowCellValue(1, Braneza.DralaRaLab.UI.Presenter.CustomActionSettingPresenter.ColName_Description));
            }
            finally
            {
                actions.CustomActionDelete(2);
                actions.CustomActionDelete(1);
            }
        }

        /// <summary>IR-Link 2ENC配置 of a module whose stored sample time is beyond the list (no choice shown), confirmed
        /// with OK: the module takes the first sample time and keeps its other settings.</summary>
        [Fact]
        public void EncoderModuleWithAStoredValueBeyondTheListIsConfigured()
        {
            var module = new M_IR_MOD_PARAM();
            module.ENCParam.ch0reverse = 1;
            module.ENCParam.samptime = 16;
            var modules = new List<M_IR_MOD_PARAM> { module };
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    f.DialogResult = DialogResult.OK;
            };
            timer.Start();
            using (var view = new IRLinkSettingSubView())
            {
                try { view.ConfigSlave(eIRSlaveType.ID_SLAVE_TYPE_2ENC, modules); }
                finally { timer.Dispose(); }
            }
            Assert.Equal(1, module.ENCParam.ch0reverse);
            Assert.Equal(0, module.ENCParam.samptime);
        }
    }
}
