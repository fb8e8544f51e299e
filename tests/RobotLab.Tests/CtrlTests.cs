using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Xunit;
using Vc = Braneza.DralaRaLab.BLL.ControllerManager.VirtualController;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>
    /// BLL.ControllerManager: a controller of the workstation as the presenters drive it (connect, virtual
    /// controller, project exchange), over the in-process controller stand-in.
    /// </summary>
    public class CtrlTests
    {
        private static List<uint> WatchConnectStatus(Controller controller)
        {
            var seen = new List<uint>();
            Command.RegisterItemCallback(controller.PathCode, (uint)CallbackID.CONNECT_STATUS, (s, e) => seen.Add(Convert.ToUInt32(e.ObjArg)));
            return seen;
        }

        /// <summary>Connecting and disconnecting are seen as status changes; a port below 1024 is refused with
        /// its error and makes no connection.</summary>
        [Fact]
        public void ConnectAndDisconnectAreSeen()
        {
            Controller controller = NewController();
            List<uint> seen = WatchConnectStatus(controller);

            Assert.False(Wait(controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 80 }, false)));
            Assert.Equal((uint)ErrorCode.CONNECT_IP_PORT, Command.GetLastErrorCode(controller.PathCode));
            Assert.False(controller.IsConnected());
            Assert.False(FennoRex.VirtualController.Instance.Connected);

            Assert.True(Wait(controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 3333 }, false, true)));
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

        /// <summary>A virtual controller is created from a controller version as the wizard creates it, started
        /// and connected over loopback as the attribute page does (it is then the current, virtual controller) and
        /// stopped with the close command. Before its runtime runs, a virtual connection is refused.</summary>
        [Fact]
        public void VirtualControllerIsCreatedStartedAndStopped()
        {
            // A virtual controller shows or hides nodes of the workstation tree, which is not there.
            bool ownTree = !ServiceLocator.Instance().ContainsService<IWorkstationViewPresenterService>();
            if (ownTree)
                ServiceLocator.Instance().AddService(NoMainWindow<IWorkstationViewPresenterService>.Service);
            string app = NewFolder("vc");
            string version = app + Vc.RelativeVersionPath + "\\V1";
            Write(version + "\\rootfs\\bin\\controller.exe", "controller");
            Write(version + "\\rootfs\\mnt\\robotcfg\\InoControlConf\\robotConf\\initConf\\motioncfg.ini", "Cycle=4\n");
            Write(version + "\\motion\\dsp_Six.exe", "motion server");
            Write(version + Vc.Rel_RP_Body_Src + "\\ArticulatedArm_A\\IR-R7-70.json", "{\"body\":1}");

            var vc = new Vc { DeviceName = "Robot1", SystemPath = app + Vc.RelativeSystemPath + "\\Robot1", RobotType = "IR-R7-70" };
            vc.CreateFileByDeviceName(vc.DeviceName, app + Vc.RelativeSystemPath);
            using (var done = new AutoResetEvent(false))
            {
                Wait(vc.CopyDirectoryAsync(version + "\\rootfs", vc.SystemPath, done, "bin"));
                Wait(vc.CopyDirectoryAsync(version + "\\rootfs\\bin", vc.SystemPath + "\\usr\\lib", done, "media;mnt;SystemInfo"));
                Wait(vc.CopyDirectoryAsync(version + "\\motion", vc.SystemPath + "\\usr\\lib", Vc.tstrSixJoint, vc, done));
                Wait(vc.CopyDirectoryAsync(version + Vc.Rel_RP_Body_Src, vc.SystemPath + "\\robotConf", vc.RobotType, "MachineParams.json", done));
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
            Assert.False(Wait(controller.Connect(new ConnectParameters { Ip = vc.Ip, Port = vc.Port }, false)));
            Assert.False(controller.IsConnected());

            using (var started = new AutoResetEvent(false))
            {
                Wait(vc.OpenVritualControllerExeAsync(vc.SystemPath + "\\usr\\lib", vc.ServerExeName, started, 0));
                Wait(vc.OpenVritualControllerExeAsync(vc.SystemPath + "\\usr\\lib", vc.ControllerExeName, started, 0));
            }
            try
            {
                Assert.True(vc.CheckExeIsExist("controller"));
                Assert.True(Wait(controller.Connect(new ConnectParameters { Ip = vc.Ip, Port = vc.Port }, false, true)));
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
                if (ownTree)
                    ServiceLocator.Instance().RemoveService<IWorkstationViewPresenterService>();
            }
        }

        /// <summary>A local project is sent to the controller (its files arrive in the controller's folder) and
        /// taken back as the project the controller uses (its files come back equal).</summary>
        [Fact]
        public void ProjectIsSentToTheControllerAndTakenBack()
        {
            string root = NewFolder("rc");
            File.WriteAllText(Path.Combine(root, ".ftpusers"), RobotController.FtpUser + ":" + RobotController.FtpPwd + "\n");
            Environment.SetEnvironmentVariable("RobotControllerRoot", root);
            string dir = NewFolder("Demo");
            string prj = Path.Combine(dir, "Demo.prj");
            var data = new RcProjectData();
            data.ProgramFiles.Add("main.pro");
            File.WriteAllText(prj, Newtonsoft.Json.JsonConvert.SerializeObject(data));
            File.WriteAllText(Path.Combine(dir, "main.pro"), "MoveJ P1\r\n");
            Write(Path.Combine(dir, "Data", "JP.pts"), "JP1=0,0,0,0,0,0\r\n");
            ServiceLocator.Instance().AddService<ITabbedControlViewPresenterService>(new NoDocumentsOpen());
            try
            {
                Controller controller = NewController();
                Assert.True(Wait(controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 3333 }, false, true)));
                FennoRex.VirtualController.Instance.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
                RcProject project = controller.GetDefaultRcProject();
                Assert.True(project.Open(prj));

                var flags = new sbyte[Braneza.DralaRaLab.BLL.Core.Project.SynFlagsCount];
                for (int i = 0; i < 4; i++) flags[i] = 1;
                var state = M_RcProjectParseState.Err;
                Assert.True(project.SynProjectToController(flags, ref state));
                string sent = File.ReadAllText(prj);
                string remote = Path.Combine(root, "TeachProgram", "Demo");
                Assert.Equal("MoveJ P1\r\n", File.ReadAllText(Path.Combine(remote, "main.pro")));
                Assert.Equal(sent, File.ReadAllText(Path.Combine(remote, "Demo.prj")));
                Assert.True(File.Exists(Path.Combine(remote, "Data", "JP.pts")));

                File.WriteAllText(Path.Combine(dir, "main.pro"), "changed here");
                File.Delete(Path.Combine(dir, "Data", "JP.pts"));
                Assert.True(project.LoadTheUsingProjFromRc());
                Assert.Equal(prj, project.FullName);
                Assert.Equal("MoveJ P1\r\n", File.ReadAllText(Path.Combine(dir, "main.pro")));
                Assert.Equal("JP1=0,0,0,0,0,0\r\n", File.ReadAllText(Path.Combine(dir, "Data", "JP.pts")));
                Assert.Equal(sent, File.ReadAllText(prj));
                controller.Disconnect(false);
            }
            finally
            {
                ServiceLocator.Instance().RemoveService<ITabbedControlViewPresenterService>();
                FennoRex.VirtualController.Instance.ControlAuthority = 0;
                Environment.SetEnvironmentVariable("RobotControllerRoot", null);
                Directory.Delete(root, true);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>The IDE's document tabs with no document open.</summary>
        private class NoDocumentsOpen : ITabbedControlViewPresenterService
        {
            public void StartUp() { }
            public void TearDown() { }
            public void SetDocumentsReadOnly(string rule, bool readOnly) { }
            public void SetDocumentActivate(string name) { }
            public void AddDocument(object document, bool isViewFloat = false, bool isActive = true) { }
            public bool HasName(string name) => false;
            public void SetBreakpointFlag(bool enable) { }
            public void ClearBreakPoints() { }
            public bool IsActivate(string name) => false;
            public bool IsVisible(string name) => false;
            public bool HasNameWithOutExtension(string name) => false;
            public object GetPresenterOf(string name) => null;
            public IList<object> GetPresentersWithOutExtensionOf(string name) => new List<object>();
            public object GetCurrentDocument() => null;
            public void RenameDocument(Rename rename) { }
            public void CloseDocument(string name) { }
            public void ClosePluginDocument(string name) { }
            public void CloseDocumentsThatMatch(string rule) { }
            public void CloseAllDocumnets() { }
            public IDocument CurrentDocument => null;
            public void SetProgramDocLineNumber(string fileName, int lineNum) { }
            public object[] GetAllDocumentPresenters() => new object[0];
            public SynchronizationContext SynContext => null;
        }
    }
}
