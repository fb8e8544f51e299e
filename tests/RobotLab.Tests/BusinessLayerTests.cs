using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.InterpreterSyntax;
using MelraLia;
using TelveRia;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>The business layer: IDE settings, the data item tree, the logger, the interpreter facade.</summary>
    public class BusinessLayerTests
    {
        /// <summary>The start reads the IDE settings and the IDE saves them on exit: what was saved is read again,
        /// and a missing file gives the defaults.</summary>
        [Fact]
        public void IdeConfigSavedIsReadAgain()
        {
            string file = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, IdeConfig.FileName);
            File.Delete(file);
            IdeConfig.Refresh();
            Assert.Equal(21, IdeConfig.Data.RemoteFtpPort);
            Assert.Empty(IdeConfig.Data.RecentRcSolutionFullNames);

            IdeConfig.Data.RobotName = "IR-S4-60";
            IdeConfig.Data.AxisCount = 4;
            IdeConfig.Data.MsgServerActive = true;
            IdeConfig.Data.RecentRcSolutionFullNames = new List<string> { @"C:\a\one.sln", @"C:\b\two.sln" };
            IdeConfig.Save();

            IdeConfig.Data.RobotName = "changed in memory";
            IdeConfig.Refresh();
            Assert.Equal("IR-S4-60", IdeConfig.Data.RobotName);
            Assert.Equal(4, IdeConfig.Data.AxisCount);
            Assert.True(IdeConfig.Data.MsgServerActive);

            IdeConfig.ClearThisItem(@"C:\a\one.sln");
            IdeConfig.Refresh();
            Assert.Equal(new[] { @"C:\b\two.sln" }, IdeConfig.Data.RecentRcSolutionFullNames);
            File.Delete(file);
            IdeConfig.Refresh(); // the defaults again (a six-axis robot) for the tests after this one
        }

        /// <summary>The station booked speed as the control-authority manager sets and reads it: by path code through
        /// the data item tree (workstation, controller, system module) to the stand-in controller and back.</summary>
        [Fact]
        public void CommandSetIsReadBackThroughTheDataItemTree()
        {
            Assert.True(MController.GetInstance().GetConnection().Connect("127.0.0.1", 0));
            string root = Command.CreateSubItem(null, null);
            string controller = Command.CreateSubItem(root, null);
            string sys = Command.GetItemPathCode(controller, M_ITEM.ID_SYS);
            Assert.Equal((uint)NodeItemType.SYS_CONFIG, Command.GetNodeItemType(sys));

            Assert.Equal(0, Command.SetData(sys, M_MEMBER_ID.ID_CTL_AUTHORITY_SET_WORK_STATION_SPEED, 35));
            object speed = new object();
            Assert.Equal(0, Command.GetData(sys, M_MEMBER_ID.ID_SYS_CONFIG_REMOTE_CTRL_WORK_STATION_SPEED, ref speed));
            Assert.Equal(35, (int)speed);

            Assert.Equal(-1, Command.SetData("no such path", M_MEMBER_ID.ID_CTL_AUTHORITY_SET_WORK_STATION_SPEED, 35));
        }

        /// <summary>伺服状态监控: an axis's servo state read while the controller's link is down is reported as failed,
        /// not handed out as the state last read for another axis.</summary>
        [Fact]
        public void ServoStateOfAnAxisNotReadIsReportedAsFailed()
        {
            var vc = FennoRex.VirtualController.Instance;
            Braneza.DralaRaLab.BLL.ControllerManager.Controller controller = TestUi.ConnectedController();
            try
            {
                string servo = Command.GetItemPathCode(Command.GetItemPathCode(controller.PathCode, (uint)NodeItemType.MONITOR),
                    (uint)NodeItemType.MONITOR_SERVO);
                var j1 = new M_SERVO_AXIS_STATE();
                j1.stStateItem[0].cStateItem[0] = (sbyte)'5';
                vc.Write("ServoStateByAxis[0,25]", j1);
                object data = new object();
                Assert.Equal(0, Command.GetData(servo, (uint)MonitorServoParaType.SERVO_AXIS_STATE, ref data, new object[] { 0, 25 }));
                Assert.Equal((sbyte)'5', ((M_SERVO_AXIS_STATE)data).stStateItem[0].cStateItem[0]);
                vc.Connected = false;
                data = new object();
                Assert.NotEqual(0, Command.GetData(servo, (uint)MonitorServoParaType.SERVO_AXIS_STATE, ref data, new object[] { 1, 25 }));
                Assert.Null(data as M_SERVO_AXIS_STATE);
            }
            finally
            {
                vc.Connected = true;
                vc.Remove("ServoStateByAxis");
                controller.Disconnect(false);
            }
        }

        /// <summary>Records what the logger sends to the output window.</summary>
        private class OutputRecorder : IOutputViewPresenterService
        {
            public readonly List<string> Lines = new List<string>();
            public void StartUp() { }
            public void TearDown() { }
            public void PrintText(InoLogLevel level, string msg) { Lines.Add(level + "|" + msg); }
            public void PrintTexts(InoLogLevel level, IList<string> msgs) { foreach (var m in msgs) PrintText(level, m); }
        }

        /// <summary>The logger prints each kind of message to the output window at its level (messages,
        /// warnings, errors; debug and RcPrint text as normal), drops blank text, and an explicit level is kept.</summary>
        [Fact]
        public void LoggerPrintsEachKindAtItsLevel()
        {
            var output = new OutputRecorder();
            ServiceLocator.Instance().AddService<IOutputViewPresenterService>(output);
            try
            {
                Logger.PrintMessage("m1");
                Logger.PrintWarning("w1");
                Logger.PrintError("e1");
                Logger.PrintDebugInfo("d1");
                Logger.PrintRcPrint("r1");
                Logger.PrintMessage(InoLogLevel.RcPrint, "r2");
                Logger.PrintError("   ");
                Assert.Equal(new[] { "Message|m1", "Warning|w1", "Error|e1", "Normal|d1", "Normal|r1", "RcPrint|r2" }, output.Lines);
            }
            finally
            {
                ServiceLocator.Instance().RemoveService<IOutputViewPresenterService>();
            }
        }

        /// <summary>The logger writes messages, errors and exceptions to the day's log file, each marked with its level.</summary>
        [Fact]
        public void LoggerWritesLevelsToLogFile()
        {
            // The file is named for the day the service started, which a run over midnight tells from today.
            object day = typeof(LogService).GetProperty("StartUpDate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(LogService.Instance());
            string tag = Guid.NewGuid().ToString("N");
            Logger.LogMessage("message " + tag);
            Logger.LogError("error " + tag);
            Logger.LogException(new InvalidOperationException("exception " + tag));
            Logger.LogWrite();
            string file = Path.Combine(Environment.CurrentDirectory, @"Log\", "Log" + day + ".txt");
            string[] lines = new string[0];
            for (int i = 0; i < 30 && lines.Length < 3; i++)
            {
                Thread.Sleep(100);
                lines = File.ReadAllLines(file).Where(l => l.Contains(tag)).ToArray();
            }
            Assert.Equal(3, lines.Length);
            Assert.EndsWith(" [Message] message " + tag, lines[0]);
            Assert.EndsWith(" [Error] error " + tag, lines[1]);
            Assert.Contains(" [Exception] System.InvalidOperationException: exception " + tag, lines[2]);
        }

        /// <summary>Building one program: the interpreter's syntax error reaches the IDE through RcInterpreter with
        /// the file, its line and the message, and the build fails.</summary>
        [Fact]
        public void RcInterpreterPassesParseErrorToCaller()
        {
            string folder = Path.Combine(Path.GetTempPath(), "rcinterp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "main.pro");
            File.WriteAllLines(file, new[] { "Start;", "    MoveJ p1", "End;" });
            var errors = new List<BuildErrorInfo>();
            var cleared = new List<string>();
            EventHandler onError = (sender, e) => errors.Add((BuildErrorInfo)sender);
            EventHandler onClear = (sender, e) => cleared.Add((string)sender);
            RcInterpreter.Inst().OutputErrorsEvent += onError;
            RcInterpreter.Inst().ClearErrMarks += onClear;
            try
            {
                var info = new M_PraseInfo();
                Assert.False(RcInterpreter.PraseAProgram(file, ref info));
                Assert.Equal(new[] { file }, cleared);
                var error = Assert.Single(errors);
                Assert.Equal("main", error.FileName);
                Assert.Equal(file, error.FullFileName);
                Assert.Equal(2, error.LineNum);
                Assert.Equal(DTOTools.GTR("语句缺少结束符';'"), error.Info);
            }
            finally
            {
                RcInterpreter.Inst().OutputErrorsEvent -= onError;
                RcInterpreter.Inst().ClearErrMarks -= onClear;
                Directory.Delete(folder, true);
            }
        }
    }
}
