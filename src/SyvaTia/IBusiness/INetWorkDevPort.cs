/*
 * A network device that reports whether it is attached to the CPU, with the same member as
 * INetworkPort.
 */
namespace SyvaTia.IBusiness
{
    public interface INetWorkDevPort : INetworkDevice
    {
        bool AttachToCpu { get;}
    }
}
