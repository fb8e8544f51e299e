using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>The restart helper as the IDE starts it: "1,&lt;pid&gt;" from the install folder; what it
    /// refuses (the restart itself: RestartJobsTests).</summary>
    public class RestartHelperTests
    {
        private static string Helper => Path.Combine(AppContext.BaseDirectory, "Braneza.DralaRaLab.UI.Restart.exe");

        /// <summary>An install folder whose RobotLab.exe only leaves a mark that it was started.</summary>
        private static string InstallFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "restart-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string exe = Path.Combine(dir, "RobotLab.exe");
            File.WriteAllText(exe, "#!/bin/sh\ntouch \"$(dirname \"$0\")/started\"\n");
            Process.Start("chmod", "+x \"" + exe + "\"").WaitForExit();
            return dir;
        }

        /// <summary>Runs the helper in a terminal (script), as the IDE does: it waits on a key press while it
        /// watches. Returns whether RobotLab.exe was started, then ends the terminal.</summary>
        private static bool RunHelper(string dir, string args)
        {
            var info = new ProcessStartInfo("script", "-qec \"mono '" + Helper + "' '" + args + "'\" /dev/null")
            {
                WorkingDirectory = dir, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
            };
            info.EnvironmentVariables["TERM"] = "xterm";
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            string mark = Path.Combine(dir, "started");
            using (var p = Process.Start(info))
            {
                for (int i = 0; i < 200 && !File.Exists(mark); i++) Thread.Sleep(100);
                p.StandardInput.Close();
                if (!p.WaitForExit(10000)) p.Kill();
            }
            return File.Exists(mark);
        }

        [Theory]
        [InlineData("")]
        [InlineData("1,abc")]
        [InlineData("2,1")]
        public void BadArgumentsStartNothing(string args)
        {
            Assert.False(RunHelper(InstallFolder(), args));
        }
    }
}
