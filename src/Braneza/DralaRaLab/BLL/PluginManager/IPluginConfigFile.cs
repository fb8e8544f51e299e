namespace Braneza.DralaRaLab.BLL.PluginManager
{
    /// <summary>
    /// Reads and writes plugin configuration files and supplies the fixed config locations.
    /// </summary>
    public interface IPluginConfigFile
    {
        /// <summary>
        /// 回去配置参数
        /// </summary>
        /// <param name="configfile"></param>
        /// <returns></returns>
        PluginRoot ReadPluginConfigFromFile(string configfile);


        /// <summary>
        /// Reads a single plugin entry rather than the whole configuration.
        /// </summary>
        PluginParamsItem ReadPluginFromConfigFile(string configfile);

        /// <summary>
        /// 写入配置参数
        /// </summary>
        /// <param name="configPath"></param>
        void WritePluginConfigFileByData(string configPath, PluginRoot plugin);

        /// <summary>
        /// 临时插件配置路径
        /// </summary>
        void WritePluginConfigTempFileByData(PluginRoot plugin);

        /// <summary>
        /// 获取插件厂商默认位置
        /// </summary>
        /// <returns></returns>
        string GetPluginMfrsConfigPath();

        /// <summary>
        /// Returns the install configuration location.
        /// </summary>
        string GetPluginInstallConfig();

        string GetPlatformPluginConfigPath();

        /// <summary>
        /// Location used for temporary plugin configuration files.
        /// </summary>
        string GetPluginTempPath();


    }
}
