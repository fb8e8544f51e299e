/*
 * Holds a project's hardware configuration. Every device is filed in a list keyed by its bus type
 * and port number, and two more per-port lists track the object ids and station numbers given to
 * bus devices. CreateDevObj builds a module for a device group, stamps it with the current port
 * and passes it to AddDev, which reuses the matching key found by GetMatchedBusKey or creates one.
 * LoadHardWareConfigruation seeds the project with a default CPU read from the device tree parser,
 * and GetCpuModule later finds it under EtherCAT port 0. Once a mediator is given through
 * InitMediator, CreateNetWorkTopology asks it to rebuild the network topology.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyvaTia.Business
{
    /// <summary>
    /// 硬件配置的工程
    /// </summary>
    public partial class HdConfigProj : IHardwareConfigProj
    {
        /// <summary>
        /// 存储多总线拓扑结构
        /// </summary>
        private Dictionary<IConfigurationTopologySwitchKey, List<IHardwareDevice>> _multiBusTopologyDict;
        /// <summary>
        /// 公共接口
        /// </summary>
        private ICommonInterface _ci;
        /// <summary>
        /// 中介者
        /// </summary>
        private IProjectMediator _mediator;
        private const int BUS_SECTION_COUNT = 5;
        private int _currentPortNo; //当前Port号

        /// <summary>
        /// CreateDevObj stamps this value on each new device as its port, so it must be set before
        /// creating devices for another port. It starts at 0, the port GetCpuModule searches.
        /// </summary>
        public int CurrentPortNo
        {
            get { 
                return _currentPortNo;
                }
            set { _currentPortNo = value; }
        }
        /// <summary>
        /// Backs CurrentBusTopologyDisp and starts on EtherCAT, the bus the default CPU is filed
        /// under.
        /// </summary>
        private DevBusType _currentBusTopologyDisp = DevBusType.DBT_ETHERCAT;
        //某个Port下，对应的对象Id,端口对应的总线连接的Devices
        private Dictionary<int, List<int>> _deviceObjIdDic = new Dictionary<int, List<int>>();
        //某个Port下，对应的StationNo,端口对应的总线连接的Devices
        private Dictionary<int, List<int>> _deviceObjStationNoDic = new Dictionary<int, List<int>>();
        /// <summary>
        /// The device dictionary starts empty, so no bus key exists until AddDev files the first
        /// device.
        /// </summary>
        public HdConfigProj()
        {
            _multiBusTopologyDict = new Dictionary<IConfigurationTopologySwitchKey, List<IHardwareDevice>>();
            _ci = new CommonInterface();
          
        }
        #region IConfigProj接口
        /// <summary>
        /// CreateNetWorkTopology forwards to this mediator and does nothing until one has been set.
        /// </summary>
        public void InitMediator(IProjectMediator mediator)
        {
            _mediator = mediator;
        }
        /// <summary>
        /// 加载电气设备配置
        /// </summary>
        public void LoadHardWareConfigruation()
        {
            // If the parser lists no CPU type with the wanted identification, nothing is created
            // and the configuration stays empty.
            CreateDefaultCpu();
        } 
        /// <summary>
        /// 将某个对象Id添加到相应的端口下
        /// </summary>
        /// <param name="nPortIndex">端口号</param>
        /// <param name="nObjId">对象Id</param>
        public void AddObjectIdToList(int nPortIndex, int nObjId)
        {
            List<int> lst = null;
            // TryGetValue sets lst to null when the port has no list yet, which selects the branch
            // that creates and registers one.
            this._deviceObjIdDic.TryGetValue(nPortIndex, out lst);
            if (lst == null)
            {
                lst = new List<int>();
                lst.Add(nObjId);
                this._deviceObjIdDic.Add(nPortIndex, lst);
            }
            else
            {
                // Ids are appended with no duplicate check, so one id can appear twice;
                // RemoveDevObjectId then removes only one copy per call.
                lst.Add(nObjId);
            }
        }
        /// <summary>
        /// 将某个StationNo添加到相应的端口下
        /// </summary>
        /// <param name="nPortIndex">端口号</param>
        /// <param name="nObjId">对象Id</param>
        public void AddtoStationNoList(int nPortIndex, int nObjId)
        {
            List<int> lst = null;
            this._deviceObjStationNoDic.TryGetValue(nPortIndex, out lst);
            if (lst == null)
            {
                lst = new List<int>();
                lst.Add(nObjId);
                this._deviceObjStationNoDic.Add(nPortIndex, lst);
            }
            else
            {
                // Unlike CreateStationNo, this adds the number without checking for it, so a
                // number added twice leaves two entries.
                lst.Add(nObjId);
            }
        }
        /// <summary>
        /// 清除所有端口集合中包含的Station No
        /// </summary>
        public void ClearAllBusStationNo()
        {           
            // Lists are emptied in place and their port keys are kept. The loop can run over Keys
            // because clearing a list does not change the dictionary. Afterwards CreateStationNo
            // gives out 1 again on every port.
            foreach (int i in this._deviceObjStationNoDic.Keys)
            {
                List<int> lst=null;
                this._deviceObjStationNoDic.TryGetValue(i, out lst);
                if (lst != null)
                {
                    lst.Clear();
                }
            }
        }
        /// <summary>
        /// 清除所有总线口的Obj Id
        /// </summary>
        public void ClearAllDevObjectId()
        {
            // Clears in place like ClearAllBusStationNo: each port keeps an empty list.
            foreach (int i in this._deviceObjIdDic.Keys)
            {
                List<int> lst = null;
                this._deviceObjIdDic.TryGetValue(i, out lst);
                if (lst != null)
                {
                    lst.Clear();
                }
            }
        }
        /// <summary>
        /// 清除掉某一端口号集合中的Obj Id
        /// </summary>
        /// <param name="nPortIndex"></param>
        public void ClearDevObjectId(int nPortIndex)
        {
            List<int> lst = null;
            // An unknown port is ignored, and the port keeps its now empty list.
            this._deviceObjIdDic.TryGetValue(nPortIndex, out lst);
            if (lst != null)
            {
                
                    lst.Clear();
                
            }

        }
        /// <summary>
        /// 清除掉某一端口号集合中的Station No
        /// </summary>
        public void ClearStationNo(int nPortIndex)
        {
            List<int> lst = null;
            this._deviceObjStationNoDic.TryGetValue(nPortIndex, out lst);
            if (lst != null)
            {

                lst.Clear();

            }
        }

        /// <summary>
        /// 在相应的端口下，创建一个不重复的Object Id
        /// </summary>
        /// <param name="nPortIndex"></param>
        /// <returns>返回为0</returns>
        public int CreateDevObjectId(int nPortIndex)
        {
            List<int> lst = new List<int>();
            this._deviceObjIdDic.TryGetValue(nPortIndex, out lst);           
            return 0;
        }


        /// <summary>
        /// 在相应的端口下，创建一个不重复的Station No
        /// </summary>
        /// <param name="nPortIndex"></param>
        /// <returns>返回可用的Station No</returns>
        public int CreateStationNo(int nPortIndex)
        {
            List<int> lst = new List<int>();
            // The empty list assigned above is discarded, because TryGetValue overwrites lst and
            // sets it to null for an unknown port.
            this._deviceObjStationNoDic.TryGetValue(nPortIndex, out lst);
            // The first station number on a port is 1, whether the port is unknown or its list was
            // cleared.
            if (lst == null)
            {
                lst = new List<int>();
                lst.Add(1);
                this._deviceObjStationNoDic.Add(nPortIndex, lst);
                return 1;
            }
            else if (lst.Count == 0)
            {
                lst.Add(1);
               
                return 1;
            }
            else
            {
                // Search down from the highest number for the largest free number above 0. For
                // example, with {1,3,4} it checks 3 (taken), then 2 (free), and returns 2.
                int nMaxValue = lst.Max();
                while (true)
                {
                    if (!(lst.Contains(--nMaxValue)))
                    {
                        // Reaching 0 means every number from 1 to the maximum is taken, as with
                        // {1,2}, so the search moves on to the upward loop.
                        if (nMaxValue == 0)
                        {
                            break;
                        }
                        // The chosen number is added to the port's list before it is returned, so
                        // the next call skips it.
                        lst.Add(nMaxValue);
                        return nMaxValue;
                    }
                }
                // This takes the number one above the maximum; with {1,2} it returns 3. The first
                // value tried is never in the list, so the loop returns on its first pass.
                while (true)
                {
                    nMaxValue = lst.Max();
                    if (!(lst.Contains(++nMaxValue)))
                    {
                        lst.Add(nMaxValue);
                        return nMaxValue;
                    }
                }
            }
           
        }
        /// <summary>
        /// 删除掉某个端口下的所有设备
        /// </summary>
        /// <param name="busType"></param>
        /// <param name="nPortNo"></param>
        public void DeleteAllSlaveDevice(DevBusType busType, int nPortNo)
        {
          
           List<IHardwareDevice> lst = null;
           // Empties the device list of the matching bus key but keeps the key, so AddDev later
           // appends to the same list. Nothing happens when no key matches or the list is already
           // empty.
           IConfigurationTopologySwitchKey key =  GetMatchedBusKey(busType, nPortNo);
           if (key != null)
           {
               _multiBusTopologyDict.TryGetValue(key, out lst);
               if (lst == null || lst.Count == 0)
               {
                   return;
               }
               // Removing from the last index down keeps the lower indices valid while the list
               // shrinks. Every device under the key is removed, a CPU included, so after clearing
               // EtherCAT port 0 GetCpuModule returns null.
               for(int i = lst.Count - 1; i >= 0; i--)
               {
                   lst.Remove(lst[i]);
               }
           }


        }
        /// <summary>
        /// 移除掉某端口下的分配的Obj Id
        /// </summary>
        /// <param name="nPortIndex"></param>
        /// <param name="nObjId"></param>
        public void RemoveDevObjectId(int nPortIndex, int nObjId)
        {
            // List.Remove drops only the first occurrence and does nothing when the id is absent
            // or the port is unknown.
            List<int> lst = null;
            this._deviceObjIdDic.TryGetValue(nPortIndex, out lst);
            if (lst != null)
            {
                lst.Remove(nObjId);
            }
        }
        /// <summary>
        /// 移除掉某端口下面分配的Sation No
        /// </summary>
        /// <param name="nPortIndex"></param>
        /// <param name="nStationNo"></param>
        public void RemoveStatioNo(int nPortIndex, int nStationNo)
        {
            // Freeing a station number lets CreateStationNo give it out again while it is below
            // the port's current maximum.
            List<int> lst = null;
            this._deviceObjStationNoDic.TryGetValue(nPortIndex, out lst);
            if (lst != null)
            {
                
                lst.Remove(nStationNo);
            }
        }
        #endregion IConfigProj
        /// <summary>
        /// 创建默认选择的Cpu
        /// </summary>
        public void CreateDefaultCpu()
        {
            // Only the first CPU type, in the parser's order, whose identification Type is 4102 is
            // created.
            ConfigDevTreeFileParser parser = ConfigDevTreeFileParser.GetInstance();
            string[] devTypes = parser.GetSpecialDeviceTypes(HwDevType.HDV_CPU);
            if (devTypes == null)
            {
                return;
            }
            for (int i = 0; i < devTypes.Length; i++)
            {
                if (4102 == parser.GetDeviceIdentification(devTypes[i]).Type)
                {
                    ConfigRect cpuSlotRect = this.GetSlotRect(1, 0, DevBusType.DBT_ETHERCAT, 0);
                    // The CPU is moved up half a slot and drawn two slots tall, keeping its centre
                    // on the slot's centre when SlotSize.Height is 50: Y goes from 50 to 25,
                    // height becomes 100, and the centre stays at 75.
                    cpuSlotRect.Y = cpuSlotRect.Y - this._ci.SlotSize.Height / 2;
                    cpuSlotRect.Heiht = this._ci.SlotSize.Height * 2;
                    // Rack 1, slot 0, no parent. CreateDevObj files the CPU under EtherCAT and
                    // CurrentPortNo, so GetCpuModule finds it only if CurrentPortNo is 0 at this
                    // point.
                    IHardwareDevice cpu = this.CreateDevObj(HwDevType.HDV_CPU, devTypes[i]
                    , 1, 0, cpuSlotRect, parser.GetDeviceDescription(devTypes[i])
                    , parser.GetDevicePictureName(devTypes[i]), parser.GetDeviceIdentification(devTypes[i]), null
                    , parser.GetCpuElectricalInterface(devTypes[i]), parser.GetSpecialCpuBusDescription(devTypes[i])
                    , parser.GetCpuConfigDeviceIdentifiList(devTypes[i]));
                    cpu.AddDeviceConfigurationData();
                    // Returning after the first match means at most one CPU is created.
                    return;
                }
            }

        }
        /// <summary>
        /// 根据参数创建一个工程设备
        /// </summary>
        /// <param name="hdt">设备组{机架组、分支组、总线组、模块组}</param>
        /// <param name="sDevType">设备型号</param>
        /// <param name="nRackNo">机架号</param>
        /// <param name="nSlotNo">机架槽位号</param>
        /// <param name="rect"></param>
        /// <param name="sDeviceDescription">设备描述</param>
        /// <param name="sPictureName">图片名称</param>
        /// <param name="di">设备标识符</param>
        /// <param name="parentDevice">父节点设备引用</param>
        /// <param name="eiArray">cpu模块时，包括的电器接口数组</param>
        /// <param name="busDesArray">cpu模块分支时，包含的分支描述数组</param>
        /// <param name="diArray">cpu电器接口可扫描到的设备</param>
        /// <returns>创建的设备对象</returns>
        public IHardwareDevice CreateDevObj(
                HwDevType hdt, //工程设备组
                string sDevType, //cpu 型号
                int nRackNo,
                int nSlotNo,
                ConfigRect rect,
                string sDeviceDescription,
                string sPictureName,
                DeviceIdentification di,
                IHardwareDevice parentDevice, //父节点设备
                ElectricInterface[] eiArray, //cpu模块时，包括的电器接口数组
                BusDescriptioin[] busDesArray, //cpu模块分支时，包含的分支描述
                DeviceIdentification[] diArray //cpu电器接口可扫描到的设备

            )
        {
            IHardwareDevice dev = null;
          
            ConfigPoint[] ptArray = new ConfigPoint[6];
            IHardwareDevice[] superNodeptArray = new IHardwareDevice[5];
            ConfigRect sectionRect = new ConfigRect(0, 0, 0, 0);
          
            // Each device group maps to its module class and bus type. The CPU goes on EtherCAT.
            // The parent reference is passed to the CANopen, DeviceNet, EtherCAT and EtherNet/IP
            // modules; the Modbus module gets null instead.
            switch (hdt)
            {
                case HwDevType.HDV_CPU:
                    // Electrical interfaces, branch descriptions and scannable identifications are
                    // used in this method only for the CPU.
                    dev = new CpuModule(nRackNo, nSlotNo, rect, sDevType, sDeviceDescription, sPictureName, di, eiArray, busDesArray, diArray);
                    // 设置设备配置总线类型
                    dev.DevBusType = DevBusType.DBT_ETHERCAT;
                    break;
                case HwDevType.HDV_CANOPEN_MODULE:
                    dev = new CanOpenModule(nRackNo, nSlotNo, rect, sDevType, sDeviceDescription, sPictureName, di, parentDevice);
                    dev.DevBusType = DevBusType.DBT_CANOPEN;
                    break;
                case HwDevType.HDV_DEVICENET_MODULE:
                    dev = new DeviceNetModule(nRackNo, nSlotNo, rect, sDevType, sDeviceDescription, sPictureName, di, parentDevice);
                    dev.DevBusType = DevBusType.DBT_DEVICENET;
                    break;
               
                case HwDevType.HDV_ETHERCAT_MODULE:
                    dev = new EtherCATModule(nRackNo, nSlotNo, rect, sDevType, sDeviceDescription, sPictureName, di, parentDevice);
                    dev.DevBusType = DevBusType.DBT_ETHERCAT;
                    break;
                case HwDevType.HDV_ETHERNETIP_MODULE:
                    dev = new EthernetIPModule(nRackNo, nSlotNo, rect, sDevType, sDeviceDescription, sPictureName, di, parentDevice);
                    dev.DevBusType = DevBusType.DBT_ETHERNETIP;
                    break;
                case HwDevType.HDV_MODBUS_MODULE:
                    dev = new ModbusModule(nRackNo, nSlotNo, rect, sDevType, sDeviceDescription, sPictureName, di, null);
                    // 设置设备配置总线类型
                    dev.DevBusType = DevBusType.DBT_MODBUS;
                    break;
                
                // Robots, and any group not listed, leave dev null: nothing is filed and null is
                // returned.
                case HwDevType.HDV_ROBOT:
                    break;
            }
            // Each created device starts selected and takes CurrentPortNo as its port before
            // AddDev files it under its bus type and that port.
            if (dev != null)
            {
                dev.SELECTED = true;
                dev.PortNo = this.CurrentPortNo;
                AddDev(dev);
            }
            return dev;
        }

        /// <summary>
        /// 添加设备
        /// </summary>
        /// <param name="dev"></param>
        public void AddDev(IHardwareDevice dev)
        {
            if (dev == null)
            {
                return;
            }
            List<IHardwareDevice> devLst = null;
            // The key is found by comparing bus type and port on the existing keys rather than by
            // a dictionary lookup, and AddDev creates a key only when none matches, so one key per
            // pair is kept.
            IConfigurationTopologySwitchKey cpuCfgKey = this.GetMatchedBusKey(dev.DevBusType, dev.PortNo);
            if (cpuCfgKey != null)
            {
                this._multiBusTopologyDict.TryGetValue(cpuCfgKey, out devLst);
                if (devLst != null)
                {
                    devLst.Add(dev);
                }
                else
                {
                    // A key that exists without a list is removed and replaced by a new key
                    // holding a fresh list.
                    devLst = new List<IHardwareDevice>();
                    devLst.Add(dev);
                    this._multiBusTopologyDict.Remove(cpuCfgKey);
                    cpuCfgKey = new SyvaTia.Business.ConfigurationTopologySwitchKey(dev.DevBusType, dev.PortNo);
                    _multiBusTopologyDict.Add(cpuCfgKey, devLst);
                }
            }
            else
            {
                // The first device for this bus type and port creates both its key and its list.
                cpuCfgKey = new SyvaTia.Business.ConfigurationTopologySwitchKey(dev.DevBusType, dev.PortNo);
                devLst = new List<IHardwareDevice>();
                devLst.Add(dev);
                _multiBusTopologyDict.Add(cpuCfgKey, devLst);
            }


        }

        /// <summary>
        /// 获取cpuModule
        /// </summary>
        /// <returns></returns>
        public IHardwareDevice GetCpuModule()
        {
            List<IHardwareDevice> lst = null;
            // The CPU is searched for only under EtherCAT port 0.
            IConfigurationTopologySwitchKey cpuCfgKey = this.GetMatchedBusKey(DevBusType.DBT_ETHERCAT, 0);
            if (cpuCfgKey != null)
            {
                _multiBusTopologyDict.TryGetValue(cpuCfgKey, out lst);
                if (lst == null)
                {
                    return null;
                }
                foreach (IHardwareDevice dev in lst)
                {
                    // GetInterface returns null for a device without an interface named
                    // ICpuModule, and IsAssignableFrom(null) is false, so such devices are
                    // skipped. The first match in list order is returned.
                    if (typeof(ICpuModule).IsAssignableFrom(dev.GetType().GetInterface("ICpuModule")))
                    {
                        return dev;
                    }
                }

            }
            return null;
        }
        /// <summary>
        /// 获取插槽的矩形对象
        /// </summary>
        /// <param name="nRackNo">机架号</param>
        /// <param name="nSlotNo">机架槽位号</param>
        /// <returns></returns>
        public ConfigRect GetSlotRect(int nRackNo, int nSlotNo, DevBusType busType, int nPortNo)
        {
            // Returns a fixed 50 by 50 rectangle at (165, 50); rack, slot, bus type and port do
            // not change it.
            return new ConfigRect(165, 50, 50, 50);

        }
        /// <summary>
        /// 获取匹配的总线类型键值
        /// </summary>
        /// <param name="busType"></param>
        /// <param name="nPortNo"></param>
        /// <returns></returns>
        private IConfigurationTopologySwitchKey GetMatchedBusKey(DevBusType busType, int nPortNo)
        {
            // A linear search over a snapshot of the keys. It returns the first key with the same
            // bus type and port, or null when no such key exists.
            foreach (IConfigurationTopologySwitchKey key in BusTypeSupportCollection)
            {
                if (key.DeviceBusType == busType && key.PortNo == nPortNo)
                {
                    return key;
                }
            }
            return null;
        }
        /// <summary>
        /// 获取支持总线类型集合
        /// </summary>
        public IConfigurationTopologySwitchKey[] BusTypeSupportCollection
        {
            get
            {
                // The keys are copied into a new array on every read, so callers can go through it
                // while the dictionary changes. The order follows the dictionary's enumeration.
                int nCount = this._multiBusTopologyDict.Keys.Count;
                IConfigurationTopologySwitchKey[] keys = new IConfigurationTopologySwitchKey[nCount];
                int nIndex = 0;
                foreach (IConfigurationTopologySwitchKey key in this._multiBusTopologyDict.Keys)
                {
                    keys[nIndex] = key;
                    nIndex++;
                }
                return keys;
            }
        }
        /// <summary>
        /// 当前要显示的总线类型
        /// </summary>
        public DevBusType CurrentBusTopologyDisp
        {
            get
            {
                return _currentBusTopologyDisp;
            }
            set
            {
                _currentBusTopologyDisp = value;
            }
        }

        public void CreateNetWorkTopology()
        {
            // Without a mediator from InitMediator, the call is skipped.
            if (this._mediator != null)
            {
                this._mediator.CreateNetWorkTopology(true);
            }
        }

        public bool DeleteDeV(IHardwareDevice dev)
        {

            List<IHardwareDevice> devLst = null;
            IConfigurationTopologySwitchKey cpuCfgKey = this.GetMatchedBusKey(dev.DevBusType, dev.PortNo);
            if (cpuCfgKey != null)
            {
                _multiBusTopologyDict.TryGetValue(cpuCfgKey, out devLst);
                if (devLst == null || devLst.Count == 0)
                {
                    return false;
                }
            }
            return false;
        
        }
    }
}
