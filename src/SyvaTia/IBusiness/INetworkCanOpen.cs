/*
 * A network device exposing a read-only EDS file path.
 */
namespace SyvaTia.IBusiness
{
    public interface INetworkCanOpen : INetworkDevice
	{
        string EdsFilePath { get; }
	}
}
