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
using Braneza.DralaRaLab.UI.View;
using MelraLia;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>
    /// Mechanical units, axis control, tool / work object / load pages: views opened with their DocumentInfo as
    /// the IDE opens them and driven through their controls, results read back from the stand-in controller.
    /// </summary>
    public class MechUnitTests : IDisposable
    {
        private static async Task<Controller> ConnectedController()
        {
            MController.GetInstance().GetConnection().Disconnect();
            MController.GetInstance().MSetControllerType(0);
            MController.GetInstance().MSetVCRootLocation("");
            var builder = new RobotControllerBuilder();
            Assert.True(builder.BuildRobotControllerNode(new WorkstationNodeData { PathCode = Command.CreateSubItem(null, null), SelfId = Guid.NewGuid() }));
            Command.SendCommand(builder.Controller.PathCode, (uint)CommandType.ACTIVE_CONTROLLER, true);
            ControllerFactory.GetInstance().GetControllerInfo().SetController(builder.Controller);
            Assert.True(await builder.Controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 3333 }, false, true));
            return builder.Controller;
        }

        /// <summary>A service of the main window (its presenter, output and operation-log docks) that the pages
        /// register with and log to; the main window is not there, so every call does nothing.</summary>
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

        private static T Find<T>(Control parent, string name) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c.Name == name && c is T found) return found;
                var inner = Find<T>(c, name);
                if (inner != null) return inner;
            }
            return null;
        }

        private static Form Host(Control view)
        {
            var form = new Form { Width = 900, Height = 700 };
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static void Mouse(Control control, string method)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        /// <summary>J15: on the axis control panel (轴控制面板), holding J1+ jogs the robot's first axis in the
        /// positive direction and releasing the button stops it.</summary>
        [Fact]
        public async Task HoldingJ1PlusJogsTheFirstAxisAndReleaseStopsIt()
        {
            Controller controller = await ConnectedController();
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
    }
}
