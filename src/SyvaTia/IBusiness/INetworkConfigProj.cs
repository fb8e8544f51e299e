/*
 * Network configuration project that holds the network devices, draws them into a panel and
 * selects them by point. It also edits station numbers, port indexes and field buses. UpdateAllDev
 * and UpdateOneDev take the panel width and both scroll positions, so drawing depends on the
 * current viewport. GetNextDev and GetPrevDev take no argument, so the walk position is kept
 * inside the project.
 */
using SyvaTia.Model;
using System.Collections.Generic;
using System.Drawing;

namespace SyvaTia.IBusiness
{
	public partial interface INetworkConfigProj
	{
        int DrawPanelHeiht { get; }
        void SetDeviceDrawingScale();
        INetworkDevice FindSpecialDevice(System.Guid devGuid);
        void CreatePasteFileStream();
        void SaveNetWorkConfiguratioin();
        void InitMediator(IProjectMediator mediator);
        void DrawSpecialDevice(INetworkDevice device, Graphics g);
        void DeleteOneDev(INetworkDevice delDev);
        void UpdateDevStationNo(int curStationNo, int newStationNo, DevBusType devBusType);
        List<INetworkDevice> GetNetworkDevices();
        Size GetMaxDevCoordinate();
        void ResetDevSelState();
        void RefreshNwTopology();
        void RemoveSpecialFieldBus(DevBusType busType, int nPortIndex);
        bool FindSpecialBusTypeDev(DevBusType busType);
        void ExchangeDevicePortIndex(int nOldPortIndex, int nNewPortIndex);
        void AddDev(INetworkDevice dev);
        INetworkDevice SelectOneDev(ConfigPoint pt);
        INetworkDevice GetSelectedDev(ConfigPoint pt);
        INetworkDevice GetCurSelectedDevice();
        void UpdateAllDev(Graphics g, int nPanelWidth, int nHorScrollPos, int nVerScrollPos);
        void UpdateOneDev(Graphics g, int nPanelWidth, int nHorScrollPos, int nVerScrollPos, INetworkDevice selDevice);
        void RemoveAllDev();
        INetworkDevice GetTheFirstDev();
        INetworkDevice GetNextDev();
        INetworkDevice GetLastDev();
        INetworkDevice GetPrevDev();
        INetworkDevice GetNwCpuModule();
        void SetDeviceSelected(string name, int stationNo, bool isMaster = false);
        void SetDevStatus(int status);
    }
}
