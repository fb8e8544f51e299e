using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraEditors;
using MelraLia;
using Xunit;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>
    /// The IDE started again, from a copy of the program's folder: after the local settings rewrote its configuration,
    /// and by the restart helper that a language change starts.
    /// </summary>
    public class RestartJobsTests
    {
        /// <summary>A copy of the program's folder (the tests' output holds the program and the files it reads),
        /// without what a run leaves there.</summary>
        private static string ProgramFolder()
        {
            string to = Path.Combine(Path.GetTempPath(), "restart-ide-" + Guid.NewGuid().ToString("N"));
            Shell("cp", "-a \"" + Path.Combine(AppContext.BaseDirectory, ".") + "\" \"" + to + "\"");
            foreach (string left in new[] { "Log", "Layout", "StartFlag", "RobotController" })
                if (Directory.Exists(Path.Combine(to, left))) Directory.Delete(Path.Combine(to, left), true);
            return to;
        }

        /// <summary>Runs a shell tool to its end: the pictures' names hold '\\', which Mono (MONO_IOMAP) takes as a
        /// separator in a full path, so its own file calls would not find them.</summary>
        private static void Shell(string tool, string args)
        {
            Process.Start(new ProcessStartInfo(tool, args) { UseShellExecute = false }).WaitForExit();
        }

        /// <summary>Whether the IDE started in dir showed its main window (which writes the default layout of the
        /// current language, Layout/&lt;code&gt;_LayoutDefault.xml, into its working folder) within two minutes;
        /// then ends it (its process id names its file in StartFlag/) and removes the folder.</summary>
        private static bool IdeCameUp(string dir, string language)
        {
            string layout = Path.Combine(dir, "Layout", language + "_LayoutDefault.xml");
            for (int i = 0; i < 1200 && !File.Exists(layout); i++) Thread.Sleep(100);
            bool up = File.Exists(layout);
            string flags = Path.Combine(dir, "StartFlag");
            foreach (string flag in Directory.Exists(flags) ? Directory.GetFiles(flags) : new string[0])
                try
                {
                    var ide = Process.GetProcessById(int.Parse(Path.GetFileName(flag)));
                    ide.Kill();
                    ide.WaitForExit(10000);
                }
                catch (ArgumentException) { }
            Shell("rm", "-rf \"" + dir + "\"");
            return up;
        }

        /// <summary>关于 -> 设置: a manager saves the exit settings and the connection lock, which rewrites the
        /// program's configuration (Configuration.Save keeps only the sections it knows) and shows them saved; the
        /// program starts again on that configuration.</summary>
        [Fact]
        public void TheIdeStartsAgainAfterTheLocalSettingsAreSaved()
        {
            string config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            string saved = File.ReadAllText(config);
            using (var window = new StartWindowTests())
            {
                FrameMain main = window.Start();
                window.Click("barButtonLocalSetting");
                LocalSettingView view = Find<LocalSettingView>(main);
                var user = ControllerManager.GetActiveController().UserAuthority;
                M_EUSER_MODE before = user.Authority;
                user.Authority = M_EUSER_MODE.USER_MANAGE;
                try
                {
                    Find<CheckEdit>(view, "checkEdit_Pallet").Checked = true;
                    Find<SimpleButton>(view, "simpleButton_ExitConfig_Save").PerformClick();
                    Find<CheckEdit>(view, "checkEdit_ConnectionLock").Checked = true;
                    Assert.NotEqual(saved, File.ReadAllText(config));
                    // Both boxes show what was saved.
                    Assert.True(Find<CheckEdit>(view, "checkEdit_Pallet").Checked && Find<CheckEdit>(view, "checkEdit_ConnectionLock").Checked);

                    string dir = ProgramFolder();
                    File.Copy(config, Path.Combine(dir, "RobotLab.exe.config"), true);
                    var ide = new ProcessStartInfo("mono", "RobotLab.exe") { WorkingDirectory = dir, UseShellExecute = false };
                    ide.EnvironmentVariables.Remove("RobotControllerRoot"); // its controller's folder is its own (another test may set one)
                    Process.Start(ide);
                    Assert.True(IdeCameUp(dir, "ZH-CN"));
                }
                finally
                {
                    user.Authority = before;
                    File.WriteAllText(config, saved);
                    ConfigurationManager.RefreshSection("appSettings");
                }
            }
        }

        /// <summary>关于 -> 语言设置 -> 应用: the IDE switched the controller's language and started the restart
        /// helper with "1,&lt;its pid&gt;" from its folder, in a terminal; once it has ended, the helper brings it back
        /// from that folder, in the language the controller now holds.</summary>
        [Fact]
        public void TheRestartHelperBringsTheIdeBackInTheControllersLanguage()
        {
            string dir = ProgramFolder();
            Directory.CreateDirectory(Path.Combine(dir, "RobotController"));
            File.WriteAllText(Path.Combine(dir, "RobotController", "CurrentLanguage"), "EN");
            var old = Process.Start("true");
            old.WaitForExit();
            // The terminal's shell stays, so the IDE the helper starts keeps the terminal after the helper ends.
            var info = new ProcessStartInfo("script", "-qec \"mono Braneza.DralaRaLab.UI.Restart.exe 1," + old.Id + "; sleep 300\" /dev/null")
            {
                WorkingDirectory = dir, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
            };
            info.EnvironmentVariables["TERM"] = "xterm";
            info.EnvironmentVariables.Remove("RobotControllerRoot"); // its controller's folder is its own (another test may set one)
            using (var terminal = Process.Start(info))
            {
                terminal.BeginOutputReadLine();
                try { Assert.True(IdeCameUp(dir, "EN")); }
                finally { terminal.Kill(); }
            }
        }
    }
}
