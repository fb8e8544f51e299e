/*
 * Holds copied hardware devices, network devices and a memory stream; the public fields and the
 * read-only properties return the same list and stream objects, so changes made through either are
 * seen through both.
 */
using System.Collections.Generic;

using SyvaTia.IBusiness;
using System.IO;

namespace SyvaTia.Business
{
    public class DeviceCopiedArchive : ICopiedDeviceArchive
    {
        
        public List<IHardwareDevice> _hwDeviceList = new List<IHardwareDevice>();
        public List<INetworkDevice> _networkDeviceList = new List<INetworkDevice>();

        /// <summary>
        /// Stays null until something assigns it.
        /// </summary>
        public MemoryStream _deviceObjStream = null;

        public List<IHardwareDevice> CopiedDeviceList
        {
            get { return _hwDeviceList; }
        }
        public List<INetworkDevice> CopiedNetworkDeviceList
        {
            get { return _networkDeviceList; }
        }
        
        public MemoryStream DeviceCopiedStream
        {
            get { return _deviceObjStream; }
        }
    }
}
