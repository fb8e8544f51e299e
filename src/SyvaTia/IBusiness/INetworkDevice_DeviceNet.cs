namespace SyvaTia.IBusiness
{
    /// <summary>
    /// DeviceNet slave in the network view; its DevModel keys the preset I/O items.
    /// </summary>
    public interface INetworkDevice_DeviceNet : INetworkDevice
    {
    }
}
