using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraEditors;
using MelraLia;
using Xunit;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>
    /// The service and maintenance features: module activation, system diagnosis
    /// and the update wizard's package for one robot type, each view opened as the IDE opens it.
    /// </summary>
    public class TrackTests
    {
        /// <summary>Records what the logger sends to the output window.</summary>
        private class OutputRecorder : IOutputViewPresenterService
        {
            public readonly List<string> Lines = new List<string>();
            public void StartUp() { }
            public void TearDown() { }
            public void PrintText(InoLogLevel level, string msg) { lock (Lines) Lines.Add(msg); }
            public void PrintTexts(InoLogLevel level, IList<string> msgs) { foreach (var m in msgs) PrintText(level, m); }
        }

        /// <summary>A service of the main window that the views register with or log to: it keeps nothing and
        /// answers only what answer gives for a member's name (the workstation its active controller's path code).</summary>
        private class Keeps : RealProxy
        {
            private readonly Func<string, object> _answer;

            public Keeps(Type service, Func<string, object> answer = null) : base(service) { _answer = answer; }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type type = ((MethodInfo)call.MethodBase).ReturnType;
                object value = _answer?.Invoke(call.MethodName)
                    ?? (type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null);
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        private readonly List<Action> _restore = new List<Action>();

        /// <summary>Registers service in place of the one of its type that another test may have left; RestoreServices puts that back.</summary>
        private void Use<T>(T service) where T : IService
        {
            var locator = ServiceLocator.Instance();
            T previous = locator.ContainsService<T>() ? locator.GetService<T>() : default(T);
            locator.RemoveService<T>();
            locator.AddService(service);
            _restore.Add(() => { locator.RemoveService<T>(); if (previous != null) locator.AddService(previous); });
        }

        private void RestoreServices()
        {
            for (int i = _restore.Count - 1; i >= 0; i--) _restore[i]();
            _restore.Clear();
        }

        /// <summary>A controller of the workstation, connected to the stand-in and made the active one.</summary>
        private Controller ActiveConnectedController(Func<string, object> mainWindow = null)
        {
            MController.GetInstance().GetConnection().Disconnect();
            MController.GetInstance().MSetControllerType(0);
            MController.GetInstance().MSetVCRootLocation("");
            var builder = new RobotControllerBuilder();
            Assert.True(builder.BuildRobotControllerNode(new WorkstationNodeData { PathCode = Command.CreateSubItem(null, null), SelfId = Guid.NewGuid() }));
            Controller controller = builder.Controller;
            Command.SendCommand(controller.PathCode, (uint)CommandType.ACTIVE_CONTROLLER, true);
            ControllerManager.RobotControllers[controller.PathCode] = controller;
            Use((IWorkstationViewPresenterService)new Keeps(typeof(IWorkstationViewPresenterService), m => m == "get_CurActivatedRcPathCode" ? controller.PathCode : null).GetTransparentProxy());
            Use((IMainViewPresenterService)new Keeps(typeof(IMainViewPresenterService), mainWindow).GetTransparentProxy());
            Use((IOperationLogService)new Keeps(typeof(IOperationLogService)).GetTransparentProxy());
            Assert.True(Wait(controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 3333 }, false, true)));
            return controller;
        }

        private static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        private static T Find<T>(Control root, string text) where T : Control
        {
            return All(root).OfType<T>().First(c => c.Text == text);
        }

        /// <summary>Runs act while answering every modal window it opens (message boxes, progress frames) with
        /// answer, as a user would; then goes on answering for a second, while the windows it started open.</summary>
        private static void ClosingModals(Action act, DialogResult answer = DialogResult.Cancel)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    f.DialogResult = answer;
            };
            timer.Start();
            try
            {
                act();
                for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end; System.Threading.Thread.Sleep(20))
                    Application.DoEvents();
            }
            finally { timer.Dispose(); }
        }

        /// <summary>
        /// The module-activation window opened from the ribbon (About → 模块激活) for the connected
        /// controller. Importing a licence is refused before any file is asked for: the controller has no
        /// encryption chip to activate (the stand-in holds no activation and accepts none).
        /// </summary>
        [Fact]
        public void ModuleActivationImportIsRefusedWithoutTheEncryptionChip()
        {
            var output = new OutputRecorder();
            Use<IOutputViewPresenterService>(output);
            var form = new Form();
            try
            {
                ActiveConnectedController();
                var view = new ModuleActivateView(new DocumentInfo { Name = "ModuleActivateView", Text = "模块激活" });
                view.Dock = DockStyle.Fill;
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();

                ClosingModals(() => Find<SimpleButton>(view, "导入激活文件").PerformClick());

                Assert.Contains("无需进行模块激活操作.", output.Lines);
                Assert.DoesNotContain(output.Lines, l => l.Contains("控制柜获取模块激活信息成功"));
            }
            finally
            {
                form.Dispose();
                RestoreServices();
                MController.GetInstance().GetConnection().Disconnect();
            }
        }

        /// <summary>
        /// The update wizard's page that builds the package of one robot type. Activated for an
        /// old-style package, it lists the package's robot types (dsp_fw.list) and, for the chosen type,
        /// its cabinets (dsp_pf.list). An export before a robot type is chosen is refused on the page;
        /// the export writes a zip of the version files (a nested folder too) marked for that robot type,
        /// and leaves the version folder whole.
        /// </summary>
        [Fact]
        public void SpecifiedRobotTypePackListsThePackageTypesAndExportsOne()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pack-" + Path.GetRandomFileName());
            string ver = Path.Combine(dir, "V1");
            Directory.CreateDirectory(ver);
            File.WriteAllText(Path.Combine(ver, "dsp_fw.list"), "R6:Robot six\nR4:Robot four\n");
            File.WriteAllText(Path.Combine(ver, "dsp_pf.list"), "C1:Cabinet one\n");
            File.WriteAllText(Path.Combine(ver, "version"), "1.0");
            string chip = Directory.CreateDirectory(Path.Combine(ver, "ServoDriver", "chip")).FullName;
            File.WriteAllText(Path.Combine(chip, "a.bin"), "fw");
            WizardManager.Instance.ClearData();
            var manager = WizardManager.Instance;
            var page = new MakeSpecifiedRobotTypePackView(WizardNode.MakeSpecifiedRobotTypePack);
            try
            {
                manager.PackageFileType = PackageFileType.OnlyOldPackage;
                manager.VerFilesFolder = ver;
                page.OnActivated();

                var robotCombo = All(page).OfType<ComboBoxEdit>().First(c => c.Properties.Items.Contains("R6"));
                Assert.Equal(new object[] { "R6", "R4" }, robotCombo.Properties.Items.Cast<object>().ToArray());

                page.ExportClick();
                Assert.Contains(All(page), c => c.Text == "请先选择机型");

                page.RobotType = "R4";
                Assert.Equal("C1", page.CabType);
                string zip = Path.Combine(dir, "R4_C1.zip");
                var presenter = (MakeSpecifiedRobotTypePackPresenter)typeof(MakeSpecifiedRobotTypePackView)
                    .GetField("_presenter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                Assert.True(presenter.Export(zip).Item1);
                string unpacked = Path.Combine(dir, "unpacked");
                Assert.True(ZipHelper.Decompress(zip, unpacked));
                Assert.True(File.Exists(Path.Combine(unpacked, "R4_C1", "R4.small")));
                Assert.True(File.Exists(Path.Combine(unpacked, "R4_C1", "version")));
                // The version folder keeps its nested folder, and the package holds it too.
                Assert.True(File.Exists(Path.Combine(chip, "a.bin")));
                Assert.True(File.Exists(Path.Combine(unpacked, "R4_C1", "ServoDriver", "chip", "a.bin")));
            }
            finally
            {
                page.Dispose();
                manager.ClearData();
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The update wizard (Tool → 机器人软件更新) with a package whose servo software holds three chips, on to
        /// 伺服模块; the controller's cabinet is read from its config file over FTP, then the page probes its default
        /// drive addresses (none answers). The drives typed are this machine's addresses: with 127.0.0.2, 127.0.0.3 and
        /// 127.255.255.255 (nothing answers it) ticked, 启动 burns nothing; without the last one the three chips are
        /// burned into the two drives.
        /// </summary>
        [Fact]
        public void ServoModuleBurnsTheChipsIntoTheTwoDrivesTypedThatAnswer()
        {
            string dir = Path.Combine(Path.GetTempPath(), "servo-" + Path.GetRandomFileName());
            string ver = Path.Combine(dir, "pkg", "V4R24.001"), rc = Path.Combine(dir, "rc"), zip = Path.Combine(dir, "V4R24.001.zip");
            Directory.CreateDirectory(Path.Combine(ver, "ServoDriver"));
            Directory.CreateDirectory(rc);
            foreach (string file in RcVerFileIntegrity.Instance.CheckList) File.WriteAllText(Path.Combine(ver, file), file);
            File.WriteAllText(Path.Combine(ver, "version"), "sys_ver:V4R24.001;");
            File.WriteAllText(Path.Combine(ver, "ServoDriver", "ServoSoft.bin"), "IRCB500-6LDM1,DSP,1\nIRCB500-6LDM1,FPGA,2\nIRCB500-6LDM1,ARM,3\n");
            Assert.True(ZipHelper.Compress(Path.Combine(dir, "pkg"), zip));
            File.WriteAllText(Path.Combine(rc, ".ftpusers"), "robot:<ftp-password>\n");
            File.WriteAllText(Path.Combine(rc, "config"), "CH1FW:IR-R7-70.FW;\nIRCB:IRCB500-6LDM1;\n");
            string root = Environment.GetEnvironmentVariable("RobotControllerRoot"), cwd = Environment.CurrentDirectory;
            Environment.SetEnvironmentVariable("RobotControllerRoot", rc);
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory; // the program's folder: cmd.exe, Config/
            WizardManager.Instance.ClearData();
            var wizard = new MainForm(null);
            Func<string, string[]> drive = ip => File.Exists(Path.Combine(rc, "ServoDrives", ip + ".txt")) ? File.ReadAllLines(Path.Combine(rc, "ServoDrives", ip + ".txt")) : null;
            bool Until(Func<bool> done) { for (int i = 0; i < 600 && !done(); i++) StartWindowTests.Pump(100); return done(); }
            try
            {
                wizard.Show();
                Application.DoEvents();
                Control pagePanel = All(wizard).First(c => c.Name == "pagePanel");
                Find<SimpleButton>(wizard, "下一步").PerformClick();
                Application.DoEvents();
                ServoPageView page = null;
                CalibTests.WhileModal(() =>
                {
                    // The package chosen (the package holds no robot parameters: go on), then 伺服模块.
                    TestUi.Find<TextEdit>(pagePanel.Controls.OfType<VersionSelectPageView>().Single(), "textEditSoft").EditValue = zip;
                    Assert.True(Until(() => pagePanel.Controls.OfType<RangeSelectPageView>().Any()));
                    Control servo = All(pagePanel).First(c => c.Text == "伺服模块");
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(servo, new object[] { EventArgs.Empty });
                    Assert.True(Until(() => (page = pagePanel.Controls.OfType<ServoPageView>().SingleOrDefault()) != null));
                    // The default drives probed: none answers.
                    Assert.True(Until(() => All(page).OfType<ListBox>().Single().Items.Contains("烧录文件解析完成") && !page.Sv0Enable && !page.Sv1Enable));
                    StartWindowTests.Pump(1000);
                }, dialog =>
                {
                    // The controller whose cabinet is read: the stand-in's address.
                    if (!(dialog is GetRobotTypeFromRcForm)) return;
                    TestUi.Find<TextEdit>(dialog).Text = "192.0.2.10";
                    All(dialog).OfType<SimpleButton>().Single(b => b.Text == "读取").PerformClick();
                });

                foreach (var (i, ip) in new[] { (0, "127.0.0.2"), (1, "127.0.0.3"), (2, "127.255.255.255") })
                {
                    TestUi.Find<TextEdit>(page, "_targetIp" + i + "_textEdit").Text = ip;
                    TestUi.Find<CheckEdit>(page, "_targetIp" + i + "_checkBox").Checked = true;
                }
                SimpleButton start = TestUi.Find<SimpleButton>(page, "BurnStart_button");
                CalibTests.WhileModal(() => start.PerformClick(), dialog => { });
                Assert.Null(drive("127.0.0.2"));

                page.Sv2Enable = false;
                CalibTests.WhileModal(() =>
                {
                    start.PerformClick();
                    Assert.True(Until(() => drive("127.0.0.3")?.Length == 3));
                }, dialog =>
                {
                    // The local address the burn goes out from.
                    if (TestUi.Find<ListBox>(dialog) == null) return;
                    TestUi.Find<ListBox>(dialog).SelectedIndex = 0;
                    dialog.DialogResult = DialogResult.OK;
                });
                var chips = new[] { "1,DSP,IRCB500-6LDM1", "2,FPGA,IRCB500-6LDM1", "3,ARM,IRCB500-6LDM1" };
                Assert.Equal(chips, drive("127.0.0.2"));
                Assert.Equal(chips, drive("127.0.0.3"));
            }
            finally
            {
                wizard.Close();
                wizard.Dispose();
                WizardManager.Instance.ClearData();
                Environment.SetEnvironmentVariable("RobotControllerRoot", root);
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The update wizard (Tool → 机器人软件更新) opens on its start page with no way back; 下一步 goes on
        /// to the version selection, and 上一步 from there back to the start.
        /// </summary>
        [Fact]
        public void UpdateWizardOpensOnItsStartPageAndStepsThroughItsPages()
        {
            WizardManager.Instance.ClearData();
            var wizard = new MainForm(null);
            try
            {
                wizard.Show();
                Application.DoEvents();
                Control pagePanel = All(wizard).First(c => c.Name == "pagePanel");
                Assert.IsType<UpdateHomePageView>(pagePanel.Controls.Cast<Control>().Single());
                Assert.False(Find<SimpleButton>(wizard, "上一步").Enabled);

                Find<SimpleButton>(wizard, "下一步").PerformClick();
                Application.DoEvents();
                Assert.IsType<VersionSelectPageView>(pagePanel.Controls.Cast<Control>().Single());

                Find<SimpleButton>(wizard, "上一步").PerformClick();
                Application.DoEvents();
                Assert.IsType<UpdateHomePageView>(pagePanel.Controls.Cast<Control>().Single());
            }
            finally
            {
                wizard.Close();
                wizard.Dispose();
            }
        }
    }
}
