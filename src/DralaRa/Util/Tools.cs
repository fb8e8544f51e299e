using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DralaRa.Util
{
    /// <summary>
    /// 程序工具
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// 重启RobotLab: starts the restart helper beside the program with "1,&lt;pid&gt;" from the
        /// program's folder (the helper waits for this process to end, then starts RobotLab.exe from
        /// its working folder), then ends this program's message loops.
        /// </summary>
        public static void RestartRobotlab()
        {
            string folder = Application.StartupPath;
            var info = new ProcessStartInfo(Path.Combine(folder, "Braneza.DralaRaLab.UI.Restart.exe"), "1," + Process.GetCurrentProcess().Id)
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
            };
            Process.Start(info);
            Application.Exit();
        }
    }
}
