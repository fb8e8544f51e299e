namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService
{
    /// <summary>
    /// The controller's motion service as the factory hands it to plug-ins; it offers no
    /// operation yet (Service.MotionService is empty).
    /// </summary>
    public interface IMotionService
    {
    }
}
