/*
 * Produces the IConfigDevTreeFileParser that NetworkSlaveDevTag queries for description, picture
 * and identification.
 */
namespace SyvaTia.IBusiness
{
    public interface IDevTreeFileParserFactory
    {
        IConfigDevTreeFileParser CreateDeviceTreeParser();
    }
}
