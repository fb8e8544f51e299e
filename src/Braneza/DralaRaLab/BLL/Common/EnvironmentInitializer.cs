/*
 * Prepares the process at start-up: it sets the working directory, appends the TeachPendant and
 * Simulator folders under it to the process Path, and picks the solution path to open from the
 * command line. It also caches whether code runs inside a designer and forwards the Closing flag
 * to DralaRaLabBllCore.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Diagnostics;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.Common
{

    public static class EnvironmentInitializer
    {
        public static string StartUpRcSolution { get; private set; } = null;
        public static void InitEnvironmentVariable(string[] args, string basePath)
        {

            System.Environment.CurrentDirectory = basePath;


            var pathEnvVar = System.Environment.GetEnvironmentVariable("Path");
            var pDLIbPath = System.Environment.CurrentDirectory;
            var teachLibPath = System.IO.Path.Combine(pDLIbPath, @"TeachPendant;");
            var simulatorPath = System.IO.Path.Combine(pDLIbPath, @"Simulator");

            if (pathEnvVar != null && !pathEnvVar.EndsWith(";"))
            {
                pathEnvVar += ";";
            }

            // With base D:\app and a Path ending in C:\x, the result ends
            // C:\x;D:\app\TeachPendant;D:\app\Simulator. If Path is unset, only the two new
            // folders remain, since concatenating null adds nothing.
            pathEnvVar = pathEnvVar + teachLibPath + simulatorPath;



            System.Environment.SetEnvironmentVariable("Path", pathEnvVar, EnvironmentVariableTarget.Process);


            // With several args, a quoted path is taken from the raw command line. Its second
            // non-blank quote-split piece is the first quoted argument after the executable. This keeps a
            // path with spaces whole.
            var quotePieces = Environment.CommandLine.Split(new[] { '"' }, StringSplitOptions.RemoveEmptyEntries).Where(p => !string.IsNullOrWhiteSpace(p)).ToArray();
            // For app.exe "D:\my dir\a.sln" x the pieces are app.exe, D:\my dir\a.sln and x, so
            // piece 1 is the path. With no quotes there is only one piece and nothing is picked;
            // with no args the value stays null.
            if (args.Length > 1 && quotePieces.Length > 1)
            {
                StartUpRcSolution = quotePieces[1];
            }
            if (args.Length == 1)
            {
                StartUpRcSolution = args[0];
                
            }

        }

        private static bool _isDesignMode = true;

        /// <summary>
        /// A design-time result is checked again on each call, while a runtime result is cached in
        /// _isDesignMode so later calls return false at once.
        /// </summary>
        public static bool IsDesignMode
        {
            get
            {
                if (!_isDesignMode)
                {
                    return false;
                }
                
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                {
                    return true;
                }

                if (Process.GetCurrentProcess().ProcessName == "devenv")
                {
                    return true;
                }

                _isDesignMode = false;

                return false;
            }
        }

        private static bool _closing;
        public static bool Closing
        {
            get => _closing;
            set
            {
                
                _closing = value;
                DralaRaLabBllCore.Closing = value;
                
            }
        }

    }
}
