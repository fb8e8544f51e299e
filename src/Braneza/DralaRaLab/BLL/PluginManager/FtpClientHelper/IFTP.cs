using System.Threading.Tasks;

namespace Braneza.DralaRaLab.BLL.PluginManager.FtpClientHelper
{
    /// <summary>
    /// Every member works from an FtpInfo and reports through a Result object instead of throwing.
    /// The Get and Push members move plugin packages and configuration files between the controller
    /// and the local plugins directory. The async download has the same contract as the synchronous
    /// one, so callers pick by threading needs. Because the check, push and delete steps are
    /// separate calls, a caller running a full sync decides their order and must stop on a failing
    /// Result itself.
    /// </summary>
    public interface IFTP
    {
        /// <summary>
        /// Get plugin data related files (including plugin packages, plugin configuration information files)
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        Result GetPluginPackageToLocalBy(FtpInfo ftp);

        /// <summary>
        /// Asynchronously download read plugin data related files (including plugin packages, plugin configuration information files)
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        Task<Result> GetPluginPackageToLocalByAsync(FtpInfo ftp);

        /// <summary>
        /// Determine whether the local plugin package contains files in the controller
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        Result CheckWhetherLocalPluginPackgeContainsBy(FtpInfo ftp);

        /// <summary>
        /// Push plugin packages and plugin configuration information files downloaded from the controller to the local plugins directory
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        Result PushControllerToPluginsBy(FtpInfo ftp);

        /// <summary>
        /// Push plugin packages to the controller tppltfm directory
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        Result PushPluginPackageToTTPluginBy(FtpInfo ftp);

        /// <summary>
        /// Push plugin configuration information files to the controller tppltfm directory
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        Result PushPluginConfigToTTPluginBy(FtpInfo ftp);

        /// <summary>
        /// Delete the plugin in the controller tppltfm directory
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        Result DeleteTPPluginFromController(FtpInfo ftp);

        /// <summary>
        /// Delete plugins in the controller's Plugins directory
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        Result DeletePluginFromController(FtpInfo ftp);


        /// <summary>
        /// Copy source file to FtpStoreUploadPath folder
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        string[] GetToControllerFileFromLocal(string path);

        /// <summary>
        /// Determine whether there are files in the controller
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        Result CheckControllerIsContainerPluginBy(FtpInfo ftp);

        /// <summary>
        /// Create directory in controller
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        Result CreateDirectoryToControllerBy(FtpInfo ftp);

    }
}
