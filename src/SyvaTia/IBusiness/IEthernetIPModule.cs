/*
 * A hardware device holding an EDS file path and attachable to an IBus, matching ICanOpenModule
 * and IDeviceNetModule.
 */
namespace SyvaTia.IBusiness
{
	public interface IEthernetIPModule : IHardwareDevice
	 {
        string EDSFilePath { get; set; }
		void AttachBus(IBus bus);
	}
}
