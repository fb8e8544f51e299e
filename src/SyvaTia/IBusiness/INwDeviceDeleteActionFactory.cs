/*
 * Creates an IConfigAction that deletes one network device, given the hardware and network
 * projects.
 */
namespace SyvaTia.IBusiness
{
    public interface INwDeviceDeleteActionFactory
    {
        IConfigAction CreateNwDeviceDeleteAction(INetworkDevice device, IHardwareConfigProj hwPorj,INetworkConfigProj nwProj);
    }
}
