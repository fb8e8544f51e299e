/*
 * Declares a three-level chain of paste action classes, general, network and CANopen network
 * device; each constructor only calls its base and no class adds members.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;
namespace SyvaTia.Business
{
    public class DevicePasteAction
    {
        public DevicePasteAction()
        {
        }
    }

    public class NetworkDevicePasteAction : DevicePasteAction
    {
        public NetworkDevicePasteAction()
            :base()
        {
        }
    }

    public class NwCanopenDevicePaste : NetworkDevicePasteAction
    {
        public NwCanopenDevicePaste()
        : base()
        {
        }
    }
}
