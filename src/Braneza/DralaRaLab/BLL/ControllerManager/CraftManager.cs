/*
 * Creates one CraftFollow for the given controller and exposes it to callers as a read-only
 * property.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class CraftManager
    {
        public CraftFollow CraftFollow { get; private set; }

        public CraftManager(Controller controller)
        {
            CraftFollow = new CraftFollow(controller);
        }
    }
}
