/*
 * Empty concrete class with only a parameterless constructor.
 */
namespace SyvaTia.IBusiness
{
    public class INetworkDp
    {
        public INetworkDp()
        {
        }
    }
}
