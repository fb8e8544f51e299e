using System;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    /// <summary>
    /// Loads at start-up the plug-ins recorded as installed: those of the platform
    /// (Plugins\PlatformPlugin.json) and those of the manufacturers (Plugins\PluginConf.json).
    /// Each enabled one is installed again from its folder Plugins\&lt;Id&gt;\DralaRaLab, so it goes
    /// through the same signature check and module loading as a new install; one that fails is
    /// left out and logged, its files stay.
    /// </summary>
    public static class PluginRegister
    {
        /// <summary>
        /// Called by the main form once it serves as the plug-in view service; returns at the first
        /// wait, the plug-ins come in on the UI thread while the form starts.
        /// </summary>
        public static async void RegisterPlugin()
        {
            PluginManager manager = PluginManager.GetInstance();
            foreach (string configFile in new[] { manager.GetPlatformPluginConfigPath(), manager.GetPluginMfrsConfigPath() })
            {
                PluginRoot plugins;
                try
                {
                    plugins = manager.ReadPluginConfigFromFile(configFile);
                }
                catch (Exception ex)
                {
                    LogHelper.GetInstance.LogException(ex);
                    continue;
                }
                if (plugins == null) continue;
                foreach (PluginParamsItem item in plugins.PluginParams)
                {
                    // Status 0: disabled or uninstalled, waiting for the restart.
                    if (item.Status != 1) continue;
                    item.StorePath = manager.GetPluginFilePath() + @"\" + item.Id + @"\" + manager.PackageName;
                    try
                    {
                        if (!await manager.PluginInstall(item))
                            LogHelper.GetInstance.PrintError(Language.GTR("加载{0}插件失败，可能原因插件内部版本与平台不匹配或者该模块与当前软件系统位数不匹配，请检查！").Replace("{0}", item.Name));
                    }
                    catch (Exception ex)
                    {
                        LogHelper.GetInstance.LogException(ex);
                    }
                }
            }
        }
    }
}
