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
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraEditors;
using MelraLia;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>
    /// The field-bus, communication-service and I/O views (J23-J28) opened as the IDE opens them, the result
    /// read back from the controller stand-in.
    /// </summary>
    public class SystemTests : IDisposable
    {
        /// <summary>A service of the main window or the workstation tree: the main window is not there, so every
        /// call does nothing, except that the workstation names the active controller's node.</summary>
        private class NoMainWindow<T> : RealProxy
        {
            public string RcPathCode;

            public NoMainWindow() : base(typeof(T)) { }

            public static T Service() => (T)new NoMainWindow<T>().GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type type = ((MethodInfo)call.MethodBase).ReturnType;
                object result = type != typeof(void) && type.IsValueType ? Activator.CreateInstance(type) : null;
                if (call.MethodName == "GetActivedRcOrSubNodeData")
                    result = new WorkstationNodeData { PathCode = RcPathCode, NodeType = (uint)call.Args[0] };
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        public SystemTests()
        {
            ServiceLocator.Instance().AddService(NoMainWindow<IMainViewPresenterService>.Service());
            ServiceLocator.Instance().AddService(NoMainWindow<IOutputViewPresenterService>.Service());
            ServiceLocator.Instance().AddService(NoMainWindow<IOperationLogService>.Service());
        }

        public void Dispose()
        {
            ServiceLocator.Instance().RemoveService<IMainViewPresenterService>();
            ServiceLocator.Instance().RemoveService<IOutputViewPresenterService>();
            ServiceLocator.Instance().RemoveService<IOperationLogService>();
            ServiceLocator.Instance().RemoveService<IWorkstationViewPresenterService>();
            if (previousWorkstation != null) ServiceLocator.Instance().AddService(previousWorkstation);
        }

        /// <summary>The workstation service another test left registered, put back after this one.</summary>
        private static IWorkstationViewPresenterService previousWorkstation;

        /// <summary>A connected controller, created in the workstation as the IDE creates it (ControllerManager)
        /// and active there.</summary>
        private static async Task<Controller> ConnectedController()
        {
            MController.GetInstance().GetConnection().Disconnect();
            MController.GetInstance().MSetControllerType(0);
            MController.GetInstance().MSetVCRootLocation("");
            if (ServiceLocator.Instance().ContainsService<IWorkstationViewPresenterService>() && previousWorkstation == null)
                previousWorkstation = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            ServiceLocator.Instance().RemoveService<IWorkstationViewPresenterService>();
            var workstation = new NoMainWindow<IWorkstationViewPresenterService>();
            ServiceLocator.Instance().AddService((IWorkstationViewPresenterService)workstation.GetTransparentProxy());
            Controller controller = null;
            ControllerChange added = c => controller = c;
            ControllerManager.ControllerAdded += added;
            ControllerManager.CreateRobotController(new WorkstationNodeData { PathCode = Command.CreateSubItem(null, null), SelfId = Guid.NewGuid() });
            ControllerManager.ControllerAdded -= added;
            workstation.RcPathCode = controller.PathCode;
            Command.SendCommand(controller.PathCode, (uint)CommandType.ACTIVE_CONTROLLER, true);
            Assert.True(await controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 3333 }, false, true));
            return controller;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>
        /// J28: in client mode a new connection to a remote server is sent to the controller as a connect
        /// operation (peer address and port, local port); a client port the controller reserves for itself
        /// (3333) is refused and nothing is sent.
        /// </summary>
        [Fact]
        public async Task ClientConnectionIsSentToTheControllerAndAReservedPortIsRefused()
        {
            Controller controller = await ConnectedController();
            FennoRex.VirtualController.Instance.Remove("EthCommonOperation");
            controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
            FennoRex.VirtualController.Instance.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_INOROBSHOP;
            try
            {
                using (var form = new Form())
                {
                    var view = new CommunicationManagerView(new DocumentInfo { Name = "CommunicationManagerView", Text = "通讯服务管理", Tag = controller });
                    form.Controls.Add(view);
                    form.Show();
                    Application.DoEvents();

                    var client = view.Controls.Find("editServerIp", true).OfType<TextEdit>().First().Parent;
                    Find<TextEdit>(client, "editServerIp").Text = "192.168.1.20";
                    Find<TextEdit>(client, "editServerPort").Text = "6000";
                    Find<TextEdit>(client, "editClientPort").Text = "3333";
                    Find<SimpleButton>(client, "btnNewConn").PerformClick();
                    Assert.False(FennoRex.VirtualController.Instance.Has("EthCommonOperation"));

                    // The refresh after the refused attempt shows the last sent server address again (none).
                    Find<TextEdit>(client, "editServerIp").Text = "192.168.1.20";
                    Find<TextEdit>(client, "editClientPort").Text = "5001";
                    Find<SimpleButton>(client, "btnNewConn").PerformClick();
                    var sent = FennoRex.VirtualController.Instance.Read<M_CommonNetStatus>("EthCommonOperation");
                    Assert.Equal("192.168.1.20", IpText(sent.stPeerAddrInfo.sIP));
                    Assert.Equal(6000, (int)sent.stPeerAddrInfo.nPort);
                    Assert.Equal(5001, (int)sent.stLocalAddrInfo.nPort);
                    Assert.Equal(1, (int)sent.nNetStatus);
                }
            }
            finally
            {
                FennoRex.VirtualController.Instance.ControlAuthority = 0;
                controller.Disconnect(false);
            }
        }

        private static T FindType<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T found) return found;
                var inner = FindType<T>(c);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>Double-clicks a cell of a grid as the mouse does.</summary>
        private static void DoubleClickCell(DevExpress.XtraGrid.GridControl grid, string column, int row)
        {
            DataGridView dgv = grid.Grid;
            var args = new DataGridViewCellMouseEventArgs(dgv.Columns[column].Index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0));
            typeof(DataGridView).GetMethod("OnCellMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { args });
        }

        /// <summary>
        /// J24: in the I/O monitor (监控 → I/O监控) a double click on the state of a standard output switches it
        /// on at the controller.
        /// </summary>
        [Fact]
        public async Task DoubleClickedOutputIsSwitchedOnAtTheController()
        {
            Controller controller = await ConnectedController();
            FennoRex.VirtualController.Instance.Remove("FieldBusOutputBitStatus");
            FennoRex.VirtualController.Instance.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_INOROBSHOP;
            DataSerManage.Inst().MChangeMode((int)M_RunMode.RUN_MODE_TEACH);
            try
            {
                using (var form = new Form())
                {
                    var view = new MonitorIoView(new DocumentInfo { Name = "MonitorIoView", Text = "I/O监控", Tag = controller });
                    form.Controls.Add(view);
                    form.Show();
                    Application.DoEvents();

                    var tree = FindType<DevExpress.XtraTreeList.TreeList>(view);
                    tree.SetFocusedNode(tree.FindNodeByKeyID((uint)IoTypesNodeType.StdOutBit));
                    Application.DoEvents();
                    Assert.Equal(IoTypesNodeType.StdOutBit, view.CurrentNodeType);

                    view.MainGridView.FocusedRowHandle = 3;
                    DoubleClickCell(view.GridControl, MonitorIoColumnHeaderStr.StatusName, 3);
                    Assert.Equal(3, FennoRex.VirtualController.Instance.Read<int>("FieldBusOutputBitStatus", 0));
                    Assert.Equal(1, FennoRex.VirtualController.Instance.Read<int>("FieldBusOutputBitStatus", 1));
                }
            }
            finally
            {
                FennoRex.VirtualController.Instance.ControlAuthority = 0;
                controller.Disconnect(false);
            }
        }

        private static string IpText(sbyte[] ip)
        {
            return new string(ip.TakeWhile(c => c != 0).Select(c => (char)c).ToArray());
        }
    }
}
