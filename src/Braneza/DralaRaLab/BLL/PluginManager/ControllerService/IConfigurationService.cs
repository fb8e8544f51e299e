namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService
{
    /// <summary>
    /// The controller's configuration file service as the factory hands it to plug-ins; it offers no
    /// operation yet (Service.ConfigurationService is empty).
    /// </summary>
    public interface IConfigurationService
    {
    }
}
