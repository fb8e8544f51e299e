namespace SyvaTia.IBusiness
{
    /// <summary>
    /// Creates the undoable action that adds an EtherCAT device.
    /// </summary>
    public interface INwEtherCATAddActionFactory
    {
        IConfigAction CreateEtherCATAddAction(NetworkActionParamModel networkActionModel);
    }
}
