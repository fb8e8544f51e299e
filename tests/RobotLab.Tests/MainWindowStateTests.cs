using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using MelraLia;
using Newtonsoft.Json;
using Xunit;
using static RobotLab.Tests.StartWindowTests;

namespace RobotLab.Tests
{
    /// <summary>
    /// What the main window shows of the controller and the project: the connection from the property page and the
    /// tree, the control panel and the quick bar's speed, the title and recent list, the ribbon.
    /// </summary>
    public class MainWindowStateTests : IDisposable
    {
        private readonly StartWindowTests _window = new StartWindowTests();
        private readonly FennoRex.VirtualController _vc = FennoRex.VirtualController.Instance;
        private readonly string _ip;
        private readonly ushort _port;
        private readonly System.Threading.SynchronizationContext _context = System.Threading.SynchronizationContext.Current;

        public MainWindowStateTests()
        {
            MController.GetInstance().GetConnection().Disconnect();
            _ip = _vc.Read<string>("NetworkConfig", 0);
            _port = _vc.Read<ushort>("NetworkConfig", 1);
        }

        public void Dispose()
        {
            MController.GetInstance().GetConnection().Disconnect();
            _vc.Write("NetworkConfig", _ip, _port);
            _window.Dispose();
            System.Threading.SynchronizationContext.SetSynchronizationContext(_context);
        }

        /// <summary>The main window started; its own presenters register themselves in place of the stand-ins other
        /// tests leave for a window they have not (the window's services go back with it).</summary>
        private FrameMain Start()
        {
            ServiceLocator.Instance().RemoveService<IMainViewPresenterService>();
            ServiceLocator.Instance().RemoveService<IRCStateViewPresenterService>();
            ServiceLocator.Instance().RemoveService<IOutputViewPresenterService>();
            ServiceLocator.Instance().RemoveService<IOperationLogService>();
            ServiceLocator.Instance().RemoveService<ITabbedControlViewPresenterService>();
            // The window posts its refreshes to the context of the thread it is made on, as on the program's UI
            // thread (the test runner's own context would run them on other threads).
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            return _window.Start();
        }

