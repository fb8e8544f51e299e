/*
 * A hardware device that holds an EDS file path and can be attached to an IBus.
 */
namespace SyvaTia.IBusiness
{
	public interface ICanOpenModule : IHardwareDevice
	 {
		string  EDSFilePath{get;set;}
		void AttachBus(IBus bus);
     }
}
