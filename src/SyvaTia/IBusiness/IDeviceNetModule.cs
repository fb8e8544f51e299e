/*
 * A hardware device with an EDS file path that can be attached to an IBus, with the same members
 * as ICanOpenModule.
 */
namespace SyvaTia.IBusiness
{
	public interface IDeviceNetModule : IHardwareDevice
	 {
        string EDSFilePath { get; set; }
		void AttachBus(IBus bus);

	}
}
