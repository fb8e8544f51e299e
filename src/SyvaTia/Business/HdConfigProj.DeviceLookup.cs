using System;
using System.Collections.Generic;
using System.Linq;
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace SyvaTia.Business
{
    /// <summary>
    /// The rest of IHardwareConfigProj: walking and searching the devices of one bus type and port,
    /// and swapping the id and station pools of two ports.
    /// </summary>
    public partial class HdConfigProj
    {
        // One cursor for GetTheFirstDev/GetNextDev/GetLastDev/GetPrevDev, as in NetworkConfigProj.
        private int _nFindIndex;

        private List<IHardwareDevice> GetDevList(DevBusType busType, int nPortNo)
        {
            List<IHardwareDevice> lst = null;
            IConfigurationTopologySwitchKey key = GetMatchedBusKey(busType, nPortNo);
            if (key != null)
            {
                _multiBusTopologyDict.TryGetValue(key, out lst);
            }
            return lst ?? new List<IHardwareDevice>();
        }

        public void SetSlotUseState(int nRackNo, int nSlotNo, bool bUsed, DevBusType busType, int nPortNo)
        {
            // A slot is in use when a device stands in it; freeing a slot takes its device out.
            IHardwareDevice dev = FindSpecialDevice(nRackNo, nSlotNo, busType, nPortNo);
            if (!bUsed && dev != null)
            {
                GetDevList(busType, nPortNo).Remove(dev);
            }
        }

        public IHardwareDevice GetTheFirstDev(DevBusType busType, int nPortNo)
        {
            List<IHardwareDevice> lst = GetDevList(busType, nPortNo);
            if (lst.Count == 0) return null;
            _nFindIndex = 0;
            return lst[_nFindIndex];
        }

        public IHardwareDevice GetNextDev(DevBusType busType, int nPortNo)
        {
            List<IHardwareDevice> lst = GetDevList(busType, nPortNo);
            _nFindIndex++;
            if (_nFindIndex >= lst.Count)
            {
                _nFindIndex = lst.Count - 1;
                return null;
            }
            return lst[_nFindIndex];
        }

        public IHardwareDevice GetLastDev(DevBusType busType, int nPortNo)
        {
            List<IHardwareDevice> lst = GetDevList(busType, nPortNo);
            _nFindIndex = lst.Count - 1;
            return _nFindIndex < 0 ? null : lst[_nFindIndex];
        }

        public IHardwareDevice GetPrevDev(DevBusType busType, int nPortNo)
        {
            List<IHardwareDevice> lst = GetDevList(busType, nPortNo);
            _nFindIndex--;
            if (_nFindIndex < 0)
            {
                _nFindIndex = 0;
                return null;
            }
            return lst[_nFindIndex];
        }

        public IHardwareDevice FindSpecialDevice(int nRackNo, int nSlotNo, DevBusType busType, int nPortNo)
        {
            return GetDevList(busType, nPortNo).FirstOrDefault(d => d.RACKNO == nRackNo && d.SLOTNO == nSlotNo);
        }

        public bool ContainSpeicalTypeDevice(DevBusType busType, int nPortNo)
        {
            return GetDevList(busType, nPortNo).Count > 0;
        }

        /// <summary>
        /// Number of modules in a rack, the CPU not counted.
        /// </summary>
        public int GetRackIoModuleNum(int nRackNo, DevBusType busType, int nPortNo)
        {
            return GetDevList(busType, nPortNo).Count(d => d.RACKNO == nRackNo && d.DEVTYPE != HwDevType.HDV_CPU);
        }

        public bool IsEmptyRack(int nRackNo, DevBusType busType, int nPortNo)
        {
            return GetRackIoModuleNum(nRackNo, busType, nPortNo) == 0;
        }

        /// <summary>
        /// Slot number of the device whose identification carries this guid, -1 when none does.
        /// </summary>
        public int GetModuleSlotNo(Guid guid)
        {
            foreach (List<IHardwareDevice> lst in _multiBusTopologyDict.Values)
            {
                if (lst == null) continue;
                IHardwareDevice dev = lst.FirstOrDefault(d => d.Identification != null && d.Identification.DevGuid == guid);
                if (dev != null) return dev.SLOTNO;
            }
            return -1;
        }

        public void ExchangeStationNoInPort(int nPortIndexFst, int nPortIndexSec)
        {
            ExchangeInPort(_deviceObjStationNoDic, nPortIndexFst, nPortIndexSec);
        }

        public void ExchangeIdInPort(int nPortIndexFst, int nPortIndexSec)
        {
            ExchangeInPort(_deviceObjIdDic, nPortIndexFst, nPortIndexSec);
        }

        private static void ExchangeInPort(Dictionary<int, List<int>> dic, int nFst, int nSec)
        {
            List<int> fst, sec;
            dic.TryGetValue(nFst, out fst);
            dic.TryGetValue(nSec, out sec);
            dic.Remove(nFst);
            dic.Remove(nSec);
            if (sec != null) dic.Add(nFst, sec);
            if (fst != null) dic.Add(nSec, fst);
        }
    }
}
