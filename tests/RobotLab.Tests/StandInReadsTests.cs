using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using MelraLia;
using Xunit;
using static RobotLab.Tests.StartWindowTests;

namespace RobotLab.Tests
{
    /// <summary>
    /// What the IDE reads back from the controller, walked from the main window with its controller connected: the
    /// outputs and analog inputs of the monitors, the alarm history and the operation log's calendar,
    /// the communication services, the version information, the language kept across a restart and
    /// the message server.
    /// </summary>
    public class StandInReadsTests : IDisposable
    {
        private readonly StartWindowTests _window = new StartWindowTests();
        private readonly FrameMain _main;
        private readonly Controller _controller;

        private readonly SynchronizationContext _context = SynchronizationContext.Current;
        // The working folder, which the I/O monitor's tests set to the program's own: given back for the classes after.
        private readonly string _cwd = Environment.CurrentDirectory;

        public StandInReadsTests()
        {
            // The window's views post to the context they are made under: this thread's own WinForms one, which the
            // pumping below runs (the one the test starts under may belong to a thread an earlier test ran on).
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            MController.GetInstance().GetConnection().Disconnect();
            MController.GetInstance().MSetControllerType(0);
            MController.GetInstance().MSetVCRootLocation("");
            // The window's docks register themselves; one another test left would be found instead.
            ServiceLocator.Instance().RemoveService<IWarnLogService>();
            ServiceLocator.Instance().RemoveService<IOperationLogService>();
            _main = _window.Start();
            _controller = ControllerManager.GetActiveController();
            TestUi.Wait(_controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false));
            Assert.True(Until(() => _controller.IsConnected()));
        }

