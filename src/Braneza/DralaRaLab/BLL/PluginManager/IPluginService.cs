/*
 * Keeps the loaded plugins in the string-keyed CurrentPluginCount map. It adds plugins to views
 * and removes them, including a PC-specific unload. It records, updates, looks up and removes
 * plugin info by name. It registers commands and alarm codes by plugin ID and config path, and it
 * can build the solution and restart the application.
 */
using Braneza.DralaRaLab.BLL.Framework;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public interface IPluginService : IService
    {
        /// <summary>
        /// The setter lets callers replace the whole map, not only its entries.
        /// </summary>
        Dictionary<string, PluginParamsItem> CurrentPluginCount { get; set; }

        void AddPluginToViewBy(PluginParamsItem pluginParams);

        Task UnLoadPluginFromViewBy(PluginParamsItem pluginParams);

        Task UnLoadPCPluginFromViewBy(PluginParamsItem pluginParams);

        void UpdatePlguinData(PluginParamsItem pluginParams);
        void RecordPluginInfo(string pluginName, PluginParamsItem item);

        void RemovePluginBy(string pluginName);

        PluginParamsItem GetPluginInfo(string pluginName);

        void PluginCmdRegist(string pluginId, string configPath);

        void PluginCmdUnRegist(string pluginId);

        void PluginAlarmCodeRegist(string pluginId, string configPath);

        void PluginAlarmCodeUnRegist(string pluginId);

        void OnBuildSolution();

        void RestartApplication();
    }
}
