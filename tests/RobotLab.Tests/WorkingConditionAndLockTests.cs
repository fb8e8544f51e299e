using System;
using System.Data;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraGrid;
using MelraLia;
using Xunit;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>
    /// The working-condition and mechanical-lock views as the IDE opens them (a view built with its DocumentInfo,
    /// the controller in its tag), the result read back from the controller stand-in.
    /// </summary>
    public class WorkingConditionAndLockTests : IDisposable
    {
        public WorkingConditionAndLockTests()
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

        /// <summary>A connected controller of the workstation, built and activated as the workstation does.</summary>

        /// <summary>Working condition (Monitor -> 工况监控): the page shows, per axis, the load ratio and the present
        /// and highest currents the controller reports; a refresh after the link is lost shows none.</summary>
        [Fact]
        public void WorkingConditionShowsTheControllersLoadAndCurrents()
        {
            Controller controller = ConnectedController();
            var vc = FennoRex.VirtualController.Instance;
            vc.Write("ActLoadrate", (object)new double[] { 11, 12, 13, 14, 15, 16, 0, 0 });
            vc.Write("ActCurrent", (object)new double[] { 21, 22, 23, 24, 25, 26, 0, 0 });
            vc.Write("HisMaxCurrent", (object)new double[] { 31, 32, 33, 34, 35, 36, 0, 0 });
            var doc = new DocumentInfo { Name = "MonitorCurrentWorkingConditionView", Text = "工况监控", Tag = controller };
            using (var view = new MonitorCurrentWorkingConditionView(doc))
            using (Host(view))
            {
                var load = (DataTable)Find<GridControl>(view, "gridControlLoad").DataSource;
                var current = (DataTable)Find<GridControl>(view, "gridControlCurrent").DataSource;
                Assert.True(controller.AxisCount > 0);
                Assert.Equal(controller.AxisCount, load.Rows.Count);
                Assert.Equal("J3", load.Rows[2][0]);
                Assert.Equal(13.0, load.Rows[2][1]);
                Assert.Equal(22.0, current.Rows[1][1]);
                Assert.Equal(32.0, current.Rows[1][2]);

                controller.Disconnect(false);
                Find<DevExpress.XtraEditors.SimpleButton>(view, "btnRefresh").PerformClick();
                Assert.Equal(0, load.Rows.Count);
                Assert.Equal(0, current.Rows.Count);
            }
        }
        /// <summary>Mechanical lock (系统设置 -> 机械锁定): choosing the lock and saving as the parameter window saves
        /// puts the controller into mechanical lock; while the servo is enabled the change is refused and the mode
        /// stays.</summary>
        [Fact]
        public void MechanicalLockIsSwitchedButNotWhileEnabled()
        {
            Controller controller = ConnectedController();
            var vc = FennoRex.VirtualController.Instance;
            vc.Write("ElecMachiEnable", 0);
            vc.Write("MechaLock", 0);
            var doc = new DocumentInfo { Name = "MachnicalLockView", Text = "机械锁定", Tag = controller };
            using (var view = new MachnicalLockView(doc))
            using (Host(view))
            {
                view.RefreshData();
                Assert.True(Find<RadioButton>(view, "radioNormal").Checked);
                Find<RadioButton>(view, "radioMachineLock").Checked = true;
                view.SaveData(controller);
                Assert.True(vc.MechLock);
                Assert.Equal((int)MachineLock.Status.MachineLock, controller.MachineLock.GetMachineLock());

                vc.Write("ElecMachiEnable", 1);
                Assert.True(controller.IsEnabled());
                Find<RadioButton>(view, "radioNormal").Checked = true;
                view.SaveData(controller);
                Assert.True(vc.MechLock);
            }
            vc.Write("ElecMachiEnable", 0);
            vc.Write("MechaLock", 0);
            controller.Disconnect(false);
        }
    }
}
