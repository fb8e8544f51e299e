/*
 * Plugin lifecycle contract built on the controller notifications. Install returns a Task<bool>,
 * and uninstall, register and unregister return awaitable Tasks. Update and the paired command and
 * alarm-code register and unregister calls are synchronous. Every call takes a PluginParamsItem.
 */
using Braneza.DralaRaLab.BLL.PluginManager.ControllerService.Plugin;
using System.Threading.Tasks;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public interface IPluginRegister : IControllerPlugin
    {
        Task<bool> PluginInstall(PluginParamsItem pluginParams);
        Task PluginUninstall(PluginParamsItem pluginParams);
        void PluginUpdate(PluginParamsItem pluginParams);
        Task RegisterPluginInfo(PluginParamsItem pluginParams);
        Task UnRegisterPluginInfo(PluginParamsItem pluginParams);
        void PluginCmdRegist(PluginParamsItem plugin);
        void PluginCmdUnRegist(PluginParamsItem plugin);
        void PluginAlarmCodeRegist(PluginParamsItem plugin);
        void PluginAlarmCodeUnRegist(PluginParamsItem plugin);

    }
}
