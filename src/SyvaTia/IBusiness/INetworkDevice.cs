/*
 * Contract for every item in the network view, including the ports and buses that extend it. It
 * covers identity, port attachment, station number and object ID, selection, a link to a hardware
 * device, and two rectangles, DrawingDeVRect and DeVRect. It also provides text, drawing and scale
 * hooks, cloning, child adding and hit testing through BeSelected.
 */
using SyvaTia.Model;
using System.Drawing;

namespace SyvaTia.IBusiness
{
    public interface INetworkDevice
    {
        string PictureName { get; }
        string DevModel { get; }
        string Description{ get; set; }
        int DevStatus { get; set; }
        int AttachPortIndex { get; set; }
        int PortNo { get; set; }
        int StationNo { get; set; }
        DeviceIdentification DevIdentification { get; }
        int DeviceObjectId { get; set; } //对应CPU的串口的编号，给Station No的编号
        bool Selected { get; set;}
        IHardwareDevice HardwareDev { get; set; }
        bool TextBackGroundDrawing { get; set; }
        DevBusType BusType { get; set; }
        ConfigRect DrawingDeVRect { get;}
        ConfigRect DeVRect { get;}
        string GetTextContent();
        void SetTextContent(string sText);
        INetworkDevice ObjectClone();
        void ResetDevSelState();
        IHardwareDevice GetRefHwDev();
        string GetDeviceDisplayText();
        void DrawingScaleMappingToNormalSpec();
        void SetDeviceDrawingScale();
        void Draw(Graphics g);
        INetworkDevice GetDevInfoBlock();
        void CreateTextOjbect(string sText, ConfigRect rect, int textCrl, int fontSize, string sFontType, int nAlign);
        string CreateDeviceObjName();
        void AddDeviceConfigurationData();
        void PositionMove(ConfigPoint offsetPt);
        void AddDev(INetworkDevice dev);
        INetworkDevice BeSelected(ConfigPoint pt);
    }
}
