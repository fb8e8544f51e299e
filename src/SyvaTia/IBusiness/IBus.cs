/*
 * A hardware device that acts as a bus and exposes its bus type read-only.
 */
using SyvaTia.Model;

namespace SyvaTia.IBusiness
{
    public interface IBus : IHardwareDevice
	{
        DevBusType BusType { get;}
	}
}
