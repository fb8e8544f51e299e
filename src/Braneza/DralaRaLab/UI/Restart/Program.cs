/*
 * Waits for a given process to end, then relaunches RobotLab.exe from the current directory. Main
 * parses the argument and passes the target process ID to a background thread through a static
 * field. That thread polls every 300 ms. When the ID is gone, it starts the program and exits;
 * after 10 seconds, it exits without starting it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Braneza.DralaRaLab.UI.Restart
{
    class Program
    {
        /// <summary>
        /// Seconds to wait for the target process to end before giving up without relaunching.
        /// </summary>
        private const int TIMEOUT = 10;
        private static int LastProcessID;
        static void Main(string[] args)
        {
            if (args == null || args.Length == 0 || args[0].Length == 0)
            {
                return;
            }

            // Expected form is "mode,pid", e.g. "1,4312"; any mode other than "1" does nothing.
            string[] par = args[0].Split(',');
            if (par == null || par.Length < 2)
            {
                return;
            }

            if (par[0] == "1")
            {
                if (!Int32.TryParse(par[1], out LastProcessID))
                {
                    return;
                }

                if (LastProcessID == 0)
                {
                    return;
                }

                Thread thread = new Thread(new ThreadStart(restartLastProcess));
                thread.IsBackground = true;
                thread.Start();

                // The watcher is a background thread and cannot keep the process alive, so this
                // blocks until the watcher exits or a key is pressed.
                Console.ReadKey();
                
            }
        }

       
        private static void restartLastProcess()
        {
            DateTime startTime = DateTime.Now;
            while (true)
            {
                if (!processIsExist(LastProcessID))
                {
                    Process.Start(Path.Combine(System.Environment.CurrentDirectory, "RobotLab.exe"));
                    Environment.Exit(0);
                    Process.GetCurrentProcess().Kill();

                    break;
                }
                else if (DateTime.Now > startTime.AddSeconds(TIMEOUT))
                {
                    Environment.Exit(0);
                    Process.GetCurrentProcess().Kill();

                    break;
                }
                else
                {
                    Thread.Sleep(300);
                }
            }
        }

        /// <summary>
        /// Returns false on an empty process list, which the caller treats as the process having
        /// ended.
        /// </summary>
        private static bool processIsExist(int processID)
        {
            Process[] processes = Process.GetProcesses();
            if (processes == null || processes.Length == 0)
            {
                return false;
            }

            foreach (Process p in processes)
            {
                if (p == null)
                {
                    continue;
                }

                if (p.Id == processID)
                {
                    return true;
                }
            }

            return false;
        }


    }
}
