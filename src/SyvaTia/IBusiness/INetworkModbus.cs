namespace SyvaTia.IBusiness
{
    /// <summary>
    /// Modbus network device (NetworkModbus); callers use it only through INetworkDevice.
    /// </summary>
    public interface INetworkModbus : INetworkDevice
    {
    }
}
