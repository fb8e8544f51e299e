/*
 * Hands plugins the controller-side services through the ICore interfaces. There is one shared
 * ControllerFactory, and each getter forwards to that service's own GetInstance, so repeated calls
 * return the same object. Every service except PluginService comes from the Service namespace. The
 * configuration, event-log, IO, motion and program services declare no members beyond their
 * accessor.
 */
using Braneza.DralaRaLab.BLL.ICore;

namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService
{
    public class ControllerFactory : IControllerFactory
    {
        private static readonly ControllerFactory Singleton = new ControllerFactory();
        public static ControllerFactory GetInstance() => Singleton;

        public IConfigurationService GetConfigurationService() => Service.ConfigurationService.GetInstance();

        public IControllerInfo GetControllerInfo() => Service.ControllerInfo.GetInstance();

        public IEventLogService GetEventLogService() => Service.EventLogService.GetInstance();


        public IFtpClient GetFtpClientService() => Service.FtpClient.GetInstance();

        public IIOSignalService GetIOSignalService() => Service.IOSignalService.GetInstance();

        public IMotionService GetMotionService() => Service.MotionService.GetInstance();

        public IPluginService GetPluginService() => PluginService.GetInstance();
    
        public IProgramService GetProgramService() => Service.ProgramService.GetInstance();
    }
}
