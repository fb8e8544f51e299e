using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.PluginManager.ControllerService;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using MelraLia;
using Xunit;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>The functional-safety pages (J20) and the interference zones (J21), opened as the IDE opens them.</summary>
    public class SafetyTests : IDisposable
    {
        /// <summary>
        /// A service of the main window (its workstation tree, output and operation-log docks): the main
        /// window is not there, so every call does nothing; the workstation's active controller is Active.
        /// </summary>
        private class NoMainWindow<T> : RealProxy
        {
            public NoMainWindow() : base(typeof(T)) { }

            public static T Service => (T)new NoMainWindow<T>().GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type type = ((MethodInfo)call.MethodBase).ReturnType;
                object result = call.MethodName == "get_CurActivatedRcPathCode" ? Active?.PathCode
                    : type != typeof(void) && type.IsValueType ? Activator.CreateInstance(type) : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        private static Controller Active;

        /// <summary>The workstation service another test left registered, put back after this one.</summary>
        private readonly IWorkstationViewPresenterService _previousWorkstation;

        public SafetyTests()
        {
            if (ServiceLocator.Instance().ContainsService<IWorkstationViewPresenterService>())
                _previousWorkstation = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            ServiceLocator.Instance().RemoveService<IWorkstationViewPresenterService>();
            ServiceLocator.Instance().AddService(NoMainWindow<IWorkstationViewPresenterService>.Service);
            ServiceLocator.Instance().AddService(NoMainWindow<IOutputViewPresenterService>.Service);
            ServiceLocator.Instance().AddService(NoMainWindow<IOperationLogService>.Service);
        }

        public void Dispose()
        {
            ServiceLocator.Instance().RemoveService<IWorkstationViewPresenterService>();
            ServiceLocator.Instance().RemoveService<IOutputViewPresenterService>();
            ServiceLocator.Instance().RemoveService<IOperationLogService>();
            if (_previousWorkstation != null) ServiceLocator.Instance().AddService(_previousWorkstation);
        }

        /// <summary>An active controller, connected, in teach mode, used by a manager.</summary>
        private static async Task<Controller> ConnectedController()
        {
            MController.GetInstance().GetConnection().Disconnect();
            MController.GetInstance().MSetControllerType(0);
            var builder = new RobotControllerBuilder();
            Assert.True(builder.BuildRobotControllerNode(new WorkstationNodeData { PathCode = Command.CreateSubItem(null, null), SelfId = Guid.NewGuid() }));
            Command.SendCommand(builder.Controller.PathCode, (uint)CommandType.ACTIVE_CONTROLLER, true);
            ControllerFactory.GetInstance().GetControllerInfo().SetController(builder.Controller);
            Controller controller = builder.Controller;
            Assert.True(await controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 3333 }, false, true));
            DataSerManage.Inst().MChangeMode((int)M_RunMode.RUN_MODE_TEACH);
            controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
            // Control as the safety pages take it to be the software's (another test may have left another holder).
            FennoRex.VirtualController.Instance.ControlAuthority = 0;
            ControllerManager.RobotControllers[controller.PathCode] = controller;
            Active = controller;
            return controller;
        }

        private static async Task WithController(Action<Controller> body)
        {
            string root = Path.Combine(Path.GetTempPath(), "rc-" + Path.GetRandomFileName());
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("RobotControllerRoot", root);
            Controller controller = null;
            try
            {
                controller = await ConnectedController();
                body(controller);
            }
            finally
            {
                controller?.Disconnect(false);
                if (controller != null) ControllerManager.RobotControllers.Remove(controller.PathCode);
                Active = null;
                FennoRex.VirtualController.Instance.ControlAuthority = 0;
                Environment.SetEnvironmentVariable("RobotControllerRoot", null);
                Directory.Delete(root, true);
            }
        }

        /// <summary>Answers the next modal dialog (the save confirmation) with the given button.</summary>
        private static void AnswerNextDialog(DialogResult answer)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Stop();
                timer.Dispose();
                dialog.DialogResult = answer;
            };
            timer.Start();
        }

        /// <summary>
        /// J20: on the functional-safety I/O page (功能安全IO) safety input 1 is given the external
        /// emergency stop; after the safety password was entered and the save confirmed, the
        /// controller holds that function for input 1.
        /// </summary>
        [Fact]
        public Task SafetyInputFunctionIsWrittenToTheController()
        {
            return WithController(controller =>
            {
                MSafeParaSettingMgr mgr = MController.GetInstance().GetSafeParaSettingMgr();
                Assert.Equal(0, FennoRex.VirtualController.Instance.Write("SafeParaPassword", 2468u));
                uint password = 2468;
                Assert.Equal(0, mgr.MCheckSafeParaPassword(ref password));

                using (var form = new Form())
                {
                    var view = new SP_SafeIOSettingView(new DocumentInfo { Name = "SP_SafeIOSettingView", Text = "功能安全IO", Tag = controller });
                    form.Controls.Add(view);
                    form.Show();
                    Application.DoEvents();
                    ComboBoxEdit di1 = view.Subview.Controls.OfType<ComboBoxEdit>().First();
                    Assert.Equal("NULL", di1.Text);

                    di1.SelectedIndex = di1.Properties.Items.IndexOf(DTOTools.GTR("外部急停触发"));
                    AnswerNextDialog(DialogResult.Yes);
                    view.SaveData(controller);
                }

                Assert.Equal(0, mgr.MRead((int)MSafeParaId.SafeDI, 0, 1));
                var di = new M_S_SAFEIO_DI();
                Assert.Equal(0, mgr.MGet_SP_DI(ref di));
                Assert.Equal((byte)MSafeIOCfgItem.SIOC_DI_EMERSTOP, di.DI[0].u8Attr);
                Assert.Equal((byte)MSafeIOCfgItem.SIOC_NONE, di.DI[1].u8Attr);
            });
        }

        /// <summary>
        /// J21: on the interference zone page (干涉区) zone 3 is switched on in the overview grid and
        /// saved; the controller holds it active beside the monitoring object it had. A user below
        /// the manager level is refused and the controller keeps what it had.
        /// </summary>
        [Fact]
        public Task InterferenceZoneActivationIsWrittenToTheController()
        {
            return WithController(controller =>
            {
                FennoRex.VirtualController.Instance.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_INOROBSHOP;
                MInterferenceZonesAndTools zonesAndTools = MController.GetInstance().GetInterferenceZonesAndTools();
                var tools = new M_INTERFER_ZONES_STATUS();
                tools.uint16IZonesIndex[2] = 1;
                Assert.Equal(0, zonesAndTools.MWriteInterferenceToolActivateStatus(ref tools));

                using (var form = new Form())
                {
                    var view = new InterferenceAreaSettingsV25View(new DocumentInfo { Name = "InterferenceAreaSettingsV25View", Text = "干涉区", Tag = controller });
                    form.Controls.Add(view);
                    form.Show();
                    Application.DoEvents();
                    DataGridView zones = Find<GridControl>(view, "gridControl_InterferenceAreas").Grid;
                    Assert.True(Equals(Find<GridControl>(view, "gridControl_InterferenceObjects").Grid.Rows[2].Cells[0].Value, true));

                    // A click on the active box of zone 3.
                    zones.CurrentCell = zones.Rows[3].Cells[InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed];
                    zones.BeginEdit(false);
                    ((DataGridViewCheckBoxCell)zones.CurrentCell).EditingCellFormattedValue = true;
                    zones.EndEdit();

                    controller.UserAuthority.Authority = M_EUSER_MODE.USER_CUSTOMER;
                    view.SaveData(controller);
                    var read = new M_INTERFER_ZONES_STATUS();
                    Assert.Equal(0, zonesAndTools.MReadInterferenceZoneActivateStatus(ref read));
                    Assert.Equal(0, read.uint16IZonesIndex[3]);

                    controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
                    view.SaveData(controller);
                }

                var zonesRead = new M_INTERFER_ZONES_STATUS();
                Assert.Equal(0, zonesAndTools.MReadInterferenceZoneActivateStatus(ref zonesRead));
                Assert.Equal(new ushort[] { 0, 0, 0, 1 }, zonesRead.uint16IZonesIndex.Take(4).ToArray());
                var toolsRead = new M_INTERFER_ZONES_STATUS();
                Assert.Equal(0, zonesAndTools.MReadInterferenceToolActivateStatus(ref toolsRead));
                Assert.Equal(1, toolsRead.uint16IZonesIndex[2]);
            });
        }
    }
}
