/*
 * Holds one shared IOSignalService, returned by GetInstance; the class declares nothing else.
 */
using Braneza.DralaRaLab.BLL.ICore;

namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService.Service
{
    public class IOSignalService : IIOSignalService
    {
        private static readonly IOSignalService Singleton = new IOSignalService();
        public static IOSignalService GetInstance() => Singleton;
    }
}
