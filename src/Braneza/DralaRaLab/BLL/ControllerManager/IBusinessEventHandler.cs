/*
 * One handler object receives the raw parameter of an event.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public interface IBusinessEventHandler
    {
        void Handle(object eventParam);
    }
}