        /// <summary>Pumps the window's messages until done holds (or 20 s passed); whether it holds.</summary>
        internal static bool Until(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < until) Pump(50);
            return done();
        }

        public void Dispose()
        {
            _controller.Disconnect(false);
            _window.Dispose();
            SynchronizationContext.SetSynchronizationContext(_context);
            Environment.CurrentDirectory = _cwd;
        }

        /// <summary>Double-clicks the workstation tree's node of that type, as the mouse does.</summary>
        private void DoubleClickNode(NodeItemType type)
        {
            WorkstationView workstation = All(_main).OfType<WorkstationView>().Single();
            var node = workstation.treeList.GetNodeList().First(n => (uint)n.GetValue("NodeType") == (uint)type);
            var presenter = (WorkstationViewPresenter)typeof(WorkstationView).GetField("_presenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(workstation);
            presenter.OnWorkStationItemDoubleClick(workstation.treeList, new WorkstationNodeEventArgs(node.Id));
            Pump(1000);
        }

        private void Invoke(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
            Pump(1000);
        }

        /// <summary>Two standard outputs switched on by a double click on their state show ON, one switched back OFF;
        /// two inputs forced (强制开关) and forced ON by a double click on their state show ON, and InB[000] reads them at
        /// that level (2 + 8); one forced OFF again shows OFF, and the other's forcing cancelled gives its own state back.
        /// The system I/O rows show the descriptions of the controller's cabinet type (1), from the program's SysIO.dat.</summary>
        [Fact]
        public void TwoOutputsSwitchedAndTwoInputsForcedInTheIoMonitorShowOnAndOneSwitchedBackShowsOff()
        {
            var vc = FennoRex.VirtualController.Instance;
            string[] keptStates = new[] { "FieldBusOutputStatus/", "FieldBusInputStatus/", "FieldBusInputForceHighStatus/", "FieldBusInputForceLowStatus/" };
            foreach (string kept in keptStates)
                vc.Remove(kept);
            try
            {
                // The program runs in its own folder, whose Config/ControllerConfig/SysIO.dat the monitor reads.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                DoubleClickNode(NodeItemType.MONITOR_IO);
                MonitorIoView view = All(_main).OfType<MonitorIoView>().Single();
                var tree = TestUi.Find<DevExpress.XtraTreeList.TreeList>(view);
                tree.SetFocusedNode(tree.FindNodeByKeyID((uint)IoTypesNodeType.StdOutBit));
                Pump(1000);
                // The cell of the table shown (the node is chosen before its table comes).
                string Cell(int row, string column) => view.MainGridView.GetDataRow(row)?.Table.Columns.Contains(column) == true
                    ? (string)view.MainGridView.GetDataRow(row)[column] : null;
                string State(int row) => Cell(row, MonitorIoColumnHeaderStr.StatusName);
                Assert.True(Until(() => view.CurrentNodeType == IoTypesNodeType.StdOutBit && State(3) == "OFF"));
                foreach (var (row, now) in new[] { (0, "ON"), (3, "ON"), (0, "OFF") })
                {
                    view.MainGridView.FocusedRowHandle = row;
                    SystemTests.DoubleClickCell(view.GridControl, MonitorIoColumnHeaderStr.StatusName, row);
                    Assert.True(Until(() => State(row) == now));
                }
                Assert.Equal(new[] { "OFF", "OFF", "OFF", "ON" }, Enumerable.Range(0, 4).Select(State).ToArray());

                tree.SetFocusedNode(tree.FindNodeByKeyID((uint)IoTypesNodeType.StdInBit));
                Assert.True(Until(() => view.CurrentNodeType == IoTypesNodeType.StdInBit && State(3) == "OFF"));
                void Force(int row)
                {
                    view.MainGridView.FocusedRowHandle = row;
                    SystemTests.ClickCell(view.GridControl, MonitorIoColumnHeaderStr.ForceName, row);
                    Pump(1000);
                }
                void Switch(int row, string now)
                {
                    view.MainGridView.FocusedRowHandle = row;
                    SystemTests.DoubleClickCell(view.GridControl, MonitorIoColumnHeaderStr.StatusName, row);
                    Assert.True(Until(() => State(row) == now));
                }
                foreach (int row in new[] { 1, 3 })
                {
                    Force(row);
                    Assert.True(Until(() => Cell(row, MonitorIoColumnHeaderStr.ForceName) == IoForcedStatusStr.Forced));
                    Switch(row, "ON");
                }
                tree.SetFocusedNode(tree.FindNodeByKeyID((uint)IoTypesNodeType.StdInByte));
                Assert.True(Until(() => view.CurrentNodeType == IoTypesNodeType.StdInByte && Cell(0, MonitorIoColumnHeaderStr.ValueShowName) == "10"));

                tree.SetFocusedNode(tree.FindNodeByKeyID((uint)IoTypesNodeType.StdInBit));
                Assert.True(Until(() => view.CurrentNodeType == IoTypesNodeType.StdInBit && State(3) == "ON"));
                Switch(3, "OFF");
                Force(1);
                Assert.True(Until(() => Cell(1, MonitorIoColumnHeaderStr.ForceName) == IoForcedStatusStr.Unforced && State(1) == "OFF"));
                Assert.Equal(new[] { "OFF", "OFF", "OFF", "OFF" }, Enumerable.Range(0, 4).Select(State).ToArray());

                foreach (var (node, name, descriptions) in new[] { (IoTypesNodeType.SysInBit, IoNameStr.SysInBit, new[] { "急停", "使能", "模式切换(示教/再现)" }),
                    (IoTypesNodeType.SysOutBit, IoNameStr.SysOutBit, new[] { "软STO", "机器人本体使能灯", "-" }) })
                {
                    tree.SetFocusedNode(tree.FindNodeByKeyID((uint)node));
                    Assert.True(Until(() => Cell(0, MonitorIoColumnHeaderStr.SelfName) == name + "[000]"));
                    Assert.Equal(descriptions, Enumerable.Range(0, 3).Select(row => Cell(row, MonitorIoColumnHeaderStr.DescriptionName)).ToArray());
                }
            }
            finally
            {
                foreach (string kept in keptStates)
                    vc.Remove(kept);
            }
        }

        /// <summary>A double click on a memory output byte's value opens the write dialog: 300 is refused there (the
        /// click on 确定 held, the dialog open, nothing written), 5 is written, and the main window is usable again.</summary>
        [Fact]
        public void AByteWrittenFromTheIoMonitorsDialogLeavesTheWindowUsableAndTooLargeARefused()
        {
            var vc = FennoRex.VirtualController.Instance;
            vc.Remove("FieldBusOutputStatus/");
            var clicks = new Queue<string>(new[] { "300", "5" });
            bool openAfter300 = false;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                MonitorOutByteWordWrite dialog = Application.OpenForms.OfType<MonitorOutByteWordWrite>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                if (clicks.Count == 1) openAfter300 = vc.Read<byte>("FieldBusOutputStatus/1601") == 0;
                if (clicks.Count == 0) { timer.Stop(); dialog.Close(); return; }
                var editor = TestUi.Find<TextEdit>(dialog, "textEditDecimalValue");
                editor.Text = clicks.Dequeue();
                editor.Focus();
                // The mouse's press and release on 确定, as the window gets them (a press first takes the focus).
                var ok = TestUi.Find<SimpleButton>(dialog, "simpleButtonOK");
                TestUi.Click(ok, 5, 5);
            };
            try
            {
                // The program runs in its own folder, whose Config/ControllerConfig/SysIO.dat the monitor reads.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                DoubleClickNode(NodeItemType.MONITOR_IO);
                MonitorIoView view = All(_main).OfType<MonitorIoView>().Single();
                var tree = TestUi.Find<DevExpress.XtraTreeList.TreeList>(view);
                // From another byte node, as the value column shows after one (see the stand-in grid's columns).
                foreach (var node in new[] { IoTypesNodeType.SlaveOutByte, IoTypesNodeType.MemoryOutByte })
                {
                    tree.SetFocusedNode(tree.FindNodeByKeyID((uint)node));
                    Assert.True(Until(() => view.CurrentNodeType == node));
                    Pump(500);
                }
                Assert.True(Until(() => view.CurrentNodeType == IoTypesNodeType.MemoryOutByte
                    && view.GridControl.Grid.Columns.Contains(MonitorIoColumnHeaderStr.ValueShowName)));
                view.MainGridView.FocusedRowHandle = 1;
                timer.Start();
                SystemTests.DoubleClickCell(view.GridControl, MonitorIoColumnHeaderStr.ValueShowName, 1);
                Assert.True(openAfter300);
                Assert.Equal(5, vc.Read<byte>("FieldBusOutputStatus/1601"));
                Assert.True(_main.Enabled);
            }
            finally { timer.Dispose(); vc.Remove("FieldBusOutputStatus/"); }
        }

        [Fact]
        public void TheAdMonitorShowsEachChannelReadFromTheController()
        {
            DoubleClickNode(NodeItemType.MONITOR_AD);
            MonitorAdView view = All(_main).OfType<MonitorAdView>().Single();
            var rows = ((DataTable)TestUi.Find<GridControl>(view).DataSource).Rows;
            // The rows are made with "0.0"; each refresh writes the value read, to three decimals.
            Assert.True(Until(() => rows.Count == FennoRex.VirtualController.Instance.AdNum
                && rows.Cast<DataRow>().All(r => (string)r[MonitorAdPresenter.ValueName] == "0.000")));
        }

        [Fact]
        public void OutputBytesAndDaChannelsShowTheColumnsOfTheirOwnTables()
        {
            // Each monitor clears its columns and binds the node's table: the columns are that table's, not the last one's.
            string[] Columns(GridControl grid) => ((DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView).Columns.Select(c => c.FieldName).ToArray();
            string[] Fields(GridControl grid) => ((DataTable)grid.DataSource).Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            DoubleClickNode(NodeItemType.MONITOR_IO);
            MonitorIoView io = All(_main).OfType<MonitorIoView>().Single();
            var tree = TestUi.Find<DevExpress.XtraTreeList.TreeList>(io);
            tree.SetFocusedNode(tree.FindNodeByKeyID((uint)IoTypesNodeType.StdOutBit));
            Assert.True(Until(() => io.CurrentNodeType == IoTypesNodeType.StdOutBit && Columns(io.GridControl).SequenceEqual(Fields(io.GridControl))));
            tree.SetFocusedNode(tree.FindNodeByKeyID((uint)IoTypesNodeType.StdOutByte));
            Assert.True(Until(() => io.CurrentNodeType == IoTypesNodeType.StdOutByte && Columns(io.GridControl).SequenceEqual(Fields(io.GridControl))));

            DoubleClickNode(NodeItemType.MONITOR_AD);
            MonitorAdView ad = All(_main).OfType<MonitorAdView>().Single();
            GridControl grid = TestUi.Find<GridControl>(ad);
            ad.CurrentNodeId = (uint)ad_da_type_def.AD_DA_TYPE_DA_DATA;
            Pump(500);
            Assert.Equal(Fields(grid), Columns(grid));
        }

        /// <summary>DA[02] typed 25 (beyond 0-20 mA) is refused and nothing written; its editor stays on its row,
        /// keeping the focus, while another row or cell is chosen, and Escape leaves no trace of it.</summary>
        [Fact]
        public void ADaValueBeyondItsRangeKeepsItsEditorUntilEscape()
        {
            DoubleClickNode(NodeItemType.MONITOR_AD);
            MonitorAdView ad = All(_main).OfType<MonitorAdView>().Single();
            ad.CurrentNodeId = (uint)ad_da_type_def.AD_DA_TYPE_DA_DATA;
            Pump(500);
            GridControl grid = TestUi.Find<GridControl>(ad);
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
            string refused = null;
            view.InvalidValueException += (s, e) => { refused = e.ErrorText; e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction; };
            view.FocusedRowHandle = 2;
            view.FocusedColumn = view.Columns[MonitorAdPresenter.ValueName];
            view.ShowEditor();
            BaseEdit editor = view.ActiveEditor;
            editor.Text = "25";
            view.CloseEditor();
            Assert.Equal("请输入范围内的值", refused);
            view.FocusedRowHandle = 0;
            grid.Grid.CurrentCell = grid.Grid.Rows[1].Cells[MonitorAdPresenter.ValueName];
            view.ShowEditor();
            Assert.Equal(2, view.FocusedRowHandle);
            Assert.Same(editor, view.ActiveEditor);
            editor.GetType().GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { new KeyEventArgs(Keys.Escape) });
            Assert.Null(view.ActiveEditor);
            Assert.Empty(grid.Grid.Controls.OfType<BaseEdit>());
            Assert.Equal("0.000", view.GetRowCellValue(2, MonitorAdPresenter.ValueName));
        }

        [Fact]
        public void AnEmergencyStopShowsInTheAlarmHistoryAndClearingEmptiesIt()
        {
            // No emergency stop and no alarm history before (another test may leave them).
            var vc = FennoRex.VirtualController.Instance;
            if (vc.EmergencyStop) vc.Command("EmgeStopOff");
            vc.Write("HisWarning", 1);
            RobotControllerStateView panel = All(_main).OfType<RobotControllerStateView>().Single();
            Invoke(panel, "emergencyStopState_Click", null, EventArgs.Empty);
            Invoke(panel, "emergencyStopState_Click", null, EventArgs.Empty);
            Invoke(panel, "emergencyStopState_Click", null, EventArgs.Empty);
            var warnLog = Field<DockPanel>("dockPanelWarnLog");
            Invoke(_main, "dockPanelWarnLog_CustomButtonClick", warnLog, new DevExpress.XtraBars.Docking2010.ButtonEventArgs(warnLog.CustomHeaderButtons[0]));
            GridControl grid = TestUi.Find<GridControl>(All(_main).OfType<WarnLogView>().Single());
            BindingList<WarnLogData> List() => (BindingList<WarnLogData>)grid.DataSource;
            Assert.True(Until(() => List()?.Count == 2));
            Assert.Equal(new[] { "0x0001", "0x0001" }, List().Select(d => d.ID).ToArray());
            // A row double-clicked shows its detail: the markup's line breaks, no tags.
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid.Grid, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 30, 0) });
            var detail = (Control)typeof(WarnLogView).GetProperty("FlyoutPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(All(_main).OfType<WarnLogView>().Single());
            string shown = TestUi.Find<LabelControl>(detail).Text;
            Assert.StartsWith("错误码：\n0x0001\n描述：\n", shown);
            Assert.DoesNotContain("<", shown);
            ((DevExpress.Utils.FlyoutPanel)detail).HidePopup();

            // Clearing asks first: "No" keeps the history, "Yes" clears it at the controller.
            foreach (string answer in new[] { "No", "Yes" })
            {
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "清除报警" && f.Visible);
                    if (box == null) return;
                    timer.Stop();
                    All(box).OfType<Button>().Single(b => b.Text.Contains(answer)).PerformClick();
                };
                timer.Start();
                Invoke(_main, "dockPanelWarnLog_CustomButtonClick", warnLog, new DevExpress.XtraBars.Docking2010.ButtonEventArgs(warnLog.CustomHeaderButtons[1]));
                timer.Dispose();
                Assert.True(Until(() => List()?.Count == (answer == "No" ? 2 : 0)));
            }

            // The operation log's calendar opens with its days inside the flyout (the program runs in its own folder,
            // whose Log/ the calendar reads); an operation done before is logged.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string since = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            _window.Click("barButtonLocalSetting");
            var operationLog = Field<DockPanel>("dockPanelOperationLog");
            Invoke(_main, "dockPanelOperationLog_CustomButtonClick", operationLog, new DevExpress.XtraBars.Docking2010.ButtonEventArgs(operationLog.CustomHeaderButtons[0]));
            OperationLogView log = All(_main).OfType<OperationLogView>().Single();
            var flyout = (Control)typeof(OperationLogView).GetProperty("FlyoutPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(log);
            CalendarView calendar = flyout.Controls.OfType<CalendarView>().Last();
            Control popup = flyout.Parent.Parent;
            Assert.True(popup.Visible);
            Assert.True(popup.RectangleToScreen(popup.ClientRectangle).Contains(calendar.RectangleToScreen(calendar.ClientRectangle)));
            // Its Today loads today's operations from the day's file, that one among them.
            var days = TestUi.Find<DevExpress.XtraEditors.Controls.CalendarControl>(calendar);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(days, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, days.Height - 2, 0) });
            var operations = (BindingList<OperationLogData>)TestUi.Find<GridControl>(log).DataSource;
            Assert.Contains(operations, o => o.Description.EndsWith("点击 功能区->设置") && string.CompareOrdinal(o.Time, since) >= 0);
            // Closed, its drop-down and host are disposed here (finalized, the host disposed the calendar off the UI
            // thread, which threw), the panel kept for the next date.
            ((DevExpress.Utils.FlyoutPanel)flyout).HidePopup();
            Assert.True(popup.IsDisposed);
            Assert.False(flyout.IsDisposed);
            // The emergency stop is released again.
            Invoke(panel, "emergencyStopState_Click", null, EventArgs.Empty);
            Assert.Equal(0, vc.ErrorId);
        }

        private T Field<T>(string name)
        {
            return (T)typeof(FrameMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_main);
        }

        /// <summary>Two client connections made show in the list; 服务器模式 then cuts them; a server opened on port 8500
        /// shows that port, also in the tab opened again, and a second open on it asks nothing.</summary>
        [Fact]
        public void TwoClientConnectionsMadeInTheCommunicationServicesShowInItsList()
        {
            var vc = FennoRex.VirtualController.Instance;
            object[] before = { vc.Read<object[][]>("CommonNetStatusInfo"), vc.Read<ushort>("CommonNetStatusInfo", 1) };
            bool mode = vc.Has("VisionMode");
            _controller.UserAuthority.Authority = M_EUSER_MODE.USER_FACTORY;
            vc.Write("CommonNetStatusInfo", new object[0][], (ushort)1);
            try
            {
                _window.Click("barBtnItemCommManage");
                CommunicationManagerView view = All(_main).OfType<CommunicationManagerView>().Single();
                var client = view.Controls.Find("editServerIp", true).OfType<TextEdit>().First().Parent;
                foreach (var (ip, port, local) in new[] { ("192.0.2.20", "6000", "5001"), ("192.0.2.21", "6001", "5002") })
                {
                    TestUi.Find<TextEdit>(client, "editServerIp").Text = ip;
                    TestUi.Find<TextEdit>(client, "editServerPort").Text = port;
                    TestUi.Find<TextEdit>(client, "editClientPort").Text = local;
                    TestUi.Find<SimpleButton>(client, "btnNewConn").PerformClick();
                }
                string[] Rows() => ((DataTable)TestUi.Find<GridControl>(client).DataSource).Rows.Cast<DataRow>().Select(r => (string)r[2] + " " + (string)r[3] + " " + (string)r[4]).ToArray();
                Assert.True(Until(() => Rows().Length == 2));
                // The local end is the controller's own address.
                Assert.Equal(new[] { "客户端:192.0.2.10:5001 192.0.2.20:6000 连接", "客户端:192.0.2.10:5002 192.0.2.21:6001 连接" }, Rows());
                // The list sizes itself to its texts: no column shows "…".
                Assert.True(Until(() => TestUi.Readable(TestUi.Find<GridControl>(client))));

                // 服务器模式 chosen and confirmed: the server opens and the client connections are cut, as the IDE warns.
                var server = TestUi.Find<RadioButton>(view, "radioServer");
                server.Focus();
                CalibTests.WhileModal(() => { server.PerformClick(); Pump(500); server.PerformClick(); }, d => { });
                Assert.True(server.Checked);
                Assert.True(Until(() => Rows().Length == 0));
                // A server opened shows its port; a second open on it asks nothing, one on another port asks (yes: it moves).
                TextEdit ServerPort() => view.Controls.Find("editPort", true).OfType<TextEdit>().First();
                var asked = new List<string>();
                foreach (string port in new[] { "8500", "8500", "8600" })
                    using (OnMessageBox(box => { asked.Add(StartWindowTests.Field<string>(box, "msgbox_text")); All(box).OfType<Button>().OrderBy(b => b.Left).First().PerformClick(); }))
                    {
                        ServerPort().Text = port;
                        TestUi.Find<SimpleButton>(ServerPort().Parent, "btnOpenServer").PerformClick();
                        Pump(500);
                        Assert.Equal(port, ServerPort().Text);
                    }
                Assert.StartsWith("当前已打开服务器端口与即将新建服务器端口不一致", Assert.Single(asked));
                // The tab opened again shows the port open.
                ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>().CloseDocument(view.Name);
                Pump();
                _window.Click("barBtnItemCommManage");
                view = All(_main).OfType<CommunicationManagerView>().Single();
                Assert.Equal("8600", ServerPort().Text);
            }
            finally
            {
                vc.Write("CommonNetStatusInfo", before);
                if (!mode) vc.Remove("VisionMode");
            }
        }

        [Fact]
        public void TheVersionWindowShowsTheVersionOfTheControllersSettingsFromTheFirstConnection()
        {
            // The window reads the IDE's version (Config/TeachPadVersion.ini) and the controller's (VerInfo.ini, which
            // the controller writes on connecting) beside Application.ExecutablePath, the program's folder.
            var vc = FennoRex.VirtualController.Instance;
            string verInfo = Path.Combine(Application.StartupPath, "VerInfo.ini");
            string settings = Path.Combine(vc.Root, FennoRex.VirtualController.SettingsFile);
            bool ownVerInfo = !File.Exists(verInfo);
            string before = File.Exists(settings) ? File.ReadAllText(settings) : null, version = vc.ControllerVersion;
            try
            {
                // A version line added to the controller's settings holds from the next connection on.
                File.WriteAllText(settings, "ControllerVersion=V4R24C07\n");
                _controller.Disconnect(false);
                TestUi.Wait(_controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false));
                Assert.True(Until(() => _controller.IsConnected()));
                _window.Click("barButtonVersion");
                VersionInfoView view = Application.OpenForms.Cast<Form>().SelectMany(All).OfType<VersionInfoView>().Distinct().Single(v => v.FindForm() != _main);
                Assert.True(Until(() => view.ControllerVer == "V4R24C07"));
            }
            finally
            {
                if (before == null) File.Delete(settings); else File.WriteAllText(settings, before);
                vc.ControllerVersion = version;
                if (ownVerInfo) File.Delete(verInfo);
            }
        }

        [Fact]
        public void EnglishAppliedInTheLanguageViewIsTheControllersLanguageAfterARestart()
        {
            _window.Click("barButtonLanguage");
            LanguageView view = Application.OpenForms.Cast<Form>().SelectMany(All).OfType<LanguageView>().Distinct().Single();
            var combo = All(view).OfType<ComboBoxEdit>().Single();
            combo.SelectedItem = combo.Properties.Items.Cast<MLanguageItem>().Single(i => i.Code == "EN");
            // The restart helper beside the program is held aside: this process is not restarted (RestartJobsTests
            // restarts a copy of the program).
            string helper = Path.Combine(Application.StartupPath, "Braneza.DralaRaLab.UI.Restart.exe");
            File.Move(helper, helper + ".aside");
            try
            {
                // The language changes, then the IDE starts its restart helper, which is not there.
                var apply = All(view).OfType<SimpleButton>().Single(b => b.Name == "btnApply");
                Assert.ThrowsAny<Exception>(() => apply.PerformClick());
                // The controller after the restart: a new one, reading what this one kept.
                var restarted = (FennoRex.VirtualController)Activator.CreateInstance(typeof(FennoRex.VirtualController), true);
                Assert.Equal("EN", restarted.CurrentLanguage);
            }
            finally
            {
                File.Move(helper + ".aside", helper);
                Assert.True(MController.GetInstance().GetLanguage().ChangeCurrentLanguage("ZH-CN"));
            }
        }

        [Fact]
        public void TheMessageServerAnswersTwoCommandsOnItsConnectionSetsTheSpeedShownAndRefusesAMalformedOne()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string previousPort = Environment.GetEnvironmentVariable("MsgServerPort");
            Environment.SetEnvironmentVariable("MsgServerPort", port.ToString());
            // As the start does while the IDE setting MsgServerActive is on.
            DralaRaLabBllCore.MsgServerAcitve = true;
            var vc = FennoRex.VirtualController.Instance;
            int authority = vc.ControlAuthority;
            int speed = vc.Speed;
            vc.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
            try
            {
                using (var client = new TcpClient("127.0.0.1", port))
                {
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 5000;
                    string Ask(string message, string until)
                    {
                        byte[] data = Encoding.UTF8.GetBytes(message);
                        stream.Write(data, 0, data.Length);
                        var answer = new StringBuilder();
                        var buffer = new byte[1024];
                        while (!answer.ToString().Contains(until))
                            answer.Append(Encoding.UTF8.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));
                        return answer.ToString();
                    }
                    Assert.Equal("=>Controller.SetSpeed\r\n", Ask("Start\nController.SetSpeed\n50\nEnd\n", "\r\n"));
                    // The speed box of the quick bar shows the speed set.
                    Assert.True(Until(() => Equals(50, Field<DevExpress.XtraBars.BarEditItem>("barMainSpeed").EditValue)));
                    // A line outside a Start/End frame is no command: it gets no answer; the next command is answered.
                    string answer2 = Ask("Controller.SetSpeed 30\nStart\nController.ConnectState\nEnd\n", "SEnd");
                    Assert.Equal("SStart\nController.ConnectState\ntrue\nSEnd", answer2.Replace("\r", "").Trim());
                    Assert.Equal(50, vc.Speed);
                }
            }
            finally
            {
                DralaRaLabBllCore.MsgServerAcitve = false;
                Environment.SetEnvironmentVariable("MsgServerPort", previousPort);
                vc.Speed = speed;
                vc.ControlAuthority = authority;
            }
        }
    }
}
