using Braneza.DralaRaLab.BLL.PluginManager.FtpClientHelper;

namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService
{
    /// <summary>
    /// Hands out the controller-side services.
    /// </summary>
    public interface IControllerFactory
    {
        IControllerInfo GetControllerInfo();
        /// <summary>
        /// operation configuration file
        /// </summary>
        /// <returns></returns>
        IConfigurationService GetConfigurationService();

        /// <summary>
        /// operation event Log
        /// </summary>
        /// <returns></returns>
        IEventLogService GetEventLogService();

        IIOSignalService GetIOSignalService();

        IMotionService GetMotionService();

        IProgramService GetProgramService();

        IPluginService GetPluginService();

        /// <summary>
        /// operation with controller wheter connected
        /// </summary>
        /// <returns></returns>
        IFtpClient GetFtpClientService();
    }
}
