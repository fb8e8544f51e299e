/*
 * Returns the plugin services: language, log helper, wait dialog, controller factory and view
 * refresh.
 */
using Braneza.DralaRaLab.BLL.PluginManager.ControllerService;
using Braneza.DralaRaLab.BLL.PluginManager.Framework;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public interface IPluginServiceFactory
    {
        IPluginLanguage GetLanguageService();

        LogHelper GetLogHelperService();

        IWaitDialog GetWaitDialogService();

        IControllerFactory GetControllerService();

        IViewRefresh GetViewRefreshService();
    }

    /// <summary>
    /// Two wait styles, each with its own close call: a frame given a caption and description, and
    /// a ShowWaitting-driven view whose description can change while it is shown.
    /// </summary>
    public interface IWaitDialog
    {
        void ShowFrameWaiting(string caption, string description);
        void CloseFrameWaiting();
        void ShowWaittingView(ShowWaitting showWaitting);
        void CloseWaittingView();
        void UpdateWaittingViewDescription(string description);
    }

}
