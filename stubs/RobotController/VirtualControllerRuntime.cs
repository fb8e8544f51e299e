// Stand-in for the vendor's virtual-controller runtime (a host, not rebuilt): the motion server and
// controller executables that a created virtual controller holds under <system>\usr\lib. Starting
// one of them (its file must be there) marks it running; while "controller" runs, the in-process
// controller (VirtualController) stands for that virtual controller and accepts the connection the
// IDE makes as a virtual controller (controller type 1). Stopping "controller" ends that
// connection.
using System;
using System.Collections.Generic;
using System.IO;

namespace FennoRex
{
    public static class VirtualControllerRuntime
    {
        private static readonly List<string> _running = new List<string>();

        private static string Name(string exe)
        {
            return Path.GetFileNameWithoutExtension((exe ?? "").Replace('\\', '/')).ToLowerInvariant();
        }

        /// <summary>Starts the executable at exePath; false when there is no such file.</summary>
        public static bool Start(string exePath)
        {
            if (string.IsNullOrEmpty(exePath) || !File.Exists(exePath)) return false;
            lock (_running)
            {
                if (!_running.Contains(Name(exePath))) _running.Add(Name(exePath));
            }
            return true;
        }

        /// <summary>Whether the executable named (with or without ".exe") runs.</summary>
        public static bool IsRunning(string exeName)
        {
            lock (_running) { return _running.Contains(Name(exeName)); }
        }

        /// <summary>Whether the controller executable runs, so that a virtual controller can be reached.</summary>
        public static bool ControllerRunning { get { return IsRunning("controller"); } }

        /// <summary>Stops the executable named; stopping the controller ends a virtual controller's connection.</summary>
        public static void Stop(string exeName)
        {
            bool wasController;
            lock (_running)
            {
                wasController = Name(exeName) == "controller" && _running.Contains("controller");
                _running.Remove(Name(exeName));
            }
            var vc = VirtualController.Instance;
            if (wasController && vc.ControllerType == 1 && vc.Connected) vc.Disconnect();
        }
    }
}
