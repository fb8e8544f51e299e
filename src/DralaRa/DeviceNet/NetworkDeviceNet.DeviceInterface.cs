using SyvaTia.IBusiness;

namespace DralaRa.DeviceNet
{
    public partial class NetworkDeviceNet : INetworkDevice_DeviceNet
    {
    }
}
