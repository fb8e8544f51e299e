/*
 * Abstract base for event handlers: it keeps a settable Controller, given at construction, and
 * leaves Handle(eventParam) to subclasses.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public abstract class BusinessEventHandler : IBusinessEventHandler
    {
        public Controller Controller { get; set; }

        protected BusinessEventHandler(Controller controller)
        {
            Controller = controller;
        }

        public abstract void Handle(object eventParam);
    }
}
