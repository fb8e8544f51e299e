/*
 * A hardware device that holds an XML file path rather than an EDS path and can be attached to an
 * IBus.
 */
namespace SyvaTia.IBusiness
{
	public interface IEtherCATModule : IHardwareDevice
	{
		 string  XMLFilePath{get;set;}
		 void AttachBus(IBus bus);
	}
}
