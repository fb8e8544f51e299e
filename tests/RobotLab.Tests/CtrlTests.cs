using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Xunit;
using Vc = Braneza.DralaRaLab.BLL.ControllerManager.VirtualController;

namespace RobotLab.Tests
{
    /// <summary>
    /// 017 ControllerManager: a controller of the workstation as the presenters drive it (J5 connect, J6 virtual
    /// controller, J10 project exchange), over the in-process controller stand-in.
    /// </summary>
    public class CtrlTests
    {
        /// <summary>The controller node and its Controller, built and activated as the workstation does.</summary>
        private static Controller NewController()
        {
            MController.GetInstance().GetConnection().Disconnect();
            MController.GetInstance().MSetControllerType(0);
            MController.GetInstance().MSetVCRootLocation("");
            var builder = new RobotControllerBuilder();
            Assert.True(builder.BuildRobotControllerNode(new WorkstationNodeData { PathCode = Command.CreateSubItem(null, null), SelfId = Guid.NewGuid() }));
            Command.SendCommand(builder.Controller.PathCode, (uint)CommandType.ACTIVE_CONTROLLER, true);
            return builder.Controller;
        }

        private static List<uint> WatchConnectStatus(Controller controller)
        {
            var seen = new List<uint>();
            Command.RegisterItemCallback(controller.PathCode, (uint)CallbackID.CONNECT_STATUS, (s, e) => seen.Add(Convert.ToUInt32(e.ObjArg)));
            return seen;
        }

        /// <summary>J5: connecting and disconnecting are seen as status changes; a port below 1024 is refused with
        /// its error and makes no connection.</summary>
        [Fact]
        public async Task ConnectAndDisconnectAreSeen()
        {
            Controller controller = NewController();
            List<uint> seen = WatchConnectStatus(controller);

            Assert.False(await controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 80 }, false));
            Assert.Equal((uint)ErrorCode.CONNECT_IP_PORT, Command.GetLastErrorCode(controller.PathCode));
            Assert.False(controller.IsConnected());
            Assert.False(FennoRex.VirtualController.Instance.Connected);

            Assert.True(await controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 3333 }, false, true));
            Assert.True(controller.IsConnected());
            Assert.Equal("127.0.0.1", controller.Ip());
            Assert.True(controller.Disconnect(false));
            Assert.False(controller.IsConnected());
            Assert.False(FennoRex.VirtualController.Instance.Connected);
            Assert.Equal(2, seen.Count);
            Assert.NotEqual(seen[0], seen[1]);
        }

        private static string NewFolder(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), name + "-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static void Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>J6: a virtual controller is created from a controller version as the wizard creates it, started
        /// and connected over loopback as the attribute page does (it is then the current, virtual controller) and
        /// stopped with the close command. Before its runtime runs, a virtual connection is refused.</summary>
        [Fact]
        public async Task VirtualControllerIsCreatedStartedAndStopped()
        {
            string app = NewFolder("vc");
            string version = app + Vc.RelativeVersionPath + "\\V1";
            Write(version + "\\rootfs\\bin\\controller.exe", "controller");
            Write(version + "\\rootfs\\mnt\\robotcfg\\InoControlConf\\robotConf\\initConf\\motioncfg.ini", "Cycle=4\n");
            Write(version + "\\motion\\dsp_Six.exe", "motion server");
            Write(version + Vc.Rel_RP_Body_Src + "\\ArticulatedArm_A\\IR-R7-70.json", "{\"body\":1}");
            Write(version + Vc.Rel_RP_Cabi_Src + "\\C1.json", "{\"cabinet\":1}");

            var vc = new Vc { DeviceName = "Robot1", SystemPath = app + Vc.RelativeSystemPath + "\\Robot1", RobotType = "IR-R7-70" };
            vc.CreateFileByDeviceName(vc.DeviceName, app + Vc.RelativeSystemPath);
            using (var done = new AutoResetEvent(false))
            {
                await vc.CopyDirectoryAsync(version + "\\rootfs", vc.SystemPath, done, "bin");
                await vc.CopyDirectoryAsync(version + "\\rootfs\\bin", vc.SystemPath + "\\usr\\lib", done, "media;mnt;SystemInfo");
                await vc.CopyDirectoryAsync(version + "\\motion", vc.SystemPath + "\\usr\\lib", Vc.tstrSixJoint, vc, done);
                await vc.CopyDirectoryAsync(version + Vc.Rel_RP_Body_Src, vc.SystemPath + "\\robotConf", vc.RobotType, "MachineParams.json", done);
            }
            Assert.True(File.Exists(vc.SystemPath + "\\usr\\lib\\controller.exe"));
            Assert.True(File.Exists(vc.SystemPath + "\\mnt\\robotcfg\\InoControlConf\\robotConf\\initConf\\motioncfg.ini"));
            Assert.False(Directory.Exists(vc.SystemPath + "\\bin"));
            Assert.Equal("dsp_Six.exe", vc.ServerExeName);
            Assert.Equal("{\"body\":1}", File.ReadAllText(vc.SystemPath + "\\robotConf\\MachineParams.json"));
            vc.WriteJsonFile(app + Vc.RelativeStorePath, new List<Vc> { vc });
            Assert.Equal("Robot1", vc.GetJsonFile<List<Vc>>(app + Vc.RelativeStorePath)[0].DeviceName);

            Controller controller = NewController();
            MController.GetInstance().MSetControllerType(1);
            MController.GetInstance().MSetVCRootLocation(vc.SystemPath);
            Assert.False(await controller.Connect(new ConnectParameters { Ip = vc.Ip, Port = vc.Port }, false));
            Assert.False(controller.IsConnected());

            using (var started = new AutoResetEvent(false))
            {
                await vc.OpenVritualControllerExeAsync(vc.SystemPath + "\\usr\\lib", vc.ServerExeName, started, 0);
                await vc.OpenVritualControllerExeAsync(vc.SystemPath + "\\usr\\lib", vc.ControllerExeName, started, 0);
            }
            try
            {
                Assert.True(vc.CheckExeIsExist("controller"));
                Assert.True(await controller.Connect(new ConnectParameters { Ip = vc.Ip, Port = vc.Port }, false, true));
                Assert.True(RobotController.IsVritualController);
                Assert.Same(vc, RobotController.CurrentVirtualController);
                Assert.Equal(vc.SystemPath, FennoRex.VirtualController.Instance.VCRootLocation);

                Assert.Equal(0, Command.SendCommand(controller.PathCode, Command.ControllerCmdGlobal.CmdClose, null, 0));
                vc.CloseItemProcess(vc);
                Assert.False(controller.IsConnected());
                Assert.False(vc.CheckExeIsExist("controller"));
                Assert.False(vc.CheckExeIsExist("dsp_Six"));
                Assert.False(RobotController.IsVritualController);
                Assert.Null(RobotController.CurrentVirtualController);
            }
            finally
            {
                vc.CloseItemProcess(vc);
                MController.GetInstance().MSetControllerType(0);
                Directory.Delete(app, true);
            }
        }
    }
}
