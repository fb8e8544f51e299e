/*
 * Holds one shared MotionService, returned by GetInstance; nothing else is declared.
 */
using Braneza.DralaRaLab.BLL.ICore;

namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService.Service
{
    public class MotionService : IMotionService
    {
        private static readonly MotionService Singleton = new MotionService();
        public static MotionService GetInstance() => Singleton;
    }
}
