namespace Braneza.DralaRaLab.BLL.PluginManager
{
    /// <summary>
    /// Combines config and package file handling with version and permission checks used before
    /// installing plugins.
    /// </summary>
    public interface IFileManager:IPluginConfigFile, IPluginPackageFile
    {
        /// <summary>
        /// 版本文件是否兼容
        /// </summary>
        /// <param name="pVersion"></param>
        /// <returns></returns>
         bool PluginVersionIsMatchControllerBy(PluginParamsItem pVersion);

        /// <summary>
        /// 插件版本与目标版本校验
        /// </summary>
        /// <param name="pVersion"></param>
        /// <returns></returns>
        bool PluginVersionIsMatchPCVisionBy(string pVersion, string pcVersion);

        /// <summary>
        /// 控制器版本是否与PC版本吻合
        /// </summary>
        /// <returns></returns>
        bool ControllerVersionIsMatchPCVision();


        /// <summary>
        /// 是否有管理员处理权限，控制复用
        /// </summary>
        /// <returns></returns>
        bool IsManagerAuthority();

    }
}
