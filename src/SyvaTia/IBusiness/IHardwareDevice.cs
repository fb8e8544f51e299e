/*
 * Common contract for hardware devices. It covers identity, placement by port, rack and slot,
 * device and bus type, model and description, selection and picture, drawing, scale and text
 * hooks, and ObjectClone. HdWareDevBase implements it, and the bus, CPU and fieldbus module
 * interfaces extend it.
 */
using SyvaTia.Model;
using System.Drawing;

namespace SyvaTia.IBusiness
{
    public interface IHardwareDevice
    {
        DeviceIdentification  Identification { get;}
        int PortNo { get; set; }
        int RACKNO { get; set; }
        int SLOTNO{ get; set; }
        HwDevType DEVTYPE { get; set; }
        DevBusType DevBusType { get; set; }
        string DevModel { get; set; }
        void CreateTextObj();
        void DrawingScaleMappingToNormalSpec();
        void SetDeviceDrawingScale();
        void InitModuleConfigruationBaseInfo();
        void AddDeviceConfigurationData();
        string DeviceDescriptioin { get; }
        bool SELECTED { get; set; }
        string PictureName { get; set; }
        void Draw(Graphics g);
        void SetTextContent(string sText);
        IHardwareDevice ObjectClone();
    }
}
