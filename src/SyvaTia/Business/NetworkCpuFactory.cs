/*
 * Builds the network view of the CPU. BuildDev wraps the hardware CPU in a NetworkCpu and adds a
 * picture block at the left and top spacing from CommonInterface. For each CPU port that has a bus
 * and is shown in the network, it computes a position on the block's bottom edge and passes it to
 * BuildPortDev. BuildPortDevOnly adds one port to a given CPU: the port, a vertical bus below it,
 * a horizontal CPU bus, and the module start point for that port index.
 */
using System;
using SyvaTia.Model;
using SyvaTia.IBusiness;

namespace SyvaTia.Business
{
    public class NetworkCpuFactory : INetworkDeviceFactory
    {
         /// <summary>
         /// Holds the device from the most recent BuildDev call on this instance.
         /// </summary>
         protected NetWorkDevBase _nwDevObj;
         protected ICommonInterface _ci = new CommonInterface();

        public INetworkDevice BuildDev(IHardwareDevice hwDev, string sDevType, DevBusType busType,
            INetworkCpu nwCpu, DeviceIdentification identification, string sPicName, string sDescription,
            IHardwareDevice hwCpu, string sProfilePath, int nPortIndex, int nPortNo)
        {
            _nwDevObj = new NetworkCpu((HdWareDevBase)hwDev, sDevType, identification);
            _nwDevObj.Description = sDescription;

            ConfigRect rect = new ConfigRect(_ci.NetworkLeftSpace, _ci.NetwrokTopSpace, _ci.NetworkCpuSize.Width, _ci.NetworkCpuSize.Height);
            NwDevInfoBlock nwBlock = new NwDevInfoBlock(sPicName, rect,nPortIndex, nPortNo);
        
            _nwDevObj.AddDev(nwBlock);

            // BuildDev returns null when the NetworkCpu yields no CPU module, even though the
            // block has already been added to it.
            CpuModule cpuModule = (CpuModule)((NetworkCpu)_nwDevObj).GetRefHwDev();
            if (cpuModule == null)
            {
                return null;
            }

            int nTotalCount = cpuModule.PortUseInfoArray.Length - 2;
            int newPortIndex = 0;
            foreach (PortUseInfo item in ((ICpuModule)hwCpu).PortUseInfoArray)
            {

                if (!item._currentBusDes.IsShowNetwork)
                {
                    continue;
                }

                if (item._currentBusDes.BusType == DevBusType.DBT_NULL)
                {
                    continue;
                }
               newPortIndex = cpuModule.GetUnusedMinPortIndex(item._nPortNo,item._portType);
                ConfigPoint portPos = new ConfigPoint();
                // Ports are spaced at Width / (nTotalCount + 1). For example, X = 10, Width = 200
                // and six port entries give nTotalCount 4 and a step of 40, so index 1 lands at X
                // = 10 + 40 * 2 = 90.
                portPos.X = rect.X + (rect.Width / (nTotalCount + 1)) * (newPortIndex + 1);
                portPos.Y = rect.Y + rect.Heiht;

                BuildPortDev(portPos, newPortIndex, item._currentBusDes.BusType, Face.Down);
            }

            return _nwDevObj;
        }

        public void BuildPortDevOnly(ConfigPoint pt, int nIndex, DevBusType busType,Face direction, INetworkCpu cpu)
        {
            ICpuModule cpuModule = (ICpuModule)cpu.GetRefHwDev();
            PortUseInfo portInfo = cpuModule.GetPortInfoByPortIndex(nIndex);
            NetworkDevPort nwPort = new NetworkDevPort(new ConfigRect(0, 0, 0, 0), direction, pt, busType, true, nIndex, portInfo._nPortNo);
            cpu.AddDev(nwPort);

            ConfigPoint comBusPt = new ConfigPoint(pt.X, pt.Y + _ci.PortConnectorLen + _ci.NetworkPortSize.Width);//线的起始位置0
            // The drop below the port grows with the port index, so each port's horizontal bus
            // sits at its own height. For example, comBusPt.Y = 115, nIndex 2, BusVerSapace 20 and
            // BusVerMinLen 30 end the bus at Y = 185.
            ConfigPoint ePt = new ConfigPoint(comBusPt.X, comBusPt.Y + nIndex * _ci.BusVerSapace + _ci.BusVerMinLen);//线的结束位置
            BuildNwBusOnly(comBusPt, ePt, busType, false,cpu,nIndex,portInfo._nPortNo);

            ConfigPoint cpuPt = new ConfigPoint(_ci.NetworkBusLeftSpace, ePt.Y);//线的起始位置1
            ConfigPoint cpuEPt = new ConfigPoint(cpuPt.X + _ci.BusHorLen, ePt.Y);//线的结束位置
            // The module start point for this port index lies below the horizontal bus by the
            // minimum drop, the port height and the connector length.
            cpu.DrawingModuleStartPoint.Add(nIndex, new ConfigPoint(cpuPt.X, cpuPt.Y + _ci.BusVerMinLen + _ci.NetworkPortSize.Height + _ci.PortConnectorLen));
            cpu.ConvertToNormalStartPoint();

            BuildNwBusOnly(cpuPt, cpuEPt, busType, true, cpu, nIndex, portInfo._nPortNo);
            cpu.DrawingScaleMappingToNormalSpec();
        }

        public void BuildPortDev(ConfigPoint pt,int nIndex, DevBusType busType,Face direction)
        {

        }
        public void BuildNwBus(ConfigPoint sPt, ConfigPoint ePt, DevBusType busType, bool bCpuHorBus, int nPortIndex,  int nPortNo)
        { 

        }

        
        //为了常见特殊FieldBus 服务
        private void BuildNwBusOnly(ConfigPoint sPt, ConfigPoint ePt, DevBusType busType, bool bCpuHorBus, INetworkCpu cpu,int nPortIndex, int nPortNo)
        {
            // Adds the bus to the CPU passed in rather than to _nwDevObj, so this works without an
            // earlier BuildDev call.
            NetworkBus nwBus = new NetworkBus(new ConfigRect(0, 0, 0, 0), sPt, ePt, busType, bCpuHorBus, nPortIndex, nPortNo);
             cpu.AddDev(nwBus);

        }
    
        public INetworkDevice BuildDev(BuildDevParamModel buildDevModel)
        {
            // Only the long overload is supported; this one always throws NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
