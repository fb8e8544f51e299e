using System;
using System.Linq;
using System.Windows.Forms;
using DralaRa.DeviceNet;
using Xunit;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>
    /// Field-bus master configuration, the master page the network view opens for
    /// "DeviceNet(Master)".
    /// </summary>
    public class NetPagesTests
    {
        /// <summary>The DeviceNet master refuses a slave's node ID and takes a free one with the baud rate; the
        /// saved DeviceNet document carries them.</summary>
        [Fact]
        public void DeviceNetMasterTakesAFreeNodeIdAndRefusesASlaves()
        {
            GlobalDeviceNet.AddSlavesDeviceNetNodeID(5);
            GlobalDeviceNet.DeviceNetMaster = new SyvaTia.Model.DeviceNetMaster { nodeID = 0, baudrate = "500000" };
            try
            {
                using (var page = new DeviceNetMasterPage("DeviceNet(Master)"))
                using (var host = Host(page))
                using (CloseMessageBoxes(host))
                {
                    var nodeId = Find<DevExpress.XtraEditors.SpinEdit>(page, "spinEditNodeID");
                    var baudrate = Find<DevExpress.XtraEditors.ComboBoxEdit>(page, "comboBaudrate");
                    var confirm = Find<Button>(page, "simpleBtnConfirm");

                    nodeId.Value = 5;
                    baudrate.EditValue = "125000";
                    confirm.PerformClick();
                    Application.DoEvents();
                    Assert.Equal(0, GlobalDeviceNet.DeviceNetMaster.nodeID);
                    Assert.Equal("500000", GlobalDeviceNet.DeviceNetMaster.baudrate);

                    nodeId.Value = 7;
                    confirm.PerformClick();
                    Application.DoEvents();
                }
                var doc = DeviceNetDocHelper.GetDeviceNetDocFormCache(true);
                Assert.Equal(7, doc.Master.nodeID);
                Assert.Equal("125000", doc.Master.baudrate);
            }
            finally
            {
                GlobalDeviceNet.DeleteSlavesDeviceNetNodeID(5);
                GlobalDeviceNet.DeviceNetMaster = new SyvaTia.Model.DeviceNetMaster { nodeID = 0, baudrate = "500000" };
            }
        }

        /// <summary>Closes each message box the page shows while the test drives it.</summary>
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
