/*
 * Holds one shared ProgramService, returned by GetInstance; the class declares nothing else.
 */
using Braneza.DralaRaLab.BLL.ICore;

namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService.Service
{
    public class ProgramService : IProgramService
    {
        private static readonly ProgramService Singleton = new ProgramService();
        public static ProgramService GetInstance() => Singleton;
    }
}
