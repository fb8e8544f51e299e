/*
 * Bundles the inputs for building one network device, so INetworkDeviceFactory.BuildDev can take a
 * single object instead of its long argument list. It is filled partly from a
 * NetworkActionParamModel and partly by the caller.
 */
using SyvaTia.Model;

namespace SyvaTia.IBusiness
{
    public class BuildDevParamModel
    {
        public IHardwareDevice HwDev { get; set; }
        public IHardwareDevice HwCpu { get; set; }
        public string ProductName { get; set; }
        public DevBusType BusType { get; set; }
        public INetworkCpu NwCpu { get; set; }
        public DeviceIdentification DevIdentification { get; set; }
        public string DevPicName { get; set; }
        public string DevDescription { get; set; }
        public string EDSPath { get; set; }
        public int PortIndex { get; set; }
        public int PortNo { get; set; }
        public string XMLPath { get; set; }

        /// <summary>
        /// Copies only the descriptive and port fields from the action model. HwDev, HwCpu, BusType
        /// and NwCpu stay null or default until the caller sets them. The action's HwPorj, NwProj
        /// and StationId are not carried over.
        /// </summary>
        public BuildDevParamModel(NetworkActionParamModel nwActionPM)
        {
            DevDescription = nwActionPM.Description;
            DevIdentification = nwActionPM.DeviceIdentification;
            EDSPath = nwActionPM.EdsFile;
            DevPicName = nwActionPM.PicName;
            PortIndex = nwActionPM.PortIndex;
            PortNo = nwActionPM.PortNo;
            ProductName = nwActionPM.ProductName;
            XMLPath = nwActionPM.XmlFile; 
        }
    }
}
