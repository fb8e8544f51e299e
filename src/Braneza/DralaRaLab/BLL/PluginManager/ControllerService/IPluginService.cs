/*
 * Adds per-plugin status queries to the controller plugin notifications. Each query takes a plugin
 * ID, fills an M_PluginOperationResult passed by ref, and returns a bool. The PluginManager
 * namespace has another interface with the same name.
 */
using Braneza.DralaRaLab.BLL.PluginManager.ControllerService.Plugin;
using InoRobProcessManager;

namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService
{
    public interface IPluginService : IControllerPlugin
    {
        bool PluginInstallState(string pluginID,ref M_PluginOperationResult result);
        bool PluginUpgradeState(string pluginID, ref M_PluginOperationResult result);
        bool PluginUninstallState(string pluginID, ref M_PluginOperationResult result);
        bool PluginIsInstallState(string pluginID, ref M_PluginOperationResult result);
        bool PluginUpgrade(string pluginID, ref string[] files);
    }
}
