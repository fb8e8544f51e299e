using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.BLL.PluginManager.ControllerService;
using Braneza.DralaRaLab.DTO.Core;
using DralaRa.CANopen;
using MelraLia;
using Newtonsoft.Json;
using SyvaTia.Business;
using SyvaTia.Model;
using Xunit;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>
    /// Field-bus pages and helpers (SyvaTia.Business, DralaRa's field-bus libraries) and the plug-in manager as the IDE joins them,
    /// over the in-process controller stand-in.
    /// </summary>
    public class FieldbusJobsTests
    {
        private static string NewFolder(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), name + "-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A controller folder whose FTP accounts are the ones the field-bus transfers log on with,
        /// and a controller of the workstation connected to it as the attribute page connects.</summary>
        private static Controller ConnectedController(string root)
        {
            File.WriteAllText(Path.Combine(root, ".ftpusers"), "robot:<FTP_PASSWORD>\nrobot:<ftp-password>\n");
            Environment.SetEnvironmentVariable("RobotControllerRoot", root);
            Controller controller = NewController();
            Assert.True(Wait(controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 3333 }, false, true)));
            return controller;
        }

        /// <summary>
        /// A CANopen network (master, one slave with an SDO and a mapped RPDO) is saved as the
        /// configuration pages save it, downloaded to the controller's CANopen folder while its master
        /// reports stopped, and fetched back from there as the network upload fetches it: the same network.
        /// </summary>
        [Fact]
        public void CanopenNetworkIsWrittenToTheControllerAndReadBack()
        {
            string root = NewFolder("robotcontroller");
            Directory.CreateDirectory(Path.Combine(root, "CANopen"));
            Controller controller = ConnectedController(root);
            string work = NewFolder("ide");
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = work;
            try
            {
                GlobalCANopen.ClearCANopen();
                GlobalCANopen.CanOpenMaster = new CANopenMaster { nodeID = 63, baudrate = "500000" };
                GlobalCANopen.AddSlavesCANopenNodeID(5);
                GlobalCANopen.AddDeviceInfo(new CANopenDeviceInfo { NodeID = 5, ProductName = "IO-16" });
                GlobalCANopen.AddCANOpenSDO(new CANopenSDO { nodeID = 5, SDO = new List<CANopen_SDO> { new CANopen_SDO { number = 1, index = "0x1017", subIndex = 0, name = "Producer Heartbeat Time", data = "0x03E8", size = 2 } } });
                GlobalCANopen.AddCANOpenPDO(new CANopenPDO
                {
                    nodeID = 5,
                    RPDO = new List<CANopen_PDO> { new CANopen_PDO { valid = true, index = "0x1400", cobId = "0x205", transType = 255, name = "receive PDO 1",
                        mapParams = new List<IOMapping> { new IOMapping { dataSize = 2, startAddr = 832, variable = "OutB832,OutB833", name = "Write Outputs", index = "0x6200", subIndex = "0x01" } } } },
                    TPDO = new List<CANopen_PDO>(),
                }, PdoType.RPDO);
                string saved = JsonConvert.SerializeObject(CANopenDocHelper.GetDocFormCache(true), Formatting.Indented);
                string file = Path.Combine(work, "canopen.json");
                File.WriteAllText(file, saved);

                FennoRex.VirtualController.Instance.Write("CanOpenMasterState", Encoding.UTF8.GetBytes("{\"Status\":\"stopped\"}"));
                Assert.True(CANopenHelper.DownloadCANopen(controller, file));
                Assert.Equal(saved, File.ReadAllText(Path.Combine(root, "CANopen", "canopen.json")));

                Assert.True(FieldBusHelper.UploadFBusJsonFile(controller, new NetworkFieldBusFlag { Type = NetworkFieldBusType.CANOPEN, Path = "CANopen/canopen.json" }, false));
                CANopenDoc back = CANopenDocHelper.GetDocFormJsonFile(Path.Combine(work, ComDataPath.CANopenJsonFilePath));
                Assert.Equal(saved, JsonConvert.SerializeObject(back, Formatting.Indented));
                Assert.Equal("OutB832,OutB833", back.PDO[0].RPDO[0].mapParams[0].variable);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        /// <summary>
        /// A plug-in whose files were put into the controller's Plugins folder is installed,
        /// upgraded and uninstalled there through the process manager, as the plug-in manager asks it;
        /// an install whose files are not all there, or an uninstall of a plug-in not installed, fails.
        /// </summary>
        [Fact]
        public void PluginIsInstalledUpgradedAndUninstalledOnTheController()
        {
            string root = NewFolder("robotcontroller");
            ConnectedController(root);
            PluginManager manager = PluginManager.GetInstance();
            string[] files = { "Weld.dll", "PluginConf.json" };
            Directory.CreateDirectory(Path.Combine(root, "Plugins", "Weld"));
            File.WriteAllText(Path.Combine(root, "Plugins", "Weld", "Weld.dll"), "library");

            Assert.False(manager.NotifyControllerPluginInstall("Weld", ref files));
            File.WriteAllText(Path.Combine(root, "Plugins", "Weld", "PluginConf.json"), "{}");
            Assert.True(manager.NotifyControllerPluginInstall("Weld", ref files));
            Assert.True(manager.NotifyControllerPluginUpgrade("Weld", ref files));
            var state = new InoRobProcessManager.M_PluginOperationResult();
            Assert.True(ControllerFactory.GetInstance().GetPluginService().PluginUpgradeState("Weld", ref state));
            Assert.Equal(1, state.data.state);

            Assert.True(manager.NotifyControllerPluginUninstall("Weld"));
            Assert.False(Directory.Exists(Path.Combine(root, "Plugins", "Weld")));
            Assert.False(manager.NotifyControllerPluginUninstall("Weld"));
        }

        /// <summary>
        /// Signature check: a plug-in package is accepted only when its platform PluginCheck.txt
        /// equals the signature of this installation's controller libraries; without one, or with
        /// another, it is refused.
        /// </summary>
        [Fact]
        public void PluginPackageMustCarryTheInstallationsSignature()
        {
            string ide = NewFolder("ide");
            File.WriteAllText(Path.Combine(ide, "FennoRex.dll"), "controller client library");
            string package = NewFolder("package");
            string check = Path.Combine(package, "Platform", IntPtr.Size == 8 ? "64bit" : "32bit", "PluginCheck.txt");
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = ide;
            NewController();
            try
            {
                PluginManager manager = PluginManager.GetInstance();
                Assert.False(manager.CheckMode(package));
                Directory.CreateDirectory(Path.GetDirectoryName(check));
                File.WriteAllText(check, "InoRobPCPluginProxy:\r\nFennoRex:other\r\n");
                Assert.False(manager.CheckMode(package));
                File.Copy(Path.Combine(ide, "PluginCheck.txt"), check, true);
                Assert.True(manager.CheckMode(package));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        /// <summary>Bus address assignment (总线地址分配), 导入配置: an older flat file keeps the MC entries' defaults,
        /// whose input and output sizes are within the MC maximum.</summary>
        [Fact]
        public void OldAddressFileImportedKeepsTheMcSizesWithinTheMcMaximum()
        {
            string file = Path.Combine(Path.GetTempPath(), "addr-" + Path.GetRandomFileName() + ".json");
            File.WriteAllText(file, "{\"FileType\":\"FieldBusAddrAssignCfgIo\",\"InputSize\":64,\"OutputSize\":64}");
            try
            {
                var cfg = new FieldBusAddrAssignCfgIo();
                Assert.True(new FieldBusAddrAssignManager(TestUi.NewController()).ImportIoMappingFromFile(ref cfg, file));
                Assert.All(cfg.McAddrAssignCfgIo, mc => Assert.InRange(mc.InputSize, 1, MemoryDefaultAssignManager.MCMaximumSize));
                Assert.All(cfg.McAddrAssignCfgIo, mc => Assert.InRange(mc.OutputSize, 1, MemoryDefaultAssignManager.MCMaximumSize));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
