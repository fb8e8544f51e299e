using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using VirtualController = FennoRex.VirtualController;
using MelraLia;
using Xunit;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>
    /// Log-in, control authority and jogging from the main window (the start-window tests' start),
    /// its controller connected to the stand-in, whose root is a folder of the test's own.
    /// </summary>
    public class LoginTests : IDisposable
    {
        private readonly StartWindowTests _window = new StartWindowTests();
        private readonly string _oldRoot = Environment.GetEnvironmentVariable("RobotControllerRoot");
        private readonly int _oldAuthority = VirtualController.Instance.ControlAuthority;
        private readonly string _root = Path.Combine(Path.GetTempPath(), "rc-login-" + Guid.NewGuid().ToString("N"));
        private Controller _controller;
        private FrameMain _main;

        private readonly SynchronizationContext _oldContext = SynchronizationContext.Current;

        public LoginTests()
        {
            Directory.CreateDirectory(_root);
            Environment.SetEnvironmentVariable("RobotControllerRoot", _root);
            // The window's views keep the context of the thread that makes them: this test's thread (Mono's WinForms
            // context would send to the thread that first made one, which another test may have left).
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
        }

        /// <summary>Sends run on the test's thread (at once when called there), posts wait for its message loop.</summary>
        private sealed class ThisThreadContext : SynchronizationContext
        {
            private readonly Control _thread = new Control();

            public ThisThreadContext() { _ = _thread.Handle; }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_thread.InvokeRequired) _thread.Invoke(d, state); else d(state);
            }

            public override void Post(SendOrPostCallback d, object state) => _thread.BeginInvoke(d, state);
        }

        public void Dispose()
        {
            var vc = VirtualController.Instance;
            vc.Jog(0, 0, false);
            vc.ServoEnabled = false;
            Array.Clear(vc.JointPos, 0, vc.JointPos.Length);
            vc.MechUnits.RemoveAll(u => u.Item2 != 0);
            vc.ActiveMechUnit = 0;
            vc.ControlAuthority = _oldAuthority;
            vc.Remove("ActiveProjectDir");
            vc.Remove("ProjectParserFlag");
            vc.Remove("CurSysLoginMode");
            _controller?.Disconnect(false);
            _window.Dispose();
            Environment.SetEnvironmentVariable("RobotControllerRoot", _oldRoot);
            Directory.Delete(_root, true);
            SynchronizationContext.SetSynchronizationContext(_oldContext);
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }

        /// <summary>The main window, its workstation's controller connected to the stand-in.</summary>
        private void Connected()
        {
            _main = _window.Start();
            _controller = ControllerManager.GetActiveController();
            Assert.True(TestUi.Wait(_controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false)));
            StartWindowTests.Pump();
            Assert.True(_controller.IsConnected());
        }

        /// <summary>Clicks the quick-bar item and works on the view of type T in the modal window it opens; the
        /// window is closed afterwards if it is still open.</summary>
        private void InDialog<T>(string item, Action<T> act) where T : Control
        {
            Exception failed = null;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                T view = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).SelectMany(StartWindowTests.All).OfType<T>().FirstOrDefault();
                if (view == null) return;
                timer.Stop();
                try { act(view); } catch (Exception ex) { failed = ex; }
                Form form = view.FindForm();
                if (form != null && form.Visible) form.Close();
            };
            timer.Start();
            _window.Click(item);
            timer.Dispose();
            if (failed != null) throw failed;
        }

        [Fact]
        public void AManagerLogsInWithThePasswordOfTheControllersFileAWrongOneIsRefusedAndAChangeIsKept()
        {
            string passwords = Path.Combine(_root, VirtualController.PasswordFile);
            File.WriteAllText(passwords, "3:135790\n");
            Connected();
            InDialog<UserLoginView>("barBtnUserLogin", view =>
            {
                Find<ComboBoxEdit>(view, "comboUserType").Text = UserAuthority.UserNameDict[M_EUSER_MODE.USER_MANAGE];
                Find<TextEdit>(view, "editPassword").Text = "246810";
                Find<SimpleButton>(view, "btnLogin").PerformClick();
                Assert.Equal(M_EUSER_MODE.USER_CUSTOMER, _controller.UserAuthority.Authority);
                Assert.True(view.FindForm().Visible);
                // The password box takes digits only: the letters typed among them are refused.
                TextEdit password = Find<TextEdit>(view, "editPassword");
                password.SelectAll();
                TypeKeys(password, "13ab5790");
                Find<SimpleButton>(view, "btnLogin").PerformClick();
            });
            Assert.Equal(M_EUSER_MODE.USER_MANAGE, _controller.UserAuthority.Authority);

            InDialog<UserLoginView>("barBtnUserLogin", view =>
            {
                Find<CheckEdit>(view, "checkEditPwModify").Checked = true;
                Find<TextEdit>(view, "editOldPw").Text = "135790";
                Find<TextEdit>(view, "editNewPw").Text = "112358";
                Find<TextEdit>(view, "editConfirm").Text = "112358";
                Find<SimpleButton>(view, "btnConfirmModify").PerformClick();
            });
            Assert.Equal(new[] { "3:112358" }, File.ReadAllLines(passwords));
        }

        /// <summary>Switches the control authority in the window 控制权限 opens to the one of the radio button.</summary>
        private void SwitchTo(string radio)
        {
            InDialog<ControlAuthoritySubView>("barBtnRobotControl", view =>
            {
                Find<RadioButton>(view, radio).PerformClick();
                Find<SimpleButton>(view, "btnChangeCtrlAuthority").PerformClick();
            });
        }

        [Fact]
        public void AManagerHandsControlToTheRemoteClientAndBackToThisSoftware()
        {
            Connected();
            _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
            // This software holds control (as at the start) and the controller holds a parsed project, as after
            // a project was sent to it.
            VirtualController.Instance.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
            Assert.Equal(0, VirtualController.Instance.Write("SyncProjectInfo", "/robot/TeachProgram/demo"));
            var status = StartWindowTests.Field<BarButtonItem>(_main, "barBtnStatusCtrlAuthority");

            // The start page offers new and opened projects only while this software holds control.
            Control newProject = Find<Control>(StartWindowTests.All(_main).OfType<StartPageView>().Single(), "btnNewSolution");
            bool Until(bool enabled) { for (int i = 0; i < 200 && newProject.Enabled != enabled; i++) StartWindowTests.Pump(50); return newProject.Enabled == enabled; }

            SwitchTo("radioRemoteNetDevClient");
            Assert.Equal(M_CTL_AUTHORITY.AUTHORITY_RMT_ETHERNET, MController.GetInstance().GetControlAuthority());
            Assert.Contains(CtrlAuthority.CtrlAuthorityNameDict[M_CTL_AUTHORITY.AUTHORITY_RMT_ETHERNET], status.Caption);
            Assert.True(Until(false));

            SwitchTo("radioPcPlatform");
            Assert.Equal(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, MController.GetInstance().GetControlAuthority());
            Assert.Contains("DralaRaLab", status.Caption);
            Assert.True(Until(true));
        }

        /// <summary>Holds the jog button pressed for the time given, then lets it go.</summary>
        private static void Hold(Control button, int ms)
        {
            MethodInfo down = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo up = typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
            down.Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            StartWindowTests.Pump(ms);
            up.Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            StartWindowTests.Pump();
        }

        [Fact]
        public void HoldingJ1PlusTurnsJointOneUntilReleasedJ2MinusTurnsJointTwoBackAndXPlusInBaseMovesTheShownX()
        {
            // The controller's units: the robot, a track (X轴滑动变位机, one axis) and a two-axis positioner.
            VirtualController.Instance.MechUnits.Add(Tuple.Create("TRK14", (int)MMechUnitType.MECH_UNIT_X_AXIS_TRACK, 1));
            VirtualController.Instance.MechUnits.Add(Tuple.Create("POS14", (int)MMechUnitType.MECH_UNIT_ROT_DEVICE_2_AXIS, 2));
            Connected();
            // The servo is on (the enable switch held).
            VirtualController.Instance.ServoEnabled = true;
            _window.Click("barButtonRobotManualMove");
            AxisControlViewV22 view = StartWindowTests.All(_main).OfType<AxisControlViewV22>().Single();
            double[] joints = VirtualController.Instance.JointPos;

            Hold(StartWindowTests.All(view).OfType<SimpleButton>().Single(b => b.Text == "J1+" && b.Visible), 600);
            double j1 = joints[0];
            Assert.True(j1 > 0);
            StartWindowTests.Pump();
            Assert.Equal(j1, joints[0]);
            string shown = "J1:" + j1.ToString("0.000", CultureInfo.InvariantCulture);
            Assert.Contains(shown, StartWindowTests.Field<BarButtonItem>(_main, "barBtnStatusCoordInfo").Caption);
            Assert.Contains(shown, Find<Control>(view, "labPosition").Text);

            Hold(StartWindowTests.All(view).OfType<SimpleButton>().Single(b => b.Text == "J2-" && b.Visible), 600);
            Assert.True(joints[1] < 0);
            Assert.Equal(j1, joints[0]);

            // 基坐标 chosen: X+ moves the Cartesian position, which is the position shown.
            var coord = Find<ComboBoxEdit>(view, "combRobotCoord");
            try
            {
                coord.SelectedItem = coord.Properties.Items.Cast<object>().Single(i => i.ToString() == "基坐标");
                StartWindowTests.Pump();
                // The panel shows the position in the new format at once, before any jog.
                Assert.Contains("X:" + VirtualController.Instance.CartPos[0].ToString("0.000", CultureInfo.InvariantCulture), Find<Control>(view, "labPosition").Text);
                Assert.DoesNotContain("J1:", Find<Control>(view, "labPosition").Text);
                Hold(StartWindowTests.All(view).OfType<SimpleButton>().Single(b => b.Text == "X+" && b.Visible), 600);
                double x = VirtualController.Instance.CartPos[0];
                Assert.True(x > 0);
                Assert.Contains("X:" + x.ToString("0.000", CultureInfo.InvariantCulture), StartWindowTests.Field<BarButtonItem>(_main, "barBtnStatusCoordInfo").Caption);
            }
            finally
            {
                coord.SelectedItem = coord.Properties.Items.Cast<object>().Single(i => i.ToString() == "关节坐标");
                StartWindowTests.Pump();
            }

            // 独立轴复位, the controller's independent axes reset once: the dialog reads the mechanical unit configuration
            // and shows its table.
            VirtualController.Instance.Write("SystemStatusIndRes", 1);
            CalibTests.WhileModal(() => Find<SimpleButton>(view, "btnIndAxisReset").PerformClick(), dialog => { });
            // The panel posts its refresh when the dialog closes; it runs before the test ends, which waits for it.
            StartWindowTests.Pump();
            VirtualController.Instance.Remove("SystemStatusIndRes");
            Assert.NotNull(Find<DevExpress.XtraGrid.GridControl>(view._indAxisResetView, "gridControlIndAxisReset").DataSource);

            // The track, then the positioner chosen on the panel: J1+ and J2- jog each unit's own axes, which the panel
            // shows while it is active; the robot's joints stay as they were, and show again when it is chosen.
            double[] robot = (double[])joints.Clone();
            double[] Shown() => Find<Control>(view, "labPosition").Text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => double.Parse(line.Substring(line.IndexOf(':') + 1), CultureInfo.InvariantCulture)).ToArray();
            void Choose(string label)
            {
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Control>(view, label), new object[] { EventArgs.Empty });
                StartWindowTests.Pump();
            }
            // The status bar highlights the unit chosen, only that one.
            string[] Highlighted() => StartWindowTests.All(_main).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>())
                .Where(i => i.BackColor.ToArgb() == System.Drawing.Color.FromArgb(0, 114, 198).ToArgb()).Select(i => i.Text).ToArray();
            Choose("labEx1Name");
            Assert.Equal(new[] { "TRK14" }, Highlighted());
            Hold(StartWindowTests.All(view).OfType<SimpleButton>().Single(b => b.Text == "J1+" && b.Visible), 600);
            Assert.Equal(robot, joints);
            double track = Assert.Single(Shown());
            Assert.True(track > 0);
            Choose("labEx2Name");
            Assert.Equal(new[] { "POS14" }, Highlighted());
            Assert.Equal(new double[2], Shown());
            Hold(StartWindowTests.All(view).OfType<SimpleButton>().Single(b => b.Text == "J2-" && b.Visible), 600);
            Assert.Equal(robot, joints);
            Assert.Equal(0, Shown()[0]);
            Assert.True(Shown()[1] < 0);
            Choose("labEx1Name");
            Assert.Equal(new[] { track }, Shown());
            Choose("labRobotName");
            Assert.Equal(robot, Shown());
            Assert.Equal(new[] { StartWindowTests.Field<BarItem>(_main, "barMURobot").Caption }, Highlighted());
        }
    }
}
