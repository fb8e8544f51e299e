/*
 * A hardware module with a settable station number, attached to an IBus rather than carrying a
 * description file path.
 */
namespace SyvaTia.IBusiness
{
    public interface IModbusModule : IHardwareDevice
	{
        int  StationNo { get; set; }
        void AttachBus(IBus bus);
	}
}
