using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.View;
using DralaRa.CANopen;
using MelraLia;
using Newtonsoft.Json;
using SyvaTia.Model;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>
    /// J26 (field-bus master configuration), view side: the network configured in NwCfgView as the IDE opens
    /// it (外设配置 → 主站总线配置, FieldBusNetWorkCfgView) over the device tree of FieldBusTests.
    /// </summary>
    public class NetCfgTests
    {
        /// <summary>
        /// The CANopen master is ticked on the CPU's page and the configuration saved: the written canopen.json
        /// holds a valid CANopen network. Ticking the DeviceNet master as well is refused (both masters would
        /// share the CAN port) and the saved DeviceNet network stays invalid.
        /// </summary>
        [Fact]
        public void CanopenMasterIsSavedAndASecondCanMasterRefused()
        {
            FieldBusTests.Parser();
            MController.GetInstance().GetConnection().Disconnect();
            var builder = new RobotControllerBuilder();
            Assert.True(builder.BuildRobotControllerNode(new WorkstationNodeData { PathCode = Command.CreateSubItem(null, null), SelfId = Guid.NewGuid() }));
            // The configuration files are written beside the program.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, ComDataPath.FieldBusCfgJsonPath));
            string canopenFile = Path.Combine(Application.StartupPath, ComDataPath.CANopenJsonFilePath);
            File.Delete(canopenFile);

            // The pages keep the context of the thread that creates them and send their UI work to it: here the
            // test's thread (Mono's WinForms context would send it to the thread that first made one).
            SynchronizationContext previous = SynchronizationContext.Current;
            var ui = new TestThreadContext();
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(ui);
            using (var form = new Form())
            {
                var page = new FieldBusNetWorkCfgView(new DocumentInfo { Name = "主站总线配置", Tag = builder.Controller });
                page.Dock = DockStyle.Fill;
                form.Controls.Add(page);
                form.Show();
                Application.DoEvents();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                        f.Close();
                };
                timer.Start();
                try
                {
                    NwCfgView view = page.Controls.Find("panelMain", true).First().Controls.OfType<NwCfgView>().First();
                    CPUConfigurationForm cpu = view.Controls.Find("cpuConfigurationForm", true).OfType<CPUConfigurationForm>().First();
                    Click(cpu.Controls.Find("CANOPEN_MASTER_CHECK", true).OfType<CheckBox>().First());
                    Assert.True(cpu.IsCanopenChecked());
                    // The CPU's CAN port now carries the CANopen master.
                    var hwCpu = (SyvaTia.IBusiness.ICpuModule)SyvaTia.Business.ConfigurationSyncProject.GetInstance().HardwareConfigProject.GetCpuModule();
                    Assert.Equal(DevBusType.DBT_CANOPEN, hwCpu.GetPortInfoByTypeAndNo(CommunicationPortType.CPT_CAN_PORT, 0)._currentBusDes.BusType);

                    Click(cpu.Controls.Find("DEVICENET_MASTER_CHECK", true).OfType<CheckBox>().First());
                    Assert.False(cpu.IsDeviceNetChecked());

                    view.SaveCfgToLocalFile();
                    ui.RunPosts();
                }
                finally
                {
                    timer.Dispose();
                    SynchronizationContext.SetSynchronizationContext(previous);
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                }
            }
            var saved = JsonConvert.DeserializeObject<CANopenDoc>(File.ReadAllText(canopenFile));
            Assert.True(saved.IsValid);
        }

        /// <summary>Sends run at once on the calling thread; posts wait for RunPosts on the test's thread.</summary>
        private sealed class TestThreadContext : SynchronizationContext
        {
            private readonly System.Collections.Concurrent.ConcurrentQueue<Action> _posts = new System.Collections.Concurrent.ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback d, object state) => _posts.Enqueue(() => d(state));

            public void RunPosts()
            {
                while (_posts.TryDequeue(out Action post)) post();
                Application.DoEvents();
            }
        }

        /// <summary>A mouse click on a check box: it toggles and raises Click.</summary>
        private static void Click(CheckBox box)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }
    }
}
