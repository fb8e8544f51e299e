/*
 * Hands plugins the host's shared services by returning whatever each service's own accessor
 * supplies; it keeps no state, so every factory instance gives out the same objects those
 * accessors return.
 */
using Braneza.DralaRaLab.BLL.PluginManager.ControllerService;
using Braneza.DralaRaLab.BLL.PluginManager.Framework;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public class PluginServiceFactory : IPluginServiceFactory
    {
        public IControllerFactory GetControllerService()
        {
            return ControllerFactory.GetInstance();
        }

        public IPluginLanguage GetLanguageService()
        {
            return PluginLanguage.GetInstance();
        }

        public LogHelper GetLogHelperService()
        {
            return LogHelper.GetInstance;
        }

        public IViewRefresh GetViewRefreshService()
        {
            return ViewRefresh.GetInstance();
        }

        public IWaitDialog GetWaitDialogService()
        {
            return WaitDialog.GetInstance();
        }
    }
}
