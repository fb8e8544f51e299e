namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService
{
    /// <summary>
    /// The controller's event log service as the factory hands it to plug-ins; it offers no
    /// operation yet (Service.EventLogService is empty).
    /// </summary>
    public interface IEventLogService
    {
    }
}
