using System;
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
using Braneza.DralaRaLab.BLL.PluginManager.ControllerService;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.View;
using MelraLia;
using Xunit;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>
    /// Mechanical units, axis control, tool / work object / load pages: views opened with their DocumentInfo as
    /// the IDE opens them and driven through their controls, results read back from the stand-in controller.
    /// </summary>
    public class MechUnitTests : IDisposable
    {
        /// <summary>A connected controller of the workstation, built and activated as the workstation does; the
        /// workstation tree (no node active there) answers the pages that ask it.</summary>
        private static Controller ConnectedController()
        {
            // The IDE always has its workstation tree; one registered here stays, as a page of a later test
            // (or a controller director built before) may ask it.
            if (!ServiceLocator.Instance().ContainsService<IWorkstationViewPresenterService>())
                ServiceLocator.Instance().AddService(NoMainWindow<IWorkstationViewPresenterService>.Service);
            return TestUi.ConnectedController();
        }

        public MechUnitTests()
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
        }

        private static void Mouse(Control control, string method)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        /// <summary>On the axis control panel (轴控制面板), holding J1+ jogs the robot's first axis in the
        /// positive direction and releasing the button stops it.</summary>
        [Fact]
        public void HoldingJ1PlusJogsTheFirstAxisAndReleaseStopsIt()
        {
            Controller controller = ConnectedController();
            var vc = FennoRex.VirtualController.Instance;
            vc.ServoEnabled = true;
            int before = vc.Commands.Count;
            using (var view = new AxisControlViewV22(new DocumentInfo { Name = "AxisControlViewV22", Text = "轴控制面板", Tag = controller }))
            using (Host(view))
            {
                var button = Find<Button>(view, "btnAxis1Inc");
                Assert.Equal("J1+", button.Text);
                Mouse(button, "OnMouseDown");
                Mouse(button, "OnMouseUp");
            }
            var moves = vc.Commands.Skip(before).Where(c => c.Key == "AxisMove").ToList();
            Assert.Equal(2, moves.Count);
            Assert.Equal(new object[] { 1, (int)M_ROTATE_DIR.POSITIVE, (int)M_PRESS_STATE.BTN_DOWN }, moves[0].Value);
            Assert.Equal(new object[] { 1, (int)M_ROTATE_DIR.POSITIVE, (int)M_PRESS_STATE.BTN_UP }, moves[1].Value);
            vc.ServoEnabled = false;
            controller.Disconnect(false);
        }

        /// <summary>运动到点 on the axis control panel, a point of the project's JP.pts chosen: while an
        /// independent axis has moved (IsAnyIndAxisOnMoving answers 0) holding the button starts no move; once none
        /// has, holding it moves the robot to the point and releasing it stops the move.</summary>
        [Fact]
        public void MoveToPointIsRefusedWhileAnIndependentAxisHasMoved()
        {
            string dir = Path.Combine(Path.GetTempPath(), "movetopoint-" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "Data"));
            File.WriteAllText(Path.Combine(dir, "Demo.prj"), Newtonsoft.Json.JsonConvert.SerializeObject(new RcProjectData()));
            File.WriteAllText(Path.Combine(dir, "Data", "JP.pts"), "JP[1] = 10, 20, 30, 0, 0, 0, 0, 0; 0, 0, 0, 0, 0, 0;\r\n");
            ServiceLocator.Instance().AddService(NoMainWindow<ITabbedControlViewPresenterService>.Service);
            Controller controller = ConnectedController();
            var vc = FennoRex.VirtualController.Instance;
            // The joints are put back after the move, as the jog tests start from them.
            double[] joints = (double[])vc.JointPos.Clone();
            vc.ServoEnabled = true;
            try
            {
                Assert.True(controller.GetDefaultRcProject().Open(Path.Combine(dir, "Demo.prj")));
                int before = vc.Commands.Count;
                using (var view = new AxisControlViewV22(new DocumentInfo { Name = "AxisControlViewV22", Text = "轴控制面板", Tag = controller }))
                using (Host(view))
                {
                    Find<DevExpress.XtraEditors.ComboBoxEdit>(view, "combPointFile").SelectedItem = "JP.pts";
                    Application.DoEvents();
                    var button = Find<Control>(view, "btnMovePoint");
                    vc.IndAxisMoving = 0;
                    Mouse(button, "OnMouseDown");
                    Mouse(button, "OnMouseUp");
                    Assert.DoesNotContain(vc.Commands.Skip(before), c => c.Key == "JointMoveToPoint");
                    vc.IndAxisMoving = 1;
                    Mouse(button, "OnMouseDown");
                    Mouse(button, "OnMouseUp");
                }
                var sent = vc.Commands.Skip(before).ToList();
                Assert.Contains(sent, c => c.Key == "JointMoveToPoint");
                Assert.Contains(sent, c => c.Key == "MoveToPointStop");
            }
            finally
            {
                vc.IndAxisMoving = 1;
                vc.ServoEnabled = false;
                joints.CopyTo(vc.JointPos, 0);
                controller.Disconnect(false);
                ServiceLocator.Instance().RemoveService<ITabbedControlViewPresenterService>();
                Directory.Delete(dir, true);
            }
        }

        /// <summary>执行运动 of a point page held, then released once an independent axis has moved (IsAnyIndAxisOnMoving
        /// answers 0): the release still stops the move.</summary>
        [Fact]
        public void PointMoveReleasedAfterAnIndependentAxisMovedIsStopped()
        {
            Controller controller = ConnectedController();
            var vc = FennoRex.VirtualController.Instance;
            int moves = 0, stops = 0;
            try
            {
                using (var view = new PointOperateView(controller, true))
                using (Host(view))
                {
                    view.MoveToPointClick += (type, jump) => moves++;
                    view.StopToPointClick += type => stops++;
                    Mouse(view.buttonMove, "OnMouseDown");
                    vc.IndAxisMoving = 0;
                    Mouse(view.buttonMove, "OnMouseUp");
                }
                Assert.Equal(1, moves);
                Assert.Equal(1, stops);
            }
            finally
            {
                vc.IndAxisMoving = 1;
                controller.Disconnect(false);
            }
        }

        /// <summary>Closes each message box a page shows while the test drives it.</summary>
        private static Timer CloseMessageBoxes(Form host)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f != host && f.Modal)
                    {
                        f.DialogResult = DialogResult.OK;
                        f.Close();
                    }
                }
            };
            timer.Start();
            return timer;
        }

    }
}
