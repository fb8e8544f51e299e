/*
 * Read-only access to a copy buffer holding the copied hardware devices, the copied network
 * devices and a MemoryStream of copied data.
 */
using System.Collections.Generic;
using System.IO;

namespace SyvaTia.IBusiness
{
    public interface ICopiedDeviceArchive
    {
        List<IHardwareDevice> CopiedDeviceList { get; }
        List<INetworkDevice> CopiedNetworkDeviceList { get; }
        MemoryStream DeviceCopiedStream { get; }
    }
}
