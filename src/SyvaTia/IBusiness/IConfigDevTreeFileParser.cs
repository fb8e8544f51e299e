/*
 * Lookup service over the device definition data. Given a device, CPU or bus name, it returns
 * descriptions, picture names, identifications, bus descriptions and electrical interfaces.
 */
using SyvaTia.Model;

namespace SyvaTia.IBusiness
{
    //获模块配置信息          
	public interface IConfigDevTreeFileParser 
	{
        DeviceIdentification GetBusDeviceIdentification(CommunicationMode cm, DeviceIdentification di, string sBusName);
		string GetDeviceDescription(string strDevName);
	    string GetDevicePictureName(string strDevName);
        /// <summary>
        /// The two overloads return CPU bus descriptions, one keyed by identification and the other
        /// by CPU name.
        /// </summary>
        BusDescriptioin[] GetSpecialCpuBusDescription(DeviceIdentification di);
        BusDescriptioin[] GetSpecialCpuBusDescription(string sCpuName);
        /// <summary>
        /// Its result has the same type as the eiArray parameter of
        /// IHardwareConfigProj.CreateDevObj and ICpuModule.ElectricInterFaceArray.
        /// </summary>
        ElectricInterface[] GetCpuElectricalInterface(string sCpuName);
        string[] GetSpecialDeviceTypes(HwDevType mt);
		DeviceIdentification GetDeviceIdentification(string  strDeviceName);
        DeviceIdentification GetSpecialIoModuleIentificaion(HwDevType parentDeviceType, string sDevName);
        DeviceIdentification[] GetCpuConfigDeviceIdentifiList(string sCpuType);
        string NwModuleName { get; set; }
	}
}
