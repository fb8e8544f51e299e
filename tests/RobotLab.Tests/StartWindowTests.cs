using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using MelraLia;
using Xunit;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>
    /// The IDE's start as Program.Main runs it up to the main window shown, and what opens from its ribbon:
    /// the language view, the local settings and the layout reset, the version information and the
    /// manuals.
    /// </summary>
    public class StartWindowTests : IDisposable
    {
        private readonly string _cwd = Environment.CurrentDirectory;
        private readonly Dictionary<Type, IService> _services;
        private readonly List<Action> _restoreEvents = new List<Action>();
        private FrameMain _main;

        public StartWindowTests()
        {
            _services = new Dictionary<Type, IService>(Services());
            // The window's parts subscribe to process-wide events (static, or of singletons); they are taken
            // back with the window, as the process would end with it.
            var owners = new List<(Type, object)>
            {
                (typeof(Braneza.DralaRaLab.BLL.Core.RobotController), null), (typeof(ControllerManager), null), (typeof(IdeConfig), null),
                (typeof(Braneza.DralaRaLab.BLL.Core.DralaRaLabBllCore), null),
                (typeof(RcInterpreter), RcInterpreter.Inst()),
                (MController.GetInstance().GetConnection().GetType(), MController.GetInstance().GetConnection()),
            };
            foreach (var (type, owner) in owners)
                foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | (owner == null ? BindingFlags.Static : BindingFlags.Instance)))
                    if (typeof(Delegate).IsAssignableFrom(field.FieldType))
                    {
                        object value = field.GetValue(owner);
                        _restoreEvents.Add(() => field.SetValue(owner, value));
                    }
        }

        /// <summary>The service locator's table, to leave it as the test found it.</summary>
        private static IDictionary<Type, IService> Services()
        {
            var field = typeof(ServiceLocator).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance);
            return (IDictionary<Type, IService>)field.GetValue(ServiceLocator.Instance());
        }

        public void Dispose()
        {
            if (_main != null && !_main.IsDisposed) _main.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            // The window's services go with it (its views and presenters, and the view factory that builds into
            // it); the process-wide ones (log, message boxes) stay as they would in the program.
            var services = Services();
            foreach (var entry in services.ToList())
                if (!_services.ContainsKey(entry.Key) && (entry.Value is Control || entry.Value is DocumentControlFactory
                    || entry.Value.GetType().Namespace == "Braneza.DralaRaLab.UI.Presenter"))
                    services.Remove(entry.Key);
            foreach (var entry in _services) services[entry.Key] = entry.Value;
            DocumentControlFactory.Parent = null;
            // A window closed by its test marked the process as closing, which ends the controller's receivers.
            EnvironmentInitializer.Closing = false;
            _restoreEvents.ForEach(restore => restore());
            Environment.CurrentDirectory = _cwd;
        }

        internal static void Pump(int ms = 300)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>Program.Main's steps after its checks, then the main window shown as Application.Run shows it.</summary>
        internal FrameMain Start()
        {
            // Mono's WindowsFormsSynchronizationContext sends to one control made on the first thread that used it;
            // xunit may run this test on another thread, and a Send to a thread that pumps no more never returns.
            var sendTo = new Control();
            sendTo.CreateControl();
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, sendTo);
            IdeConfig.Refresh();
            // The program starts with no connection (an earlier test may have left the controller's link up).
            MController.GetInstance().GetConnection().Disconnect();
            var lang = MController.GetInstance().GetLanguage().GetLanguage();
            Assert.True(lang.IsInit);
            MController.GetInstance().MSetAutoTestFlag(IdeConfig.Data.MsgServerActive);
            // The program's folder is the test's working folder (the IDE's logs and layouts go below it).
            EnvironmentInitializer.InitEnvironmentVariable(new string[0], _cwd);
            ServiceRegister.RegisterServices();
            UIServiceRegister.RegisterUIServices();
            // The factory registers itself once per process (as it is built); an earlier test removed it again.
            ServiceLocator.Instance().AddService(DocumentControlFactory.Instance());
            RcInterpreter.Inst();
            // The window's workstation tree registers itself; a stand-in another test left would be found instead.
            ServiceLocator.Instance().RemoveService<IWorkstationViewPresenterService>();
            // So does its main presenter, whose context the pages send to (one another test left would send to a
            // thread that no longer runs).
            ServiceLocator.Instance().RemoveService<IMainViewPresenterService>();
            _main = new FrameMain(new string[0]);
            _main.Show();
            Pump(1000);
            // The window's presenters cancel their controller callbacks when finalized, through the services
            // this test removes again: they go with the window.
            foreach (Control c in All(_main))
                foreach (var field in c.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    object p = field.GetValue(c);
                    if (p is DevExpress.Utils.MVVM.MVVMContext context && context.ViewModelType != null)
                        p = context.GetViewModel<object>();
                    if (p != null && p.GetType().Namespace == "Braneza.DralaRaLab.UI.Presenter") GC.SuppressFinalize(p);
                }
            return _main;
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Hands the next message box shown to its answer, once; the caller disposes the timer returned.</summary>
        internal static Timer OnMessageBox(Action<Form> answer)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                timer.Stop();
                answer(box);
            };
            timer.Start();
            return timer;
        }

        internal static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in All(c)) yield return inner;
            }
        }

        internal void Click(string item)
        {
            Field<BarItem>(_main, item).PerformClick();
            Pump();
        }

        [Fact]
        public void TheStartShowsTheMainWindowWithTheWorkstationAndItsController()
        {
            FrameMain main = Start();
            Assert.True(main.Visible);
            TreeList tree = All(main).OfType<WorkstationView>().Single().treeList;
            var controller = tree.GetNodeList().Single(n => (uint)n.GetValue("NodeType") == (uint)NodeItemType.ROBOT_CONTROLLER);
            Assert.Equal((uint)NodeItemType.SOLUTION, (uint)controller.ParentNode.GetValue("NodeType"));
            Assert.Contains(All(main), c => c is StartPageView);
            object panel = Field<DevExpress.Utils.MVVM.MVVMContext>(All(main).OfType<RobotControllerStateView>().Single(), "_mvvmContext").GetViewModel<object>();
            main.Close();
            Pump();
            Assert.True(main.IsDisposed);
            // The control panel's presenter finalized while no controller is active (as before the tree's first load) throws nothing.
            var workstation = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            workstation.GetType().GetProperty("CurActivatedRcPathCode").SetValue(workstation, null);
            panel.GetType().GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(panel, null);
        }

        /// <summary>A start in the folder that a live IDE holds (its process id names its flag in StartFlag/; under
        /// Mono that process is the runtime with RobotLab.exe on its command line) is refused with a message, and that
        /// flag stays; a flag named after a live process of another program (as after a reboot) is stale: it is deleted
        /// and the start goes on.</summary>
        [Fact]
        public void AStartInTheFolderOfALiveIdeIsRefusedAndItsFlagKept()
        {
            object Check()
            {
                // The refusal's message box is answered.
                Timer timer = OnMessageBox(box => All(box).OfType<Button>().First().PerformClick());
                object refused = typeof(FrameMain).Assembly.GetType("Braneza.DralaRaLab.UI.View.Program").GetMethod("GetRunningProcess").Invoke(null, null);
                timer.Dispose();
                return refused;
            }
            string flags = Path.Combine(Application.StartupPath, "StartFlag");
            Directory.CreateDirectory(flags);
            using (var other = System.Diagnostics.Process.Start("sleep", "60"))
                try
                {
                    File.WriteAllText(Path.Combine(flags, other.Id.ToString()), "");
                    Assert.Null(Check());
                    Assert.Equal(new[] { System.Diagnostics.Process.GetCurrentProcess().Id.ToString() }, Directory.GetFiles(flags).Select(Path.GetFileName));
                }
                finally
                {
                    other.Kill();
                    foreach (string file in Directory.GetFiles(flags)) File.Delete(file);
                }
            // Another IDE: a program named RobotLab.exe run by Mono (it waits a minute).
            string ide = Path.Combine(Path.GetTempPath(), "ide" + Guid.NewGuid().ToString("N").Substring(0, 6), "RobotLab.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(ide));
            Assert.Empty(new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new System.CodeDom.Compiler.CompilerParameters { OutputAssembly = ide, GenerateExecutable = true },
                "class P { static void Main() { System.Threading.Thread.Sleep(60000); } }").Errors);
            string flag = null;
            using (var other = System.Diagnostics.Process.Start("mono", ide))
                try
                {
                    flag = Path.Combine(flags, other.Id.ToString());
                    File.WriteAllText(flag, "");
                    Assert.NotNull(Check());
                    Assert.True(File.Exists(flag));
                }
                finally
                {
                    other.Kill();
                    File.Delete(flag);
                    Directory.Delete(Path.GetDirectoryName(ide), true);
                }
        }

        [Fact]
        public void TheLanguageViewListsTheControllersLanguagesAndRefusesAChangeWhileDisconnected()
        {
            MController.GetInstance().GetConnection().Disconnect();
            Start();
            Click("barButtonLanguage");
            LanguageView view = Application.OpenForms.Cast<Form>().SelectMany(All).OfType<LanguageView>().Distinct().Single();
            var combo = All(view).OfType<ComboBoxEdit>().Single();
            var codes = combo.Properties.Items.Cast<MLanguageItem>().Select(i => i.Code).ToList();
            Assert.Equal(new[] { "ZH-CN", "EN" }, codes.OrderByDescending(c => c).ToArray());
            Assert.Equal("ZH-CN", ((MLanguageItem)combo.SelectedItem).Code);

            combo.SelectedIndex = codes.IndexOf("EN");
            All(view).OfType<SimpleButton>().Single(b => b.Name == "btnApply").PerformClick();
            Assert.Equal("ZH-CN", MController.GetInstance().GetLanguage().GetLanguage().Current.Code);
        }

        [Fact]
        public void TheLayoutResetWritesTheDefaultLayoutAndTheLocalSettingsAskTheManagerPassword()
        {
            Start();
            string layout = Path.Combine(_cwd, "Layout", "ZH-CN_LayoutDefault.xml");
            File.Delete(layout);
            Click("barButtonLayoutReset");
            Assert.True(File.Exists(layout));

            Click("barButtonLocalSetting");
            LocalSettingView view = All(_main).OfType<LocalSettingView>().Single();
            // A manager or the factory saves without the password; an operator is asked for it.
            ControllerManager.GetActiveController().UserAuthority.Authority = M_EUSER_MODE.USER_CUSTOMER;
            string config = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            string saved = File.ReadAllText(config);
            bool refused = false;
            // The save asks for a manager password in a modal dialog: a wrong one is refused, then it is cancelled.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                InputCheck dlg = Application.OpenForms.OfType<InputCheck>().FirstOrDefault(f => f.Visible);
                if (dlg == null) return;
                timer.Stop();
                All(dlg).OfType<TextEdit>().First().Text = "123456";
                ((Button)dlg.AcceptButton).PerformClick();
                refused = dlg.Visible && dlg.DialogResult == DialogResult.None;
                ((Button)dlg.CancelButton).PerformClick();
            };
            timer.Start();
            All(view).OfType<CheckEdit>().Single(c => c.Name == "checkEdit_Pallet").Checked = true;
            All(view).OfType<SimpleButton>().Single(b => b.Name == "simpleButton_ExitConfig_Save").PerformClick();
            timer.Dispose();
            Assert.True(refused);
            Assert.Equal(saved, File.ReadAllText(config));
        }

        [Fact]
        public void VersionInformationOpensInItsOwnWindowAndAMissingManualStartsNothing()
        {
            Start();
            Click("barButtonVersion");
            VersionInfoView view = Application.OpenForms.Cast<Form>().SelectMany(All).OfType<VersionInfoView>().Distinct().Single(v => v.FindForm() != _main);
            Assert.Equal("版本信息", view.FindForm().Text);
            // The IDE's version, from Config/TeachPadVersion.ini beside the program (its CRLF lines split at LF here).
            Assert.Equal("V4R24", Field<Control>(view, "label_DralaRaLabVer").Text.TrimEnd());

            Click("barBtnOpenUserManual");
            // No manual is installed (Manuals/ZH-CN/用户手册.chm): the viewer process is never started.
            var viewer = Field<System.Diagnostics.Process>(_main, "_manualDocProcess");
            Assert.EndsWith(Path.Combine("Manuals", "ZH-CN", "用户手册.chm"), viewer.StartInfo.FileName);
            Assert.Throws<InvalidOperationException>(() => viewer.Id);
        }
        /// <summary>From the controller node's 虚拟控制器 entry: the wizard refuses a name with other than letters and
        /// digits and creates VC1 from the installed version; the page lists it, connecting it starts its runtime and
        /// connects to it as the virtual controller (the tree names it, the real controller's page closes),
        /// disconnecting closes and stops it, and the real controller's node and page show what they did before (no
        /// address stored); the page does not show
        /// the real controller's connection as its own. The tree's 断开 stops it as well, and the real controller's items and
        /// address are back. A runtime left running is asked about above the waiting window, which the main window owns (so
        /// it stays above it).</summary>
        [Fact]
        public void AVirtualControllerIsCreatedWithTheWizardStartedConnectedAndStopped()
        {
            MController.GetInstance().GetConnection().Disconnect();
            string vcRoot = Path.Combine(Application.StartupPath, "VC"), version = Path.Combine(vcRoot, "Versions", "V1");
            if (Directory.Exists(vcRoot)) Directory.Delete(vcRoot, true);
            foreach (var (file, text) in new[] { ("rootfs/bin/controller.exe", ""), ("motion/dsp_Six.exe", ""),
                ("rootfs/mnt/robotcfg/InoControlConf/robotConf/initConf/motioncfg.ini", "Cycle=4"),
                ("params/Standard/Body/ArticulatedArm_A/IR-R7-70.json", "{}"), ("params/Standard/Cabinet/CAB1.json", "{}"),
                ("params/Standard/dspfw_mapping.list", "IR-R7-70:ArticulatedArm_A"), ("params/Standard/dsp_pf.list", "CAB1:IR-R7-70"),
                ("params/Standard/version", "V1"), ("rootfs/robot/SystemInfo/CreateSoftLink.bat", "#!/bin/sh\n") })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(version, file)));
                File.WriteAllText(Path.Combine(version, file), text);
            }
            // The script the wizard runs, as the README lays it out: executable.
            System.Diagnostics.Process.Start("chmod", "755 " + Path.Combine(version, "rootfs/robot/SystemInfo/CreateSoftLink.bat")).WaitForExit();
            try
            {
                // No real controller's address stored yet (a fresh bin/), its 属性 page open.
                FennoRex.VirtualController.Instance.Remove("NetworkConfig");
                Start();
                Controller real = ControllerManager.GetActiveController();
                real.OpenOnlyOneDocumentInTabView("RobotControllerAttrView", "控制器属性页", false);
                Pump();
                string ip = All(_main).OfType<RobotControllerAttrView>().Single().Ip;
                // The controller node's context entry, as the tree runs it on the node.
                var tree = (Braneza.DralaRaLab.UI.Presenter.WorkstationViewPresenter)All(_main).OfType<WorkstationView>().Single().Presenter;
                DataRow node = tree.WorkstationNodes.Select("NodeType=" + (uint)NodeItemType.ROBOT_CONTROLLER)[0];
                object name = node["Name"];
                void Menu(string entry)
                {
                    var context = new ControllerContextManager(ControllerManager.GetActiveController()).GetOperation()[entry];
                    tree.OnExecuteWorkstationContext(null, new Braneza.DralaRaLab.BLL.EventArgs.WorkstationContextEventArgs(context, tree.WorkstationNodes.Rows.IndexOf(node)));
                    Pump();
                }
                Menu("虚拟控制器");
                VirtualControllerAttrView view = All(_main).OfType<VirtualControllerAttrView>().Single();
                Field<SimpleButton>(view, "Btn_Connect").PerformClick();
                Assert.Equal("请选择虚拟控制器", Field<LabelControl>(view, "label_Msg").Text);

                bool refused = false;
                var timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    var wizard = Application.OpenForms.OfType<FrmCreateVirtualControllerWizard>().FirstOrDefault(f => f.Visible);
                    if (wizard == null) return;
                    timer.Stop();
                    Field<TextBox>(wizard, "txtDeviceName").Text = "vc_1";
                    refused = !Field<SimpleButton>(wizard, "btnNext").Enabled;
                    Field<TextBox>(wizard, "txtDeviceName").Text = "VC1";
                    Field<SimpleButton>(wizard, "btnNext").PerformClick();
                    Field<ComboBox>(wizard, "cmbProduct").SelectedIndex = 1;
                    Field<SimpleButton>(wizard, "btnNext").PerformClick();
                    Field<SimpleButton>(wizard, "btnFinish").PerformClick();
                };
                timer.Start();
                Field<SimpleButton>(view, "Btn_New").PerformClick();
                timer.Dispose();
                Assert.True(refused);
                string Output() => string.Join("\n", All(_main).OfType<OutputViewV2>().SelectMany(v => All(v)).OfType<TextBoxBase>().Select(t => t.Text));
                string store = Path.Combine(vcRoot, "Historys", "VirtualControllers.vc");
                for (int i = 0; i < 50 && !Output().Contains("创建虚拟控制器"); i++) Pump(100);
                Assert.Contains("创建虚拟控制器成功", Output());

                var list = Field<ComboBoxEdit>(view, "comboBox_List");
                list.ShowPopup();
                Pump();
                list.ClosePopup();
                Assert.Equal(new object[] { "VC1" }, list.Properties.Items.Cast<object>().ToArray());
                list.SelectedIndex = 0;
                Field<SimpleButton>(view, "Btn_Connect").PerformClick();
                Controller controller = ControllerManager.GetActiveController();
                for (int i = 0; i < 400 && !controller.IsConnected(); i++) Pump(100);
                Assert.True(controller.IsConnected());
                Assert.True(RobotController.IsVritualController);
                Assert.Equal("VC1", ((Braneza.DralaRaLab.BLL.ControllerManager.VirtualController)RobotController.CurrentVirtualController).DeviceName);
                Assert.True(Field<SimpleButton>(view, "Btn_Disconnect").Enabled);
                Pump();
                Assert.Equal("虚拟控制器[VC1;已连接]", node["Name"]);
                // The real controller's page closed itself: no tab holds it.
                Assert.Empty(All(_main).OfType<RobotControllerAttrView>());

                Field<SimpleButton>(view, "Btn_Disconnect").PerformClick();
                Pump();
                Assert.Equal(name, node["Name"]);
                real.OpenOnlyOneDocumentInTabView("RobotControllerAttrView", "控制器属性页", false);
                Pump();
                Assert.Equal(ip, All(_main).OfType<RobotControllerAttrView>().Single().Ip);
                Assert.False(controller.IsConnected());
                Assert.False(FennoRex.VirtualControllerRuntime.ControllerRunning);
                Assert.Null(RobotController.CurrentVirtualController);
                Assert.True(Field<SimpleButton>(view, "Btn_Connect").Enabled);
                // The real controller connected with the page open: the page is not connected (its 断开 is off).
                Assert.True(Wait(real.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false, true)));
                Pump();
                Assert.False(Field<SimpleButton>(view, "Btn_Disconnect").Enabled);
                real.DisConnectByUser();

                // Started again from the page and stopped with the tree's 断开: the runtime stops, the real controller's
                // items show again, and the tree's 连接 reaches the real controller.
                ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>().SetDocumentActivate(view.Name);
                Field<SimpleButton>(view, "Btn_Connect").PerformClick();
                for (int i = 0; i < 400 && !(controller.IsConnected() && RobotController.IsVritualController); i++) Pump(100);
                Assert.True(RobotController.IsVritualController);
                Menu("断开");
                Assert.False(FennoRex.VirtualControllerRuntime.ControllerRunning || RobotController.IsVritualController);
                Assert.True(Field<DevExpress.XtraBars.Ribbon.RibbonPage>(_main, "ribbonPagePHM").Visible);
                Assert.Single(tree.WorkstationNodes.Select("NodeType=" + (uint)NodeItemType.SYS_RESOURCE));
                Assert.Equal("控制器[192.0.2.10;未连接]", node["Name"]);
                Menu("连接");
                for (int i = 0; i < 50 && !controller.IsConnected(); i++) Pump(100);
                Assert.Equal("控制器[192.0.2.10;已连接]", node["Name"]);
                real.DisConnectByUser();

                // A runtime left running: 连接 asks whether to close it while the waiting window shows, and the question
                // is above it (no other window shown stays on top); Cancel leaves it alone.
                var vc1 = ((Braneza.DralaRaLab.UI.Presenter.RobotVirtualControllerAttrPresenter)view.Presenter).CurrentVirtualController;
                Assert.True(FennoRex.VirtualControllerRuntime.Start(vc1.SystemPath + "\\usr\\lib\\" + vc1.ControllerExeName));
                bool above = false;
                Timer question = OnMessageBox(box =>
                {
                    above = Application.OpenForms.OfType<WaittingView>().Any(f => f.Visible && f.Owner == _main)
                        && !Application.OpenForms.Cast<Form>().Any(f => f != box && f.Visible && f.TopMost);
                    All(box).OfType<Button>().First(b => b.DialogResult == DialogResult.Cancel).PerformClick();
                });
                Field<SimpleButton>(view, "Btn_Connect").PerformClick();
                for (int i = 0; i < 100 && !Output().Contains("已停止虚拟控制器连接"); i++) Pump(100);
                question.Dispose();
                Assert.True(above);
                Assert.Contains("已停止虚拟控制器连接", Output());
                Assert.True(FennoRex.VirtualControllerRuntime.ControllerRunning);
            }
            finally
            {
                FennoRex.VirtualControllerRuntime.Stop("controller");
                FennoRex.VirtualControllerRuntime.Stop("dsp_Six");
                MController.GetInstance().MSetControllerType(0);
                if (Directory.Exists(vcRoot)) Directory.Delete(vcRoot, true);
            }
        }
        /// <summary>Data sampling and listening from PHM -> 数据采集: the controller records its joint state while
        /// sampling runs and reports each recording; listening fetches it over FTP into the local folder, where the
        /// file monitor reads its header (machine name, six axes).</summary>
        [Fact]
        public void SamplingProducesDataThatListeningDownloads()
        {
            var vc = FennoRex.VirtualController.Instance;
            string users = Path.Combine(vc.Root, ".ftpusers"), saved = File.Exists(users) ? File.ReadAllText(users) : null;
            File.WriteAllText(users, "robot:<ftp-password>\n");
            // Listening keeps its folder in the program's settings (DataCollectionPath, AttachFile): put back after.
            string config = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, settings = File.ReadAllText(config);
            Start();
            Controller controller = ControllerManager.GetActiveController();
            Assert.True(Wait(controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false, true)));
            FileMonitorView view = null;
            try
            {
                Click("barBtnItemDataSample");
                view = All(_main).OfType<FileMonitorView>().Single();
                Field<TextEdit>(view, "textEdit_Info").Text = "M1";
                Field<TextEdit>(view, "textEdit_Dormacy").Text = "0";
                Field<SimpleButton>(view, "simpleButton_SetDataSampleConfig").PerformClick();
                Field<SimpleButton>(view, "simpleButton_SampleDutyOn").PerformClick();
                Field<SimpleButton>(view, "listenButton").PerformClick();
                for (int i = 0; i < 100 && FileMonitor.Inst().FileList.Count == 0; i++) Pump(100);
                string file = FileMonitor.Inst().FileList.First();
                Assert.StartsWith(Path.GetFullPath(Field<TextEdit>(view, "textEdit_FileRoute").Text), Path.GetFullPath(file));
                string header = null, tail = null;
                Assert.Equal(0, FileMonitor.Inst().DecryptDataFile(file, ref header, ref tail));
                var json = Newtonsoft.Json.Linq.JObject.Parse(header);
                Assert.Equal("M1", (string)json["Info"]);
                Assert.Equal(6, (int)json["AxisNum"]);
            }
            finally
            {
                if (view != null)
                {
                    Field<SimpleButton>(view, "simpleButton_SampleDutyOff").PerformClick();
                    if (FileMonitor.Inst().FileMonitorFlag) Field<SimpleButton>(view, "listenButton").PerformClick();
                    Pump(1500);
                    Directory.Delete(FileMonitor.Inst().LocalDest, true);
                }
                if (saved == null) File.Delete(users); else File.WriteAllText(users, saved);
                File.WriteAllText(config, settings);
                System.Configuration.ConfigurationManager.RefreshSection("appSettings");
                controller.Disconnect();
            }
        }
    }
}
