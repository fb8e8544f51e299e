/*
 * Network-side CPU that holds its device list, a station count map and several integer-keyed point
 * maps, which come in Drawing and Src pairs. Free positions are managed per port index: AddFreePos
 * and DeleteFreePos change them. GetFreePos reports through its return value whether pt was
 * filled.
 */
using SyvaTia.Model;
using Point = SyvaTia.Model.ConfigPoint;
using System.Collections.Generic;
using System.Drawing;

namespace SyvaTia.IBusiness
{
    public interface INetworkCpu : INetworkDevice
    {
        List<INetworkDevice> DevList { get; }
        Dictionary<int, int> BusStationNum { get; set; }
        Dictionary<int, Point> DrawingModuleStartPoint { get; set; }
        Dictionary<int, List<Point>> DrawingDeletePos { get; set; }
        Dictionary<int, Point> SrcModuleStartPoint { get; set; }
        Dictionary<int, List<Point>> SrcDeletePos { get; set; }
        bool InternalDeviceCreated(DevBusType busType, int nPortNo, CommunicationMode cMode);
        void ConvertToNormalStartPoint();
        Point GetCommModuleStartPoint(int nPortIndex);
		void AddFreePos(int nPortIndex, Point pt);
        void DeleteFreePos(int nPortIndex, Point pt);
        bool GetFreePos(int nPortIndex, out Point pt);
        void SetHorBusEndpoint(int nXpoint);
        bool IsCpuPort(INetworkDevice port);
        void RemoveSpecialFieldBus(DevBusType busType, int nPortIndex);
        bool ContainSpeccialBus(DevBusType busType, int nPortIndex);
        INetworkDevice GetTheFirstDev(); //若果没有Port Bus Find包括子一级遍历
        INetworkDevice GetNextDev();//若果没有Port Bus Find包括子一级遍历
        INetworkDevice GetLastDev();
        INetworkDevice GetPrevDev();
        /// <summary>
        /// Mixes coordinate types: pt is the model's ConfigPoint, while the out rectangle is a
        /// System.Drawing.Rectangle.
        /// </summary>
        bool IsPortArea(int nOldIndex, Point pt, out Rectangle suitableRect,out int nIndex);
        void MoveBusPosition(int nOldPortIndex, int nHorOffset, int nIndexOffset);
        bool SelectButton(Point pt);
        void SwitchToDownButtonState();
        void SwitchToUpButtonState();
        void RmoveButton();
		void PortReferenceExchange(int nPortIndexFst, int nPortIndexSec);
        void ExchangeDevicePortIndex(int nOldPortIndex, int nNewPortIndex);
    }
}