        private static void Until(Func<bool> done, Func<string> seen = null, int ms = 20000)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < until) Pump(100);
            Assert.True(done(), seen?.Invoke());
        }

        private static string Output(FrameMain main) => All(main).OfType<OutputViewV2>().Single().Content;

        [Fact]
        public void ConnectingFromThePageAndTheTreeRelabelsTheControllerAndTheControlPanelFollows()
        {
            FrameMain main = Start();
            Controller controller = ControllerManager.GetActiveController();
            var workstation = (WorkstationViewPresenter)All(main).OfType<WorkstationView>().Single().Presenter;
            System.Data.DataRow node = workstation.WorkstationNodes.Select("NodeType=" + (uint)NodeItemType.ROBOT_CONTROLLER)[0];
            Func<string> label = () => (string)node["Name"];
            var panel = All(main).OfType<RobotControllerStateView>().Single();
            Func<string> panelShows = () => Field<AccordionControlElement>(panel, "conectState").Text;
            var status = Field<BarButtonItem>(main, "barBtnStatusCtrlAuthority");
            // An entry of the controller node's context menu, as the tree runs it on the node.
            Func<string> state = () => label() + " | " + panelShows() + " | " + status.Caption + " | " + Output(main);
            Action<string> tree = item => workstation.OnExecuteWorkstationContext(null, new Braneza.DralaRaLab.BLL.EventArgs.WorkstationContextEventArgs(
                controller.ContextManager.GetOperation()[item], workstation.WorkstationNodes.Rows.IndexOf(node)));

            int authority = _vc.ControlAuthority;
            M_CTL_AUTHORITY kept = controller.CtrlAuthority.Authority;
            try
            {
                // This software holds control (as at the controller's start); the IDE still keeps the remote client's
                // from an earlier connection.
                _vc.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
                controller.CtrlAuthority.Authority = M_CTL_AUTHORITY.AUTHORITY_RMT_ETHERNET;
                tree("属性");
                var page = All(main).OfType<RobotControllerAttrView>().Single();
                page.Ip = "192.0.2.10";
                Field<SimpleButton>(page, "Btn_Connect").PerformClick();
                Until(() => label() == "控制器[192.0.2.10;已连接]" && panelShows() == "已连接" && status.Caption == "[控制权: DralaRaLab]", state);

                tree("断开");
                Until(() => label() == "控制器[192.0.2.10;未连接]" && panelShows() == "断开", state);
                Until(() => page.Ip == "192.0.2.10" && page.Port == 3333, state);

                page.Ip = "127.0.0.1";
                Field<SimpleButton>(page, "Btn_Connect").PerformClick();
                Until(() => Output(main).Contains("IP地址非法"), state);
                page.Ip = "192.0.2.20";
                Field<SimpleButton>(page, "Btn_Connect").PerformClick();
                Until(() => label() == "控制器[192.0.2.20;已连接]" && panelShows() == "已连接", state);
                Field<SimpleButton>(page, "Btn_Disconnect").PerformClick();
                Until(() => label() == "控制器[192.0.2.20;未连接]", state);

                tree("连接");
                Until(() => label() == "控制器[192.0.2.20;已连接]" && panelShows() == "已连接", state);
            }
            finally
            {
                _vc.ControlAuthority = authority;
                controller.CtrlAuthority.Authority = kept;
            }
        }

        [Fact]
        public void EnableEmergencyStopModeAndTypedSpeedReachThePanelTheOutputAndTheController()
        {
            FrameMain main = Start();
            Controller controller = ControllerManager.GetActiveController();
            int speed = _vc.Speed, authority = _vc.ControlAuthority;
            bool emergencyStop = _vc.EmergencyStop, servo = _vc.ServoEnabled;
            M_EUSER_MODE user = controller.UserAuthority.Authority;
            try
            {
                // The controller comes with its emergency stop released and its servo off.
                _vc.EmergencyStop = false;
                _vc.ServoEnabled = false;
                Assert.True(TestUi.Wait(controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false, true)));
                // The panel is for an expert or above (as the log-in leaves it) while this program holds the control.
                _vc.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
                controller.CtrlAuthority.GetAuthority();
                controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
                ServiceLocator.Instance().GetService<IMainViewPresenterService>().ViewShowRefresh(controller, (uint)ViewShowRefreshType.Types.UserAuthority);
                var panel = All(main).OfType<RobotControllerStateView>().Single();
                Func<string, Button> button = text => All(panel).OfType<Button>().Single(b => b.Text.StartsWith(text));
                Func<string> state = () => string.Join(",", All(panel).OfType<Button>().Select(b => b.Text + (b.Enabled ? "" : "(off)"))) + " | " + Output(main) + " | speed " + _vc.Speed
                    + " user " + controller.UserAuthority.Authority + " ctl " + controller.CtrlAuthority.Authority + " conn " + controller.IsConnected();

                Until(() => button("使能").Enabled, state);
                button("使能").PerformClick();
                Until(() => button("使能").Text == "使能:ON" && Output(main).Contains("控制器上使能"), state);
                button("快速停机").PerformClick();
                Until(() => button("快速停机").Text == "快速停机:ON" && Output(main).Contains("急停已按下"), state);
                // The controller's own mode switch (its key) comes back the same way.
                _vc.Write("Mode", (int)M_RunMode.RUN_MODE_REAPPEAR);
                Until(() => button("模式").Text == "模式:自动" && Output(main).Contains("已切换到自动模式"), state);
                _vc.Write("Mode", (int)M_RunMode.RUN_MODE_TEACH);
                Until(() => button("模式").Text == "模式:手动", state);
                button("快速停机").PerformClick();
                Until(() => button("快速停机").Text == "快速停机:OFF" && Output(main).Contains("急停已松开"), state);
                if (button("使能").Text == "使能:ON") button("使能").PerformClick();
                Until(() => button("使能").Text == "使能:OFF", state);
                // The panel's mode button: refused while the controller holds no project, taken once it holds a
                // parsed one (as 同步到控制器 leaves it).
                _vc.Remove("ActiveProjectDir");
                button("模式").PerformClick();
                Until(() => Output(main).Contains("当前控制器激活工程为空"), state);
                _vc.Write("ActiveProjectDir", "demo");
                _vc.Write("ProjectParserFlag", (sbyte)1);
                button("模式").PerformClick();
                Until(() => button("模式").Text == "模式:自动" && _vc.RunMode == (int)M_RunMode.RUN_MODE_REAPPEAR, state);
                button("模式").PerformClick();
                Until(() => button("模式").Text == "模式:手动" && Output(main).Contains("已切换到手动模式"), state);

                // The quick bar's speed field: 37 typed, then Enter.
                var field = All(main).OfType<TextEdit>().Single(t => t.Properties == Field<RepositoryItemTextEdit>(main, "barMainSpeedRepositoryItemTextEdit"));
                var box = All(field).OfType<TextBox>().Single();
                box.Text = "37";
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
                Until(() => _vc.Speed == 37 && Convert.ToInt32(Field<BarEditItem>(main, "barMainSpeedTrack").EditValue) == 37, state);
                // 150 is beyond the mask (1-100): its last 0 is refused, so Enter takes 15.
                box.SelectAll();
                TestUi.TypeKeys(field, "150");
                Assert.Equal("15", box.Text);
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
                Until(() => _vc.Speed == 15 && Convert.ToInt32(Field<BarEditItem>(main, "barMainSpeedTrack").EditValue) == 15, state);
            }
            finally
            {
                _vc.Speed = speed;
                _vc.EmergencyStop = emergencyStop;
                _vc.ServoEnabled = servo;
                _vc.ControlAuthority = authority;
                _vc.Remove("ActiveProjectDir");
                _vc.Remove("ProjectParserFlag");
                controller.UserAuthority.Authority = user;
            }
        }

        [Fact]
        public void TheTitleNamesTheProjectOpenedFromTheStartPageAndTheRecentListKeepsIt()
        {
            string dir = Path.Combine(Path.GetTempPath(), "MainWindowStateTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string project = Path.Combine(dir, "demo.prj");
            File.WriteAllText(Path.Combine(dir, "main.pro"), "");
            File.WriteAllText(project, JsonConvert.SerializeObject(new RcProjectData { ProgramFiles = { "main.pro" } }));
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, IdeConfig.FileName);
            string saved = File.Exists(config) ? File.ReadAllText(config) : null;
            try
            {
                FrameMain main = Start();
                var start = (StartPagePresenter)All(main).OfType<StartPageView>().Single().Presenter;
                start.OnRecentRcSolutionSelected(project, EventArgs.Empty);
                Assert.Equal(project + " - SydaDex", main.Text);
                IdeConfig.Refresh();
                Assert.Equal(project, IdeConfig.Data.RecentRcSolutionFullNames.Last());

                start.OnRecentRcSolutionSelected(Path.Combine(dir, "gone.prj"), EventArgs.Empty);
                Pump();
                Assert.Contains("工程文件不存在", Output(main));
                Assert.Equal(project + " - SydaDex", main.Text);

                ((MainViewPresenter)ServiceLocator.Instance().GetService<IMainViewPresenterService>()).OnCloseSolution(null, EventArgs.Empty);
                Assert.Equal(MainViewPresenter.EmptySolutionName + " - SydaDex", main.Text);
            }
            finally
            {
                if (saved == null) File.Delete(config); else File.WriteAllText(config, saved);
                IdeConfig.Refresh();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void BothRecentListsShowTheProjectsOpenedInThisRunAndASelectedBackstageItemLetsTheNextOpen()
        {
            string dir = Path.Combine(Path.GetTempPath(), "MainWindowStateTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string first = Path.Combine(dir, "first.prj"), second = Path.Combine(dir, "second.prj");
            File.WriteAllText(first, JsonConvert.SerializeObject(new RcProjectData()));
            File.WriteAllText(second, JsonConvert.SerializeObject(new RcProjectData()));
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, IdeConfig.FileName);
            string saved = File.Exists(config) ? File.ReadAllText(config) : null;
            try
            {
                FrameMain main = Start();
                StartPageView page = All(main).OfType<StartPageView>().Single();
                var start = (StartPagePresenter)page.Presenter;
                var backstage = Field<ImageListBoxControl>(Field<RecentSolutionsView>(main, "recentSolutionsView1"), "imageListBoxControl");
                start.OnRecentRcSolutionSelected(first, EventArgs.Empty);
                backstage.SelectedIndex = 0;
                start.OnRecentRcSolutionSelected(second, EventArgs.Empty);
                Assert.Equal(second + " - SydaDex", main.Text);
                // The backstage item reads its template's fields, newest first.
                Assert.Equal("1 second " + second, backstage.GetItemText(backstage.Items[0]));
                Assert.Equal(new[] { second, first }, All(page).OfType<RecentSolutionItemView>().Take(2).Select(i => i.SolutionPath));
            }
            finally
            {
                if (saved == null) File.Delete(config); else File.WriteAllText(config, saved);
                IdeConfig.Refresh();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TheRibbonShowsTheCaptionOfEveryButtonOfItsPages()
        {
            FrameMain main = Start();
            var ribbon = Field<RibbonControl>(main, "ribbonControl");
            foreach (RibbonPage page in ribbon.Pages.Cast<RibbonPage>().Where(p => p.Visible).ToList())
            {
                ribbon.SelectedPage = page;
                Pump(100);
            }
            foreach (string name in new[] { "barButtonBuild", "barButtonTasksBackToStart", "barButtonStart", "barButtonStop", "barButtonExit",
                "barButtonShowWorkStation", "barButtonControlPanel", "barButtonShowOutput", "barButtonShowCheckResult", "barBtnShowVarMonitor",
                "barBtnShowWarnLog", "barBtnShowOperationLog" })
            {
                BarItem item = Field<BarItem>(main, name);
                var shown = All(ribbon).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Where(t => t.Name == name).ToList();
                Assert.NotEmpty(shown);
                Assert.All(shown, t =>
                {
                    Assert.Equal(item.Caption, t.Text);
                    Assert.NotEqual(ToolStripItemDisplayStyle.Image, t.DisplayStyle);
                    Assert.Equal(ToolStripItemPlacement.Main, t.Placement);
                });
            }
        }
    }
}
