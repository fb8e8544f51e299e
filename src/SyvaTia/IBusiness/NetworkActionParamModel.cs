/*
 * Mutable bag of public fields for a network add action: product, description and picture data,
 * EDS and XML paths, port index and number, and both projects.
 */
using SyvaTia.Model;

namespace SyvaTia.IBusiness
{
    public partial class NetworkActionParamModel
    {
        public string ProductName;
        public DeviceIdentification DeviceIdentification;
        public string PicName;
        public string Description;
        public string EdsFile;
        public int PortIndex;
        public int PortNo;
        public IHardwareConfigProj HwPorj;
        public INetworkConfigProj NwProj;
        public string XmlFile;
        /// <summary>
        /// Starts at -1, while the other int fields default to 0; BuildDevParamModel does not copy
        /// it.
        /// </summary>
        public int StationId = -1;

        public NetworkActionParamModel()
        {
        }
    }
}
