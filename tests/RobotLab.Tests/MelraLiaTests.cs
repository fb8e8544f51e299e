using System;
using System.IO;
using MelraLia;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>
    /// The controller client library (MelraLia) as the IDE uses it: MController's sub-objects,
    /// DataSerManage and MFtpClient, over the in-process virtual controller.
    /// </summary>
    public class MelraLiaTests
    {
        private static MController Connected()
        {
            MController controller = MController.GetInstance();
            Assert.True(controller.GetConnection().Connect("127.0.0.1", 0));
            return controller;
        }

        [Fact]
        public void ConnectReportsConnectedAndRaisesStatusChanged()
        {
            MConnection connection = MController.GetInstance().GetConnection();
            connection.Disconnect();
            object reported = null;
            EventHandler handler = (sender, e) => reported = sender;
            connection.ConnectionStatusChanged += handler;
            try
            {
                Assert.True(connection.Connect("127.0.0.1", 0));
            }
            finally
            {
                connection.ConnectionStatusChanged -= handler;
            }
            Assert.Equal(MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED, connection.GetConnectionStatus());
            Assert.Equal(MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED, reported);
            Assert.Equal("127.0.0.1", connection.GetIp());
        }

        /// <summary>The mode written through DataSerManage is what MRunMode reads, and ModeChanged fires.</summary>
        [Fact]
        public void RunModeChangedThroughDataSerManageIsReadByRunMode()
        {
            MRunMode runMode = Connected().GetRunMode();
            object reported = null;
            EventHandler handler = (sender, e) => reported = sender;
            runMode.ModeChanged += handler;
            try
            {
                Assert.Equal(0, DataSerManage.Inst().MChangeMode((int)M_RunMode.RUN_MODE_TEACH_RUN));
            }
            finally
            {
                runMode.ModeChanged -= handler;
            }
            Assert.Equal(M_RunMode.RUN_MODE_TEACH_RUN, runMode.GetMode());
            Assert.Equal(M_RunMode.RUN_MODE_TEACH_RUN, reported);
            DataSerManage.Inst().MChangeMode((int)M_RunMode.RUN_MODE_TEACH); // teaching, as the controller starts
        }

        [Fact]
        public void ToolDataWrittenIsReadBackAndToolDataChangedFires()
        {
            MTool tool = Connected().GetTool();
            var data = new M_ToolData { RobHold = true };
            data.TFrame.Data[2] = 125.5;
            data.TLoad.mass = 3.25;
            data.TLoad.cog[0] = 10;
            object changedId = null;
            EventHandler handler = (sender, e) => changedId = sender;
            tool.ToolDataChanged += handler;
            try
            {
                Assert.True(tool.SetToolParam(3, data));
            }
            finally
            {
                tool.ToolDataChanged -= handler;
            }
            var read = new M_ToolData();
            Assert.True(tool.GetToolParam(3, ref read));
            Assert.True(read.RobHold);
            Assert.Equal(125.5, read.TFrame.Data[2]);
            Assert.Equal(3.25, read.TLoad.mass);
            Assert.True(read.Compare(data));
            Assert.Equal((ushort)3, changedId);
        }

        [Fact]
        public void ToolIdOutsideTheControllersToolsIsRefused()
        {
            MTool tool = Connected().GetTool();
            var read = new M_ToolData();
            Assert.False(tool.SetCurrentId(tool.GetCount()));
            Assert.False(tool.GetToolParam(tool.GetCount(), ref read));
        }

        /// <summary>Calls while not connected are refused and leave the controller's state unchanged.</summary>
        [Fact]
        public void CallsWhileNotConnectedAreRefused()
        {
            MController controller = Connected();
            DataSerManage.Inst().MChangeMode((int)M_RunMode.RUN_MODE_TEACH);
            controller.GetConnection().Disconnect();
            try
            {
                Assert.NotEqual(0, DataSerManage.Inst().MChangeMode((int)M_RunMode.RUN_MODE_HOMING));
                Assert.False(controller.GetTool().SetToolParam(1, new M_ToolData()));
                Assert.Equal(M_RunMode.RUN_MODE_TEACH, controller.GetRunMode().GetMode());
                Assert.Equal(MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CLOSED, controller.GetConnection().GetConnectionStatus());
            }
            finally
            {
                controller.GetConnection().Connect("127.0.0.1", 0);
            }
        }

        private static string ControllerFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "robotcontroller-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            File.WriteAllText(Path.Combine(root, ".ftpusers"), "robot:secret\n");
            Environment.SetEnvironmentVariable("RobotControllerRoot", root);
            return root;
        }

        [Fact]
        public void FtpPutListAndGetAFile()
        {
            string root = ControllerFolder();
            string local = Path.Combine(root + "-local.txt");
            File.WriteAllText(local, "MoveJ p1;");
            using (var ftp = new MFtpClient())
            {
                Assert.True(ftp.LogOn("127.0.0.1", 21, "robot", "secret"));
                Assert.True(ftp.MakeDir("Program"));
                Assert.True(ftp.Cd("Program"));
                Assert.True(ftp.PutFile("main.prg", local));
                string[] names = new string[0];
                Assert.True(ftp.List(ref names));
                Assert.Equal(new[] { "main.prg" }, names);
                string back = local + ".back";
                Assert.True(ftp.GetFile("main.prg", back));
                Assert.Equal("MoveJ p1;", File.ReadAllText(back));
                Assert.False(ftp.GetFile("missing.prg", back));
            }
            Assert.Equal("MoveJ p1;", File.ReadAllText(Path.Combine(root, "Program", "main.prg")));
        }

        [Fact]
        public void FtpLogOnWithAWrongPasswordIsRefused()
        {
            ControllerFolder();
            using (var ftp = new MFtpClient())
            {
                Assert.False(ftp.LogOn("127.0.0.1", 21, "robot", "wrong"));
                Assert.False(ftp.MakeDir("Program"));
            }
        }


        [Fact]
        public void FieldBusIoConfigFileRoundTripsWithItsHeader()
        {
            string file = Path.Combine(Path.GetTempPath(), "fbio-" + Guid.NewGuid().ToString("N") + ".dat");
            Assert.Equal(0, MFieldBusFunIoCfgFile.ToFile(file, "{\"io\":[1,2]}", "ROB_A", "2.1"));
            string content = "";
            var info = new MFileInfo();
            Assert.Equal(0, MFieldBusFunIoCfgFile.FromFile(file, ref content, ref info));
            Assert.Equal("{\"io\":[1,2]}", content);
            Assert.Equal(MFieldBusFunIoCfgFile.FileType(), info.FileType);
            Assert.Equal(MFieldBusFunIoCfgFile.MajVersion(), info.MajVersion);
            Assert.Equal("ROB_A", info.RobotName);
            Assert.True(info.CheckResult);
        }

        /// <summary>A file whose data was changed after it was written fails the data check.</summary>
        [Fact]
        public void FieldBusIoConfigFileWithChangedDataFailsTheCheck()
        {
            string file = Path.Combine(Path.GetTempPath(), "fbio-" + Guid.NewGuid().ToString("N") + ".dat");
            Assert.Equal(0, MFieldBusFunIoCfgFile.ToFile(file, "{\"io\":[1,2]}", "ROB_A", "2.1"));
            File.WriteAllText(file, File.ReadAllText(file).Replace("[1,2]", "[1,3]"));
            string content = "";
            var info = new MFileInfo();
            Assert.Equal(0, MFieldBusFunIoCfgFile.FromFile(file, ref content, ref info));
            Assert.False(info.CheckResult);
        }

        /// <summary>A user's password is what was written for that user mode; a mode without one has none to match.</summary>
        [Fact]
        public void UserPasswordIsReadBackOnlyForTheModeItWasWrittenFor()
        {
            Connected();
            DataSerManage data = DataSerManage.Inst();
            Assert.Equal(0, data.MWriteUserPwd(new M_USER_PWD { eUserMode = M_EUSER_MODE.USER_MANAGE, Pwd = "m-123" }));
            var read = new M_USER_PWD { eUserMode = M_EUSER_MODE.USER_MANAGE };
            Assert.Equal(0, data.MReadUserPwd(ref read));
            Assert.Equal("m-123", read.Pwd);
            var other = new M_USER_PWD { eUserMode = M_EUSER_MODE.USER_FACTORY };
            Assert.NotEqual(0, data.MReadUserPwd(ref other));
            Assert.Null(other.Pwd);
        }
            /// <summary>
        /// A safety parameter reaches the controller only after the safety password was checked in
        /// the same connection; what was written is what MRead brings back over local edits.
        /// </summary>
        [Fact]
        public void SafetyParameterIsWrittenOnlyAfterThePasswordCheckAndReadsBack()
        {
            MController controller = Connected();
            FennoRex.VirtualController.Instance.Write("SafeParaPassword", 246810u);
            controller.GetConnection().Disconnect();
            Connected();
            MSafeParaSettingMgr mgr = controller.GetSafeParaSettingMgr();
            int[] ids = { (int)MSafeParaId.StopConf };
            var stop = new M_STOPCONF { u32TimeOut0 = 300 };
            mgr.MSet_SP_STOPCONF(ref stop);

            Assert.NotEqual(0, mgr.MWrite(ids));
            uint wrong = 135790;
            Assert.NotEqual(0, mgr.MCheckSafeParaPassword(ref wrong));
            Assert.NotEqual(0, mgr.MWrite(ids));
            uint right = 246810;
            Assert.Equal(0, mgr.MCheckSafeParaPassword(ref right));
            Assert.Equal(0, mgr.MCheckSafeParaPassword());
            Assert.Equal(0, mgr.MWrite(ids));

            stop.u32TimeOut0 = 50;
            mgr.MSet_SP_STOPCONF(ref stop);
            Assert.Equal(0, mgr.MRead((int)MSafeParaId.StopConf, 0, 1));
            var readBack = new M_STOPCONF();
            Assert.Equal(0, mgr.MGet_SP_STOPCONF(ref readBack));
            Assert.Equal(300u, readBack.u32TimeOut0);

            controller.GetConnection().Disconnect();
            Connected();
            Assert.NotEqual(0, mgr.MCheckSafeParaPassword());
            Assert.NotEqual(0, mgr.MWrite(ids));
        }
    }
}
