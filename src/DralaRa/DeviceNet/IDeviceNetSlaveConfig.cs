/*
 * Contract for reading a DeviceNetDeviceInfo from an EDS file path.
 */
using SyvaTia.Model;

namespace DralaRa.DeviceNet
{
    public interface IDeviceNetSlaveConfig
    {
        DeviceNetDeviceInfo GetDeviceInfo(string sEdsFilePath);
    }
}
