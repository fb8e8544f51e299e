/*
 * Keeps the network view in step with the hardware configuration. It builds the network CPU from
 * the hardware CPU and rebuilds the whole topology, carrying over devices that reference no
 * hardware device. It also adds or removes the port and bus drawing for a single special field bus
 * on the CPU. Station-number, object-id and delete requests are forwarded to the hardware project.
 * Both projects come from the constructor or the setters, and only the CPU builder is created
 * there.
 */
using System.Collections.Generic;
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace SyvaTia.Business
{
    public class ProjectMediator : IProjectMediator
    {

        IHardwareConfigProj _hdConfigProj;
        INetworkConfigProj _netConfigProj;


        INetworkDeviceFactory _cpuBulider;

        INetworkDeviceFactory _nwDpBulider;
        INetworkDeviceFactory _nwEtherCatBuilder;
        INetworkDeviceFactory _nwCanopenBulider;
        ICommonInterface _ci;

        public HdConfigProj HdConfigPorj { set { _hdConfigProj = value; } }

        public NetworkConfigProj NetConfigProj {set{_netConfigProj=value;}}

       
        public ProjectMediator(IHardwareConfigProj hdConfigProj, INetworkConfigProj nwConfigProj)
        {
            _hdConfigProj = hdConfigProj;
            _netConfigProj = nwConfigProj;
            _ci = new CommonInterface();
            _cpuBulider = new NetworkCpuFactory();
        }

        public void CreateNetWorkTopology(bool bFromFile)
        {
            AddCpuDev();
        }

        public void AddCpuDev()
        {
            IHardwareDevice hwCpu = _hdConfigProj.GetCpuModule();
            if (hwCpu == null)
            {
                return;
            }
            if (_cpuBulider != null)
            {
                // The CPU is built with no bus type, no network CPU, and port index and number -1;
                // the hardware CPU serves as both hwDev and hwCpu.
                INetworkDevice newDev = _cpuBulider.BuildDev(hwCpu, hwCpu.DevModel, DevBusType.DBT_NULL,null,
                    hwCpu.Identification.ObjectClone(), hwCpu.PictureName,null, hwCpu,null,-1,-1);
                // BuildDev returns null when the CPU module cannot be resolved, and in that case
                // nothing is added.
                if (newDev != null)
                {
                    _netConfigProj.AddDev(newDev);
               }
            }
           
        }

        public void RefreshNwTopology()
        {
            List<INetworkDevice> devList = new List<INetworkDevice>();

            // Devices whose GetRefHwDev is null are collected before RemoveAllDev discards the
            // rest. The walk uses the project's first/next cursor, so removal happens only after
            // the walk ends.
            INetworkDevice nwDev = _netConfigProj.GetTheFirstDev();

            while (nwDev != null)
            {
                if (nwDev.GetRefHwDev() == null)
                {
                    devList.Add((nwDev));
                }
                nwDev = _netConfigProj.GetNextDev();

            }
            _netConfigProj.RemoveAllDev();
            // Rebuilding adds the CPU afresh, so a missing hardware CPU leaves no network CPU and
            // the method stops below.
            CreateNetWorkTopology(false);
            INetworkCpu nwCpu = (INetworkCpu)_netConfigProj.GetNwCpuModule();
            if (nwCpu == null)
            {
                return;
            }

            ICpuModule busInfo = (ICpuModule)_hdConfigProj.GetCpuModule();
            // Object ids and station numbers are cleared so that only the devices re-added below
            // are registered again.
            _hdConfigProj.ClearAllDevObjectId();
            _hdConfigProj.ClearAllBusStationNo();

            foreach (INetworkDevice item in devList)
            {
                PortUseInfo portInfo=busInfo.GetPortInfoByPortIndex(item.AttachPortIndex);

                BusDescriptioin busDes = portInfo._currentBusDes;
                // Devices on ports without a bus, or whose bus is hidden from the network view,
                // are dropped.
                if (busDes.BusType == DevBusType.DBT_NULL)
                {
                    continue;
                }
                if (!busDes.IsShowNetwork)
                {
                    continue;
                }
               
                ConfigPoint newBegin = nwCpu.GetCommModuleStartPoint(item.AttachPortIndex);
                // PositionMove receives an offset, not a target: the block's top must land above
                // the CPU's module start point by the connector length and the port height. For
                // example, start (200, 300), block at (150, 220), connector 5 and port height 10
                // give an offset of (50, 65).
                ConfigPoint tempBegin = new ConfigPoint(newBegin.X - item.DrawingDeVRect.X, 
                    newBegin.Y - item.DrawingDeVRect.Y  - _ci.PortConnectorLen - _ci.NetworkPortSize.Height);
                item.PositionMove(tempBegin);
                // Devices whose bus type matches no CPU port are repositioned but never
                // registered or re-added.
                if (IsUsefulNetworkDeivce(item))
                {
                    AddtoStationNoList(item.AttachPortIndex, item.StationNo);
                    AddObjectIdToList(item.AttachPortIndex, item.DeviceObjectId);
                    _netConfigProj.AddDev(item);
                }
                
            }
          
        }

        public void AddSpeccialDevBus(int nPortNo, CommunicationPortType portType)
        {
            ICpuModule cpuModule = (ICpuModule)_hdConfigProj.GetCpuModule();
            if (cpuModule == null)
            {
                return;
            }
            PortUseInfo portInfo = cpuModule.GetPortInfoByTypeAndNo(portType, nPortNo);

            if (portInfo == null)
            {
                return;
            }
            DevBusType busType = portInfo._currentBusDes.BusType;
            // The port is marked shown before the bus type is checked, so a port without a bus
            // still stays flagged.
            portInfo._currentBusDes.IsShowNetwork = true;
            if (busType == DevBusType.DBT_NULL)
            {
                return;
            }

            // A separate CPU factory is used, because BuildPortDevOnly adds everything to the CPU
            // passed in.
            INetworkDeviceFactory pindexcBuilder = new NetworkCpuFactory();

            INetworkCpu nwCpu = (INetworkCpu)_netConfigProj.GetNwCpuModule();
            INetworkDevice nwBlockDev = nwCpu.GetDevInfoBlock();
            // The lowest unused index for this port number and type sets the X position here and,
            // in BuildPortDevOnly, the length of the vertical bus.
            int nIndex = cpuModule.GetUnusedMinPortIndex(nPortNo, portType);
            ConfigRect rect = nwBlockDev.DrawingDeVRect;
            ConfigPoint portPos = new ConfigPoint();
            // These ports are placed where BuildDev places them, using the same step formula.
            portPos.X = rect.X + (rect.Width / (cpuModule.PortUseInfoArray.Length - 2+1)) * (nIndex + 1);
            portPos.Y = rect.Y + rect.Heiht;

            pindexcBuilder.BuildPortDevOnly(portPos,nIndex,busType,Face.Down, nwCpu );
            nwCpu.DrawingScaleMappingToNormalSpec();

            

        }
        public void RemoveSpecialBus(int nPortIndex)
        {
            ICpuModule cpuModule = (ICpuModule)_hdConfigProj.GetCpuModule();
            BusDescriptioin busDes = cpuModule.GetBusDesByPortIndex(nPortIndex);
            if (busDes == null)
            {
                return;
            }
            // The field bus is removed from the network project by the port's current bus type,
            // before the port info is reset.
            _netConfigProj.RemoveSpecialFieldBus(busDes.BusType, nPortIndex);
            INetworkCpu nwCpu = (INetworkCpu)_netConfigProj.GetNwCpuModule();

            cpuModule.ResetSpecialPortUserInfo(nPortIndex);
            // Clears this port's entries in each per-index table of the network CPU, including the
            // DrawingModuleStartPoint entry that BuildPortDevOnly adds.
            nwCpu.DrawingModuleStartPoint.Remove(nPortIndex);
            nwCpu.DrawingDeletePos.Remove(nPortIndex);
            nwCpu.SrcModuleStartPoint.Remove(nPortIndex);
            nwCpu.SrcDeletePos.Remove(nPortIndex);
            nwCpu.BusStationNum.Remove(nPortIndex);

        }

        public void RemoveStationNo(int nPortIndex, int nStationNo)
        {
            _hdConfigProj.RemoveStatioNo(nPortIndex, nStationNo);
        }

        public void RemoveDeviceObjectId(int nPortIndex, int nDevObjId)
        {
            _hdConfigProj.RemoveDevObjectId(nPortIndex, nDevObjId);
        }

        public void DeleteOneHardwareDeivce(IHardwareDevice device)
        {
            _hdConfigProj.DeleteDeV(device);
        }
        #region Private 
        private void AddtoStationNoList(int nPortIndex, int nObjId)
        {
            _hdConfigProj.AddtoStationNoList(nPortIndex, nObjId);
        }

        private void AddObjectIdToList(int nPortIndex, int nId)
        {
            _hdConfigProj.AddObjectIdToList(nPortIndex, nId);
        }

        private bool IsUsefulNetworkDeivce(INetworkDevice nwDev)
        {
            ICpuModule cpuModule = (ICpuModule)_hdConfigProj.GetCpuModule();
            if (cpuModule == null)
            {
                return false;
            }
            for (int i = 0; i < cpuModule.PortUseInfoArray.Length; i++)
            {
                // Matching is by bus type alone, not by port index: a device counts if any CPU
                // port currently carries its bus type.
                if (nwDev.BusType == cpuModule.PortUseInfoArray[i]._currentBusDes.BusType)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

    }
}
