/*
 * Hardware configuration project that creates devices in rack slots, tracks slot use, walks
 * devices and issues station numbers and device object IDs per port index. Most placement and
 * traversal members also take a bus type and port number, so the same rack and slot numbers can
 * refer to different places under different bus and port topologies. GetNextDev and GetPrevDev
 * take no position, so the walk state lives in the project and a walk begins with GetTheFirstDev
 * or GetLastDev. Station numbers and object IDs have create, remove, add, clear and exchange
 * operations, and InitMediator links the project to an IProjectMediator.
 */
using SyvaTia.Model;
using Rect = SyvaTia.Model.ConfigRect;
using Point = SyvaTia.Model.ConfigPoint;
using System.Drawing;

namespace SyvaTia.IBusiness
{
    public interface IHardwareConfigProj
    {
        DevBusType CurrentBusTopologyDisp { get; set; }
        int CurrentPortNo { get; set; }
        void CreateDefaultCpu();
        void LoadHardWareConfigruation();
        void InitMediator(IProjectMediator mediator);
        Rect GetSlotRect(int nRackNo, int nSlotNo, DevBusType busType, int nPortNo);
        /// <summary>
        /// Besides one identification, it takes electric interface, bus description and
        /// identification arrays, the same types ICpuModule holds, plus the parent device.
        /// </summary>
        IHardwareDevice CreateDevObj(HwDevType hdt,string sDevType, int nRackNo, int nSlotNo, Rect rect, string sDeviceDescription, string sPictureName, DeviceIdentification di, IHardwareDevice parentDevice, ElectricInterface[] eiArray,BusDescriptioin[] busDesArray,DeviceIdentification[] diArray);
        void SetSlotUseState(int nRackNo, int nSlotNo, bool bUsed, DevBusType busType, int nPortNo);
        void CreateNetWorkTopology();
        IHardwareDevice  GetCpuModule();
        IHardwareDevice GetTheFirstDev(DevBusType busType, int nPortNo);
        IHardwareDevice GetNextDev(DevBusType busType, int nPortNo);
        IHardwareDevice GetLastDev(DevBusType busType, int nPortNo);
        IHardwareDevice GetPrevDev(DevBusType busType, int nPortNo);
        IHardwareDevice FindSpecialDevice(int nRackNo, int nSlotNo, DevBusType busType, int nPortNo);
        bool ContainSpeicalTypeDevice(DevBusType busType, int nPortNo);
        int CreateStationNo(int nPortIndex);
        void RemoveStatioNo(int nPortIndex, int nStationNo);
        void ClearAllBusStationNo();
        int GetRackIoModuleNum(int nRackNo, DevBusType busType, int nPortNo);
        int CreateDevObjectId(int nPortIndex);
        void RemoveDevObjectId(int nPortIndex, int nObjId);
        void ClearAllDevObjectId();
        void ClearDevObjectId(int nPortIndex);
        void ClearStationNo(int nPortIndex);
        void AddObjectIdToList(int nPortIndex, int nObjId);
        void AddtoStationNoList(int nPortIndex, int nObjId);
        bool IsEmptyRack(int nRackNo, DevBusType busType, int nPortNo);
        void DeleteAllSlaveDevice(DevBusType busType, int nPortNo);
        int GetModuleSlotNo(System.Guid guid);
        void ExchangeStationNoInPort(int nPortIndexFst, int nPortIndexSec);
        void ExchangeIdInPort(int nPortIndexFst, int nPortIndexSec);
        bool DeleteDeV(IHardwareDevice  device);


    }
}
