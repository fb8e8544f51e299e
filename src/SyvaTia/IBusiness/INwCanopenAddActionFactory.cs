/*
 * Turns a NetworkActionParamModel into an IConfigAction, so adding a CANopen device gets Execute,
 * Undo and ReDo.
 */
namespace SyvaTia.IBusiness
{
    public interface INwCanopenAddActionFactory
    {
        IConfigAction CreateCanopenAddAction(NetworkActionParamModel networkActionModel);
    }
}
