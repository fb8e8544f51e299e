/*
 * A network bus with settable start and end drawing points, and a flag for whether it is the CPU's
 * horizontal bus.
 */
using SyvaTia.Model;

namespace SyvaTia.IBusiness
{
    public interface INetworkBus : INetworkDevice
	{
	  bool HorCpuBus { get; }
        ConfigPoint BusDrawingStartPnt { get; set;}
        ConfigPoint BusDrawingEndPnt { get; set; }
	}
}
