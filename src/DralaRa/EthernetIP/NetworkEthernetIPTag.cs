/*
 * Carries the data a device-tree node needs to create an EthernetIP slave: EDS file path, product
 * name, description, port details and a device identification looked up from the parser by
 * protocol name.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace DralaRa.EthernetIP
{
    public class NetworkEthernetIPTag : NodeTag
    {
        public string EdsFilePath;
        public string ProductName;
        public DeviceIdentification _deviceIdentification = new DeviceIdentification();
        public NetworkEthernetIPTag(HwDevType devType, string sProtocolName, 
            IConfigDevTreeFileParser deviceFileParser, 
            string sEdsFilePath, CommunicationPortType protType, int nPortNo,
             string sDevDescription, string productName, long prodCode)
        {
            _devType = devType;
            _sDevDescription = sDevDescription;
            _sPicName = getDevicePictureName(prodCode);
            // Replaces the default identification created by the field initializer with the
            // parser's result.
            _deviceIdentification = deviceFileParser.GetDeviceIdentification(sProtocolName);
            EdsFilePath = sEdsFilePath;
            _protType = protType;
            _nPortNo = nPortNo;
            ProductName = productName;
        }
        private string getDevicePictureName(long prodCode)
        {
            // Every product code yields the same bitmap name.
            return "EipSlave.bmp";
        }
    }
}
