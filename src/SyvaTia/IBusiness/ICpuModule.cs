/*
 * Contract for a CPU hardware module covering its communication ports, the buses each port can
 * carry, and a button drawn on it. A port is addressed either by a port index or by a port number
 * plus port type, and GetPortIndex and GetPortInfoByTypeAndNo translate the second form.
 * PortUseInfo entries record which bus description occupies a port. Bus descriptions can be found
 * by bus type, name or port index, and each bus's communication mode can be set.
 */
using SyvaTia.Model;
using Point = SyvaTia.Model.ConfigPoint;
using System.Drawing;

namespace SyvaTia.IBusiness
{
    public interface ICpuModule : IHardwareDevice
	{
        PortUseInfo[] PortUseInfoArray { get; set; }
        DeviceIdentification[] DeviceIdentificatioinArray { get; set; }
        BusDescriptioin[] BusDescriptionArray { get; set; }
        ElectricInterface[] ElectricInterFaceArray { get; set; }
        void EnableSystemFunctionality(string sName, bool bEnable);
        int GetSupportedBusPortNum(DevBusType busType);
        void ResetSpecialPortUserInfo(int nPortIndex);
        void ResetPortUserInfo();
        bool SupportSpecialBus(DevBusType busType);
        bool SelectButton(Point pt);
        void SwtichToDownButtonState(Graphics g);
        void SwitchToUpButtonState(Graphics g);
        void RmoveButton();
        BusDescriptioin GetBusDescription(DevBusType busType);
        void SetBusCommunicationMode(DevBusType busType, CommunicationMode cm);
        BusDescriptioin GetBusDescriptionByName(string sBusName);
        bool GetSpecialPortUseState(DevBusType busType);
        DevBusType[] GetSupportBusBuyInterface(CommunicationPortType commPort);
        DevBusType GetSelectBusType(int nPortNo, CommunicationPortType portType);
       DevBusType GetBusTypeByName(string sBusName, int nPortNo);
        PortUseInfo GetPortInfoByTypeAndNo(CommunicationPortType portType, int nPortNo);
        bool BusIsSelected(DevBusType busType);
        int GetUnusedMinPortIndex(int nPortNo, CommunicationPortType portType);
        BusDescriptioin GetBusDesByPortIndex(int nPortIndex);
        int GetPortIndex(int nPortNo, CommunicationPortType portType);
        PortUseInfo GetPortInfoByPortIndex(int nIndex);
    }
}
