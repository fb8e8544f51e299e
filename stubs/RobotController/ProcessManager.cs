// Stand-in for InoRobProcessManager, the vendor's client of the controller's process manager: the
// IDE asks it to install, upgrade or uninstall a plug-in whose files it put by FTP into the
// controller folder "Plugins/<id>/", then polls the state of that operation. Here the virtual
// controller does the work at once: an install or upgrade succeeds only when every named file is in
// that folder, an uninstall only for an installed plug-in (its folder is removed). Nothing is
// accepted while the controller is not connected.
using System;
using System.Collections.Generic;
using System.IO;
using FennoRex;

namespace InoRobProcessManager
{
    /// <summary>State of the last operation on a plug-in: 0 running, 1 done, 2 failed.</summary>
    public struct M_PluginOperationState
    {
        public int state;
    }

    public struct M_PluginOperationResult
    {
        public M_PluginOperationState data;
    }

    public sealed class MProcessService
    {
        private static readonly MProcessService Singleton = new MProcessService();
        private readonly MPluginManager _pluginManager = new MPluginManager();

        public static MProcessService GetInstance() => Singleton;

        public MPluginManager GetPluginManager() => _pluginManager;

        /// <summary>The connected controller's software version; empty without a connection.</summary>
        public string GetControllerVersion()
        {
            var vc = VirtualController.Instance;
            return vc.Connected ? vc.ControllerVersion : string.Empty;
        }
    }

    public sealed class MPluginManager
    {
        private const int Done = 1, Failed = 2;
        private readonly HashSet<string> _installed = new HashSet<string>();
        private readonly Dictionary<string, int> _install = new Dictionary<string, int>();
        private readonly Dictionary<string, int> _upgrade = new Dictionary<string, int>();
        private readonly Dictionary<string, int> _uninstall = new Dictionary<string, int>();

        public bool PluginInstall(string pluginID, ref string[] files)
        {
            return Put(pluginID, files, _install);
        }

        public bool PluginUpgrade(string pluginID, ref string[] files)
        {
            return Put(pluginID, files, _upgrade);
        }

        public bool PluginUninstall(string pluginID)
        {
            if (!VirtualController.Instance.Connected || string.IsNullOrEmpty(pluginID)) return false;
            lock (_installed)
            {
                bool known = _installed.Remove(pluginID);
                if (known)
                {
                    string dir = VirtualController.Instance.MapPath("Plugins/" + pluginID);
                    if (Directory.Exists(dir)) Directory.Delete(dir, true);
                }
                _uninstall[pluginID] = known ? Done : Failed;
            }
            return true;
        }

        public bool PluginInstallState(string pluginID, ref M_PluginOperationResult result) => State(pluginID, _install, ref result);

        public bool PluginUpgradeState(string pluginID, ref M_PluginOperationResult result) => State(pluginID, _upgrade, ref result);

        public bool PluginUninstallState(string pluginID, ref M_PluginOperationResult result) => State(pluginID, _uninstall, ref result);

        /// <summary>Done when the plug-in is installed on the controller, failed otherwise.</summary>
        public bool PluginIsInstallState(string pluginID, ref M_PluginOperationResult result)
        {
            if (!VirtualController.Instance.Connected) return false;
            lock (_installed) result.data.state = _installed.Contains(pluginID ?? "") ? Done : Failed;
            return true;
        }

        /// <summary>
        /// The number groups of a version string, two decimal places each ("V4R24C3" gives 42403),
        /// so that versions compare as numbers; 0 when it has none.
        /// </summary>
        public int GetNumFromVersion(string version)
        {
            int num = 0, group = -1;
            foreach (char c in (version ?? "") + " ")
            {
                if (char.IsDigit(c))
                {
                    group = Math.Min(99, (group < 0 ? 0 : group) * 10 + (c - '0'));
                }
                else if (group >= 0)
                {
                    num = num * 100 + group;
                    group = -1;
                }
            }
            return num;
        }

        private bool Put(string pluginID, string[] files, Dictionary<string, int> states)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected || string.IsNullOrEmpty(pluginID)) return false;
            bool complete = true;
            foreach (string f in files ?? new string[0])
            {
                if (f != null && !File.Exists(vc.MapPath("Plugins/" + pluginID + "/" + f))) complete = false;
            }
            lock (_installed)
            {
                if (complete) _installed.Add(pluginID);
                states[pluginID] = complete ? Done : Failed;
            }
            return true;
        }

        private bool State(string pluginID, Dictionary<string, int> states, ref M_PluginOperationResult result)
        {
            if (!VirtualController.Instance.Connected) return false;
            int s;
            lock (_installed)
            {
                if (!states.TryGetValue(pluginID ?? "", out s)) return false;
            }
            result.data.state = s;
            return true;
        }
    }
}
