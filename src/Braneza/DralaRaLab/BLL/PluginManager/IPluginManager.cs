using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.PluginManager.ControllerService;
using Braneza.DralaRaLab.BLL.PluginManager.ControllerService.Plugin;
using Braneza.DralaRaLab.BLL.PluginManager.FtpClientHelper;
using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    /// <summary>
    /// The single contract the plugin tooling depends on; it aggregates registration, controller
    /// notification, view handling, file and package operations, so an implementation must cover
    /// every base interface.
    /// </summary>
    public interface IPluginManager : IPluginRegister, IControllerPlugin, IViewManager, IFileManager, IPluginConfigFile, IPluginPackageFile
    {
        #region Field — global internal service manager
        /// <summary>
        /// The application-side plugin service, distinct from ControllerService.IPluginService,
        /// which talks to the controller.
        /// </summary>
        IPluginService PluginService { get; }
        #endregion

        #region Method — plugin global operation of add/delete plugin and upload/download plugin
        /// <summary>
        /// average all operations no need to distinguish whether the controller is connected or not
        /// </summary>
        /// <param name="fileName">InstallPlugin.cs file complete package file,</param>
        /// <param name="storePath">store in controller FtpStoreUploadPath directory path</param>
        /// <param name="pluginFilePath">store in local plugin complete package file path</param>
        /// <param name="item">plugin information</param>
        void PushPluginPackageToControllerTargetFile(string fileName, string storePath, string pluginFilePath, PluginParamsItem item);

        /// <summary>
        /// add plugin configuration file to controller ConfigFilePath/TPPlugin/Plugin.config
        /// </summary>
        /// <param name="isAvailable">true - available added to ConfigFilePath/TPPlugin/Available/Plugin.config file
        ///                           false - unavailable added to ConfigFilePath/TPPlugin/Unavailable/Plugin.config file</param>
        /// <param name="plugin"></param>
        void CopyPluginConfigFileToController(bool isAvailable, PluginParamsItem plugin);

        /// <summary>
        /// add plugin configuration information into local Plugin/Plugin.config file
        /// </summary>
        /// <param name="pluginConfig"></param>
        void PushPluginConfigToTTPluginBy(string pluginConfig);
        /// <summary>
        /// Fire-and-forget form of the controller install notification; the result is not returned
        /// to the caller.
        /// </summary>
        void NotifyControllerPluginInstall(string storePath, string id);
        /// <summary>
        /// Awaitable form of the upgrade notification; true means the controller accepted the
        /// upgrade.
        /// </summary>
        Task<bool> NotifyControllerPluginUpgrade(string storePath, string id);
        /// <summary>
        /// Pulls the plugin packages held on the controller down to the local side.
        /// </summary>
        void SyncPluginPackageFromController();
        /// <summary>
        /// Despite the name, returns the plugin items themselves rather than a number.
        /// </summary>
        List<PluginParamsItem> GetPluginCount();
        PluginParamsItem GetPluginItemBy(string id);
        /// <summary>
        /// The FtpInfo is returned through out so the caller can reuse the connection details the
        /// check resolved.
        /// </summary>
        Result CheckControllerIsSyncLocalPlugin(out FtpInfo ftpInfo);
        void RefreshControllerPluginData(PluginParamsItem item);
        void DeletePluginFromController(PluginParamsItem item);
        /// <summary>
        /// Comparison rule for two plugin items, kept here so every caller matches plugins the same
        /// way.
        /// </summary>
        bool IsEqual(PluginParamsItem p1, PluginParamsItem p2);
        /// <summary>
        /// The Mfrs methods keep a separate set of plugins apart from the general list returned by
        /// GetPluginCount.
        /// </summary>
        void AddMfrsPlugin(PluginParamsItem plugin);

        void RemoveMfrsPlugin(PluginParamsItem plugin);

        /// <summary>
        /// The count of that separate Mfrs set only.
        /// </summary>
        int GetMfrsPluginCount();

        PluginParamsItem GetMfrsPlugin(string id);

        List<PluginParamsItem> GetAllMfrsPlugin();

        /// <summary>
        /// isAdd chooses between attaching the view to viewId and detaching it; both paths refresh
        /// the view.
        /// </summary>
        void RegisterViewAndRefresh(string viewId, IPluginViewObserver view, bool isAdd);

        void PopupTipMessage(string tipMsg);

        /// <summary>
        /// Blocks on a modal dialog, so it must be called on the UI thread.
        /// </summary>
        DialogResult PopupYesNoDialog(string tipMsg);

        /// <summary>
        /// Like CheckControllerIsSyncLocalPlugin, the resolved FtpInfo comes back through out.
        /// </summary>
        Result CheckControllerIsContainerPluginBy(string pluginFileName, out FtpInfo ftpInfo);
        bool CheckOperationSystem();
        #endregion
    }
    /// <summary>
    /// Local-disk counterpart of the controller operations: plugin files, unpacked directories and
    /// module registration.
    /// </summary>
    public interface IPluginPackageFile
    {
        /// <summary>
        /// Despite the Async suffix this returns void, so callers cannot await completion.
        /// </summary>
        void CreatePluginFileByAsync(PluginBase plugin);
        void DeletePluginFileBy(PluginBase plugin);
        void DeletePluginDirectoryBy(string pluginPath);
        void DeletePluginPackageFileBy(string pluginPath);
        void DeleteUnPackPluginPackageDirectoryBy(string pluginPath);
        void CopyPluginPackageTo(string srcPath, string destPath);
        string GetPluginFilePath();
        void DeleteModelModule(PluginBase plugin);
        void DeleteManagerModule(PluginBase plugin);
        void AddModelModule(PluginBase plugin);
        void AddManagerModule(PluginBase plugin);
    }
}
