/*
 * Tag for a network slave device. Its constructor fills description, picture name and
 * identification by asking the device file parser about one protocol name.
 */
using SyvaTia.Model;

namespace SyvaTia.IBusiness
{
    public class NetworkSlaveDevTag : NodeTag
    {
        public DeviceIdentification _deviceIdentification = new DeviceIdentification();

        /// <summary>
        /// deviceFileParser must not be null, since it is called three times with sProtocolName.
        /// _stationId keeps NodeTag's default of -1.
        /// </summary>
        public NetworkSlaveDevTag(HwDevType devType, string sProtocolName, IConfigDevTreeFileParser deviceFileParser, CommunicationPortType protType, int nPortNo)
        {
            _devType = devType;
            _sDevDescription = deviceFileParser.GetDeviceDescription(sProtocolName);
            _sPicName = deviceFileParser.GetDevicePictureName(sProtocolName);
            _deviceIdentification = deviceFileParser.GetDeviceIdentification(sProtocolName);
            _protType = protType;
            _nPortNo = nPortNo;
        }
    }
}
