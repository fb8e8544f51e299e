/*
 * Holds one shared EventLogService, returned by GetInstance; the class declares nothing else.
 */
using Braneza.DralaRaLab.BLL.ICore;

namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService.Service
{
    public class EventLogService : IEventLogService
    {
        private static readonly EventLogService Singleton = new EventLogService();
        public static EventLogService GetInstance() => Singleton;
    }
}
