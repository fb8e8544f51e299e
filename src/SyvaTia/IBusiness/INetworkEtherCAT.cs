/*
 * A network device exposing a read-only XML file path, paralleling the XML path of
 * IEtherCATModule.
 */
namespace SyvaTia.IBusiness
{
    public interface INetworkEtherCAT : INetworkDevice
    {
        string XmlFilePath { get; }
    }
}
