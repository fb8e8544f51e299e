namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService
{
    /// <summary>
    /// The controller's program service as the factory hands it to plug-ins; it offers no
    /// operation yet (Service.ProgramService is empty).
    /// </summary>
    public interface IProgramService
    {
    }
}
