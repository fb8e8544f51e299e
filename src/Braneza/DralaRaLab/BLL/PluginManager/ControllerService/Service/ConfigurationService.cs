/*
 * Holds one shared ConfigurationService, returned by GetInstance; the class declares nothing else.
 */
using Braneza.DralaRaLab.BLL.ICore;

namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService.Service
{
    public class ConfigurationService : IConfigurationService
    {
        private static readonly ConfigurationService Singleton = new ConfigurationService();
        public static ConfigurationService GetInstance() => Singleton;
    }
}
