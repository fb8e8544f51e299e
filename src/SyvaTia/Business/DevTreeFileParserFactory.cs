/*
 * Returns the device tree file parser obtained from ConfigDevTreeFileParser.GetInstance rather
 * than constructing one itself.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace SyvaTia.Business
{
    public class DevTreeFileParserFactory : IDevTreeFileParserFactory
    {
        public IConfigDevTreeFileParser CreateDeviceTreeParser()
        {
            return ConfigDevTreeFileParser.GetInstance();
        }
    }
}
