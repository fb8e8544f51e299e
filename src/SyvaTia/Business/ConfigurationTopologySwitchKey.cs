/*
 * Pairs a device bus type with a port number as a settable value; it can be built empty and filled
 * through the properties, or given both values at construction.
 */
using SyvaTia.Model;
using SyvaTia.IBusiness;


namespace SyvaTia.Business
{
    public class ConfigurationTopologySwitchKey : IConfigurationTopologySwitchKey
    {
        private DevBusType _busType;
        private int _nPortNo;

        public DevBusType DeviceBusType
        {
            get
            {
                return _busType;
            }
            set
            {
                _busType = value;
            }
        }

        public int PortNo
        {
            get
            {
                return _nPortNo;
            }
            set
            {
                _nPortNo = value;
            }
        }

        /// <summary>
        /// Leaves the bus type at the enum's default value and the port number at 0.
        /// </summary>
        public ConfigurationTopologySwitchKey()
        { 
          
        }

        public ConfigurationTopologySwitchKey(DevBusType busType,int nPortNo)
        {
            _busType = busType;
            _nPortNo = nPortNo;
        }


    }
}
