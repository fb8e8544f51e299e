using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.PluginManager.ControllerService;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using Braneza.DralaRaLab.UI.View.AutoSetHoming;
using MelraLia;
using Xunit;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>
    /// Zero point and homing, brake release and warm-up: views opened with their DocumentInfo as the IDE opens
    /// them, driven through their controls, results read back from the stand-in controller.
    /// </summary>
    public class CalibTests : IDisposable
    {
        private static Controller ConnectedController()
        {
            Controller controller = TestUi.ConnectedController();
            ServiceLocator.Instance().RemoveService<IWorkstationViewPresenterService>();
            ServiceLocator.Instance().AddService((IWorkstationViewPresenterService)new Workstation(controller.PathCode).GetTransparentProxy());
            ControllerManager.RobotControllers[controller.PathCode] = controller;
            FennoRex.VirtualController.Instance.Write("FileSaveFlag", 0); // not busy saving parameters
            return controller;
        }

        /// <summary>A service of the main window that the pages register with and log to; it does nothing.</summary>
        private class NoMainWindow<T> : RealProxy
        {
            public NoMainWindow() : base(typeof(T)) { }

            public static T Service => (T)new NoMainWindow<T>().GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type type = ((MethodInfo)call.MethodBase).ReturnType;
                object result = type != typeof(void) && type.IsValueType ? Activator.CreateInstance(type) : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>The workstation tree's service: its active controller is the one the test built.</summary>
        private class Workstation : RealProxy
        {
            private readonly string _active;

            public Workstation(string active) : base(typeof(IWorkstationViewPresenterService)) { _active = active; }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type type = ((MethodInfo)call.MethodBase).ReturnType;
                object result = call.MethodName == "get_CurActivatedRcPathCode" ? _active
                    : type != typeof(void) && type.IsValueType ? Activator.CreateInstance(type) : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        public CalibTests()
        {
            ServiceLocator.Instance().AddService(NoMainWindow<IMainViewPresenterService>.Service);
            ServiceLocator.Instance().AddService(NoMainWindow<IOutputViewPresenterService>.Service);
            ServiceLocator.Instance().AddService(NoMainWindow<IOperationLogService>.Service);
        }

        public void Dispose()
        {
            ServiceLocator.Instance().RemoveService<IMainViewPresenterService>();
            ServiceLocator.Instance().RemoveService<IOutputViewPresenterService>();
            ServiceLocator.Instance().RemoveService<IOperationLogService>();
            ServiceLocator.Instance().RemoveService<IWorkstationViewPresenterService>();
            ControllerManager.RobotControllers.Clear();
            // The emergency stop released and its alarm cleared, also when the test left the controller disconnected
            // (which refuses the command EmgeStopOff).
            var vc = FennoRex.VirtualController.Instance;
            vc.EmergencyStop = false;
            vc.ErrorId = 0;
            vc.ControlAuthority = 0;
            vc.CabinetType = 1;
        }

        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs click; each modal window that opens meanwhile is handed to onDialog once (what it does is
        /// posted to the window, so a message box it opens is answered Yes or OK too) and closed on a later tick.</summary>
        internal static void WhileModal(Action click, Action<Form> onDialog)
        {
            var handled = new System.Collections.Generic.Dictionary<Form, bool>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible) continue;
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        // The leftmost button is the affirmative one (OK or Yes), whatever the language of its text.
                        f.Controls.OfType<Button>().OrderBy(b => b.Left).FirstOrDefault()?.PerformClick();
                    }
                    else if (!handled.ContainsKey(f))
                    {
                        handled[f] = false;
                        f.BeginInvoke((Action)(() => { onDialog(f); handled[f] = true; }));
                    }
                    else if (handled[f])
                    {
                        f.Close();
                    }
                }
            };
            timer.Start();
            try { click(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Automatic homing (回零校准): the zero offsets typed into the reset-parameter form of the
        /// J1/J2 step reach the controller's zero-point reset parameters.</summary>
        [Fact]
        public void HomingResetOffsetsReachTheController()
        {
            Controller controller = ConnectedController();
            controller.UserAuthority.Authority = M_EUSER_MODE.USER_FACTORY;
            FennoRex.VirtualController.Instance.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
            using (var view = new AutoSetHomingView(new DocumentInfo { Name = "AutoSetHomingView", Text = "回零校准", Tag = controller }))
            using (Host(view))
            {
                Find<Control>(view, "comboxJointSelect").Text = "J1";
                Click(Find<Control>(view.Controls.Find("Step1_JointSelect", true)[0], "btnNextStep"));
                Control step2 = view.Controls.Find("Step2_J1J2CheckRangeOfMotion", true)[0];
                Assert.True(step2.Visible);
                bool filled = false;
                Exception leaveError = null;
                string j3Left = null;
                WhileModal(() => Click(Find<Control>(step2, "btnResetParam")), dialog =>
                {
                    if (!(dialog is ResetParamForm)) return;
                    Find<Control>(dialog, "textJ1").Text = "1234";
                    Find<Control>(dialog, "textJ2").Text = "-56";
                    // A lone "-" (the mask lets it through) in J3, left by moving the focus on; checked after the
                    // dialog, so that a throw fails the test rather than leaving the dialog open.
                    Control j3 = Find<Control>(dialog, "textJ3");
                    j3.Focus();
                    j3.Text = "-";
                    leaveError = Record.Exception(() => Find<Control>(dialog, "textJ4").Focus());
                    j3Left = j3.Text;
                    filled = true;
                    Click(Find<Control>(dialog, "btnSave"));
                });
                Assert.True(filled);
                Assert.Null(leaveError);
                Assert.Equal("0", j3Left);
            }
            var read = new M_ZeroPointResetParam();
            Assert.Equal(0, MController.GetInstance().GetZeroPointCalibrate().ReadZeroParam(ref read));
            Assert.Equal(1234, read.i32PosOffset[0]);
            Assert.Equal(-56, read.i32PosOffset[1]);
            controller.Disconnect(false);
        }

        /// <summary>零点校准: through the wizard's steps, J1 checked and calibrated; the value the controller
        /// found for it, applied in emergency stop, becomes J1's absolute zero.</summary>
        [Fact]
        public void ZeroPointCalibratedForJ1IsAppliedAsItsAbsoluteZero()
        {
            var vc = FennoRex.VirtualController.Instance;
            Controller controller = ConnectedController();
            controller.UserAuthority.Authority = M_EUSER_MODE.USER_FACTORY;
            vc.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
            vc.Write("ZeroPointCalibrateValue", 4321, 0, 0, 0, 0, 0);
            // The steps show pictures the program's folder holds (skin2\*.jpg, read by that relative name from the
            // working folder: the program's, as the IDE is started).
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = AppContext.BaseDirectory;
            try
            {
            using (var view = new ZeroPointCalibrateView(new DocumentInfo { Name = "ZeroPointCalibrateView", Text = "零点校准", Tag = controller }))
            using (Host(view))
            {
                Control next = Find<Control>(view, "btnStepNext");
                WhileModal(() =>
                {
                    Click(next);
                    Click(next);
                    Click(next);
                    Assert.NotNull(Find<Control>(view, "btnStart"));
                    ((DevExpress.XtraEditors.CheckEdit)Find<Control>(view, "checkJ1")).Checked = true;
                    // One axis box ticks that axis alone.
                    Assert.False(((DevExpress.XtraEditors.CheckEdit)Find<Control>(view, "checkJ2")).Checked);
                    Click(Find<Control>(view, "btnStart"));
                    vc.Command("EmgeStopOn");
                    for (int i = 0; i < 100 && controller.GetEmergenceState() != 1; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                    Click(Find<Control>(view, "btnApply"));
                }, dialog => { });
            }
            }
            finally { Environment.CurrentDirectory = cwd; }
            var absZero = new M_AXIS_DBPARAM();
            Assert.Equal(0, DataSerManage.Inst().MReadAbsZero(ref absZero));
            Assert.Equal(4321, absZero.dbValue[0]);
            controller.Disconnect(false);
        }

        /// <summary>松抱闸: outside emergency stop the brake dialog is refused; in emergency stop the J1
        /// brake is released: the controller reports J1 released and the other joints engaged.</summary>
        [Fact]
        public void BrakeOfJ1IsReleasedOnlyInEmergencyStop()
        {
            var vc = FennoRex.VirtualController.Instance;
            vc.CabinetType = (int)RobotElectricControlCabinetTypeEnum.HS580;
            Controller controller = ConnectedController();
            controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
            Assert.Equal(9, (int)controller.ElectricControlCabinetType);
            vc.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
            using (var view = new LooseBrakeView(new DocumentInfo { Name = "LooseBrakeView", Text = "松抱闸", Tag = controller }))
            using (Host(view))
            {
                Control brake = Find<Control>(view, "btnBrake");
                bool opened = false;
                WhileModal(() => Click(brake), dialog => opened = true);
                Assert.False(opened);

                vc.Command("EmgeStopOn");
                for (int i = 0; i < 100 && controller.GetEmergenceState() != 1; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                Assert.Equal(1, controller.GetEmergenceState());
                vc.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
                vc.Command("ChangeMode", (int)M_RunMode.RUN_MODE_TEACH); // teaching, no program running
                vc.RunStatus = 0;
                object released = null;
                WhileModal(() => Click(brake), dialog =>
                {
                    if (!(dialog is BrakeSubView)) return;
                    opened = true;
                    // The page releases only a joint that its last poll of the controller read engaged.
                    for (int i = 0; i < 200 && BrakeBusiness.Instance.BrakeState?[0] != 1; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                    Click(Find<Control>(dialog, "rbJ1"));
                    Click(Find<Control>(dialog, "btnOpen"));
                    Command.GetData(controller.PathCode, (uint)RobotControllerParaType.BRAKE_STATE_GET, ref released);
                });
                Assert.True(opened);
                Assert.Equal(new byte[] { 0, 1, 1, 1, 1, 1 }, (byte[])released);
            }
            controller.Disconnect(false);
        }

        /// <summary>自动热机: the warm-up mode, time and joints saved as the parameter window saves reach the
        /// controller.</summary>
        [Fact]
        public void WarmUpParametersSavedReachTheController()
        {
            Controller controller = ConnectedController();
            using (var view = new WarmUpMachineView(new DocumentInfo { Name = "WarmUpMachineView", Text = "自动热机参数", Tag = controller }))
            using (Host(view))
            {
                view.RefreshData();
                ((DevExpress.XtraEditors.ComboBoxEdit)Find<Control>(view, "cmbMode")).SelectedIndex = 1;
                ((DevExpress.XtraEditors.SpinEdit)Find<Control>(view, "spinEditTime")).Value = 30;
                ((DevExpress.XtraEditors.CheckEdit)Find<Control>(view, "checkEditJ2")).Checked = true;
                view.SaveData(controller);
            }
            var read = new M_WarmUpMachineParam();
            Assert.Equal(0, MController.GetInstance().GetWarmUpMachine().ReadWarmUpMachineParam(read));
            Assert.Equal(1, read.mode);
            Assert.Equal(30, read.time);
            Assert.Equal(new short[] { 0, 1, 0, 0, 0, 0, 0, 0 }, read.axisEnableArr);
            controller.Disconnect(false);
        }

        /// <summary>视觉标定工艺: the camera IP and port typed into the basic-parameter page are saved to the
        /// vision calibration file when the page is finished.</summary>
        [Fact]
        public void VisionBasicParametersAreSaved()
        {
            Controller controller = ConnectedController();
            controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
            string file = System.IO.Path.Combine(VisionCaliResource.LocalCfgPath, VisionCaliResource.FileName);
            if (System.IO.File.Exists(file)) System.IO.File.Delete(file);
            // The file records the version the program's folder names (VerInfo.ini); a plain one stands in for it.
            string verInfo = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "VerInfo.ini");
            bool ownVerInfo = !System.IO.File.Exists(verInfo);
            if (ownVerInfo) System.IO.File.WriteAllText(verInfo, "robot_fw:1.0;" + Environment.NewLine);
            try
            {
            using (var view = new VisionCalibrationView(new DocumentInfo { Name = "VisionCalibrationView", Text = "视觉标定工艺", Tag = controller }))
            using (Host(view))
            {
                Click(Find<Control>(view, "btnBasicParam"));
                Find<Control>(view, "txtIP").Text = "192.168.1.77";
                Find<Control>(view, "txtPort").Text = "6001";
                WhileModal(() => Click(Find<Control>(view, "btnStepNext")), dialog => { });
                Assert.NotNull(Find<Control>(view, "btnVisionCalibration"));
            }
            }
            finally { if (ownVerInfo) System.IO.File.Delete(verInfo); }
            var saved = Newtonsoft.Json.JsonConvert.DeserializeObject<VisionCfgIo>(System.IO.File.ReadAllText(file));
            Assert.Equal("192.168.1.77", saved.CoorCfgList[0].CameraInfo.Ip);
            Assert.Equal(6001, saved.CoorCfgList[0].CameraInfo.Port);
            controller.Disconnect(false);
        }

        /// <summary>零点校准 from the parameter settings: the wizard records the aligned position, switches the
        /// controller to zero mode and, with J1 chosen, goes on to the collision-tool step.</summary>
        [Fact]
        public void ZeroPointWizardRecordsThePositionAndEntersZeroMode()
        {
            var vc = FennoRex.VirtualController.Instance;
            Controller controller = ConnectedController();
            controller.UserAuthority.Authority = M_EUSER_MODE.USER_FACTORY;
            vc.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
            using (var view = new ZeroPointCalibrateViewMain(new DocumentInfo { Name = "ZeroPointCalibrateViewMain", Text = "零点校准", Tag = controller }))
            using (Host(view))
            {
                Control next = Find<Control>(view, "btnStepNext");
                WhileModal(() =>
                {
                    Click(next);
                    Click(next);
                    ((DevExpress.XtraEditors.ToggleSwitch)Find<Control>(view, "switchHomingMode")).IsOn = true;
                    ((DevExpress.XtraEditors.CheckEdit)Find<Control>(view, "checkAxis1")).Checked = true;
                    Click(next);
                }, dialog => { });
                Assert.Equal("5/10", Find<Control>(view, "labelStep").Text);
            }
            Assert.Equal((int)M_RunMode.RUN_MODE_HOMING, vc.RunMode);
            Assert.NotNull(vc.Read<double[]>("ZeroPointCalibrateRecordPos"));
            vc.Write("Mode", (int)M_RunMode.RUN_MODE_TEACH);
            controller.Disconnect(false);
        }
    }
}
