/*
 * Passes plugin install, upgrade and uninstall requests, and their state queries, straight to the
 * plugin manager taken from MProcessService on each call, returning its bool result unchanged. The
 * ref arrays and result objects are passed on by ref, so whatever the manager assigns to them
 * reaches the caller. The class keeps no state besides its one shared instance.
 */
using Braneza.DralaRaLab.BLL.ICore;
using Braneza.DralaRaLab.BLL.PluginManager.ControllerService.Plugin;
using InoRobProcessManager;

namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService
{
    /// <summary>
    /// Forwards plugin install, upgrade and uninstall requests to the controller's plugin manager.
    /// </summary>
    public class PluginService : IPluginService, IControllerPlugin
    {
        /// <summary>
        /// Built once when the class is first used; GetInstance always hands out this same object.
        /// </summary>
        private static readonly PluginService Singleton = new PluginService();
        public static PluginService GetInstance() => Singleton;

        /// <summary>
        /// files is passed by ref, so the manager can replace the array the caller holds.
        /// </summary>
        public bool NotifyControllerPluginInstall(string pluginID, ref string[] files)
        {
            return MProcessService.GetInstance().GetPluginManager().PluginInstall(pluginID, ref files);
        }

        public bool PluginInstallState(string pluginID, ref M_PluginOperationResult result)
        {
            return MProcessService.GetInstance().GetPluginManager().PluginInstallState(pluginID, ref result);

        }

        /// <summary>
        /// Calls the manager's PluginIsInstallState, a separate method from the PluginInstallState
        /// query above.
        /// </summary>
        public bool PluginIsInstallState(string pluginID, ref M_PluginOperationResult result)
        {
            return MProcessService.GetInstance().GetPluginManager().PluginIsInstallState(pluginID, ref result);
        }

        public bool NotifyControllerPluginUninstall(string pluginID)
        {
            return MProcessService.GetInstance().GetPluginManager().PluginUninstall(pluginID);
        }

        public bool PluginUninstallState(string pluginID, ref M_PluginOperationResult result)
        {
            return MProcessService.GetInstance().GetPluginManager().PluginUninstallState(pluginID, ref result);
        }

        /// <summary>
        /// NotifyControllerPluginUpgrade and PluginUpgrade make the same call.
        /// </summary>
        public bool NotifyControllerPluginUpgrade(string pluginID, ref string[] files)
        {
            return MProcessService.GetInstance().GetPluginManager().PluginUpgrade(pluginID, ref files);
        }

        public bool PluginUpgradeState(string pluginID, ref M_PluginOperationResult result)
        {
            return MProcessService.GetInstance().GetPluginManager().PluginUpgradeState(pluginID, ref result);
        }

        public bool PluginUpgrade(string pluginID, ref string[] files)
        {
            return MProcessService.GetInstance().GetPluginManager().PluginUpgrade(pluginID, ref files);
        }

    }
}
