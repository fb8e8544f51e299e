using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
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
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>
    /// The field-bus, communication-service and I/O views opened as the IDE opens them, the result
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
            if (registered != null) ControllerManager.RobotControllers.Remove(registered);
        }

        /// <summary>The workstation service another test left registered, put back after this one.</summary>
        private static IWorkstationViewPresenterService previousWorkstation;

        /// <summary>The path code of the controller this test registered with ControllerManager.</summary>
        private static string registered;

        /// <summary>A connected controller of the workstation, built and activated as the workstation does and
        /// registered with ControllerManager as CreateRobotController registers it (the workstation names it as the
        /// active controller).</summary>
        private static Controller ConnectedController()
        {
            MController.GetInstance().GetConnection().Disconnect();
            MController.GetInstance().MSetControllerType(0);
            MController.GetInstance().MSetVCRootLocation("");
            var builder = new RobotControllerBuilder();
            Assert.True(builder.BuildRobotControllerNode(new WorkstationNodeData { PathCode = Command.CreateSubItem(null, null), SelfId = Guid.NewGuid() }));
            Controller controller = builder.Controller;
            ControllerManager.RobotControllers[controller.PathCode] = controller;
            registered = controller.PathCode;
            if (ServiceLocator.Instance().ContainsService<IWorkstationViewPresenterService>() && previousWorkstation == null)
                previousWorkstation = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            ServiceLocator.Instance().RemoveService<IWorkstationViewPresenterService>();
            var workstation = new NoMainWindow<IWorkstationViewPresenterService> { RcPathCode = controller.PathCode };
            ServiceLocator.Instance().AddService((IWorkstationViewPresenterService)workstation.GetTransparentProxy());
            Command.SendCommand(controller.PathCode, (uint)CommandType.ACTIVE_CONTROLLER, true);
            Assert.True(Wait(controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 3333 }, false, true)));
            return controller;
        }

        /// <summary>
        /// In client mode a new connection to a remote server is sent to the controller as a connect
        /// operation (peer address and port, local port); a client port the controller reserves for itself
        /// (3333), or an address with a digit too many, is refused and nothing is sent.
        /// </summary>
        [Fact]
        public void ClientConnectionIsSentToTheControllerAndAReservedPortIsRefused()
        {
            Controller controller = ConnectedController();
            FennoRex.VirtualController.Instance.Remove("EthCommonOperation");
            controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
            FennoRex.VirtualController.Instance.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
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
                    // An address with a digit too many is refused too.
                    Find<TextEdit>(client, "editServerIp").Text = "192.168.1.2000";
                    Find<TextEdit>(client, "editClientPort").Text = "5001";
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

        /// <summary>
        /// A label typed for a standard output in the project's I/O labels (标签 → I/O标签) is saved at once
        /// to the project's Data\Labels.jsn; so is one typed into BRD标签's B table as it opens (its cells edited in the
        /// grid's own text box), whose grid keeps the keyboard after Escape in a cell's editor.
        /// </summary>
        [Fact]
        public void IoAndBrdLabelsTypedAreSavedToTheProject()
        {
            string dir = Path.Combine(Path.GetTempPath(), "labels-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string prj = Path.Combine(dir, "Demo.prj");
            File.WriteAllText(prj, Newtonsoft.Json.JsonConvert.SerializeObject(new RcProjectData()));
            Controller controller = ConnectedController();
            try
            {
                RcProject project = controller.GetDefaultRcProject();
                Assert.True(project.Open(prj));
                using (var form = new Form())
                {
                    var view = new IoLabelView(new DocumentInfo { Name = "IoLabelView", Text = "I/O标签", Tag = project });
                    form.Controls.Add(view);
                    form.Show();
                    Application.DoEvents();

                    var tree = FindType<DevExpress.XtraTreeList.TreeList>(view);
                    tree.SetFocusedNode(tree.FindNodeByKeyID(106u));
                    Application.DoEvents();
                    var grid = (DevExpress.XtraGrid.Views.Grid.GridView)FindType<DevExpress.XtraGrid.GridControl>(view).MainView;
                    grid.FocusedRowHandle = 2;
                    grid.FocusedColumn = grid.Columns[IoLabelPresenter.LabelName];
                    grid.ShowEditor();
                    grid.ActiveEditor.EditValue = "DoorLamp";
                    grid.CloseEditor();

                    string saved = File.ReadAllText(Path.Combine(dir, "Data", "Labels.jsn"));
                    Assert.Contains("DoorLamp", saved);
                }
                using (Form form = Host(new BRDLabelView(new DocumentInfo { Name = "BRDLabelView", Text = "BRD标签", Tag = project })))
                {
                    var grid = (DevExpress.XtraGrid.Views.Grid.GridView)FindType<DevExpress.XtraGrid.GridControl>(form).MainView;
                    grid.FocusedColumn = grid.Columns[BRDLabelPresenter.LabelName];
                    grid.ShowEditor();
                    grid.GridControl.Grid.EditingControl.Text = "brA";
                    grid.CloseEditor();
                    Assert.Contains("brA", File.ReadAllText(Path.Combine(dir, "Data", "Labels.jsn")));

                    // Escape in its editor, as the keyboard gives it (the window's dialog keys first), leaves the keyboard
                    // with the grid: Down, to the control that has the focus, moves to the next row.
                    grid.ShowEditor();
                    Control editor = grid.GridControl.Grid.EditingControl;
                    Message escape = Message.Create(editor.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
                    if (!editor.PreProcessMessage(ref escape)) Send(editor, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
                    Control focused = StartWindowTests.All(form).FirstOrDefault(c => c.Focused);
                    if (focused != null) Send(focused, 0x100, (IntPtr)Keys.Down, IntPtr.Zero);
                    Assert.Equal(1, grid.FocusedRowHandle);
                }
            }
            finally
            {
                controller.Disconnect(false);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>A label's description holding a line break (pasted into its cell) is kept on one line.</summary>
        [Fact]
        public void LabelDescriptionLineBreakIsRemoved()
        {
            LabelSettings labels = NewController().GetDefaultRcProject().LabelSettings;
            labels.DaLabels = new[] { new LabelItem { Lable = "lamp", Description = "Door\r\nLamp" } };
            Assert.Equal("DoorLamp", labels.DaLabels[0].Description);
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

        /// <summary>The UI thread's post queue as a view sees it (SynchronizationContext.Current when it is made),
        /// run by the test on its own thread: the posts of Mono's forms context go to the thread that made it
        /// first, which need not be the test's.</summary>
        internal sealed class PostQueue : SynchronizationContext
        {
            private readonly ConcurrentQueue<Action> _posts = new ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback d, object state) => _posts.Enqueue(() => d(state));

            public void RunFor(int milliseconds)
            {
                DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
                while (DateTime.Now < end)
                {
                    while (_posts.TryDequeue(out Action post)) post();
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>Clicks a cell of a grid once as the mouse does.</summary>
        internal static void ClickCell(DevExpress.XtraGrid.GridControl grid, string column, int row)
        {
            DataGridView dgv = grid.Grid;
            var args = new DataGridViewCellMouseEventArgs(dgv.Columns[column].Index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { args });
        }

        /// <summary>Double-clicks a cell of a grid as the mouse does.</summary>
        internal static void DoubleClickCell(DevExpress.XtraGrid.GridControl grid, string column, int row)
        {
            DataGridView dgv = grid.Grid;
            var args = new DataGridViewCellMouseEventArgs(dgv.Columns[column].Index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0));
            typeof(DataGridView).GetMethod("OnCellMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { args });
        }

        /// <summary>
        /// In the I/O monitor (监控 → I/O监控) a double click on the state of a standard output switches it
        /// on at the controller.
        /// </summary>
        [Fact]
        public void DoubleClickedOutputIsSwitchedOnAtTheController()
        {
            Controller controller = ConnectedController();
            FennoRex.VirtualController.Instance.Remove("FieldBusOutputStatus/");
            FennoRex.VirtualController.Instance.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
            DataSerManage.Inst().MChangeMode((int)M_RunMode.RUN_MODE_TEACH);
            SynchronizationContext previous = SynchronizationContext.Current;
            var posts = new PostQueue();
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(posts);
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
                    posts.RunFor(300);
                    Assert.Equal(IoTypesNodeType.StdOutBit, view.CurrentNodeType);

                    view.MainGridView.FocusedRowHandle = 3;
                    DoubleClickCell(view.GridControl, MonitorIoColumnHeaderStr.StatusName, 3);
                    Assert.Equal(1 << 3, FennoRex.VirtualController.Instance.Read<int>("FieldBusOutputStatus/0"));
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
                WindowsFormsSynchronizationContext.AutoInstall = true;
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
