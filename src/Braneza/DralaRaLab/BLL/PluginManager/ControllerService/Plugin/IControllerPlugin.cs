/*
 * Tells the controller about plugin install, upgrade and uninstall. Install and upgrade also pass
 * a file list by ref.
 */
namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService.Plugin
{
    public interface IControllerPlugin
    {
        bool NotifyControllerPluginInstall(string pluginID, ref string[] files);
        bool NotifyControllerPluginUpgrade(string pluginID, ref string[] files);
        bool NotifyControllerPluginUninstall(string pluginID);
    }
}
