namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService
{
    /// <summary>
    /// The controller's I/O signal service as the factory hands it to plug-ins; it offers no
    /// operation yet (Service.IOSignalService is empty).
    /// </summary>
    public interface IIOSignalService
    {
    }
}
