/*
 * Gives read-only access to both the hardware and the network configuration projects from one
 * object.
 */
namespace SyvaTia.IBusiness
{
    public interface IConfigurationSyncProject
    {
        IHardwareConfigProj HardwareConfigProject { get; }
        INetworkConfigProj NetworkConfigProject { get; }
    }
}
