/*
 * A network device reporting whether it is attached to the CPU, declaring the same member as
 * INetWorkDevPort.
 */
namespace SyvaTia.IBusiness
{
    public interface INetworkPort : INetworkDevice
    {
        bool AttachToCpu { get;}
    }
}
