/*
 * Builds a complete EthernetIP group device from three parts. An info block is placed at the CPU's
 * communication-module start point for the requested port, a port is centred on the block's top
 * edge facing up, and a vertical bus rises above that port. BuildDev stores the group in
 * _nwDevObject first, because BuildPortDev and BuildNwBus add their parts to it.
 */
using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace DralaRa.EthernetIP
{
    public class NetworkEthernetIPFactory : INetworkDeviceFactory
    {
        protected ICommonInterface _ci = new CommonInterface();
        protected NetWorkDevBase _nwDevObject;

        /// <summary>
        /// 根据rect确定 device rect port rect 
        /// X = rc.X+ rc.Width /2,Y = rc.Y 根据X,Y多处用到，为防止逻辑错误余笋重新声明
        /// </summary>
        public INetworkDevice BuildDev(BuildDevParamModel buildDevModel)
        {
            _nwDevObject = new NetworkEthernetIP(buildDevModel);
            ConfigPoint startPoint = buildDevModel.NwCpu.GetCommModuleStartPoint(buildDevModel.PortIndex);
            ConfigRect devInfoRect = new ConfigRect(startPoint.X, startPoint.Y, _ci.NetworkDevSize.Width, _ci.NetworkDevSize.Height);
            NwDevInfoBlock slaveInfoBlock = new NwDevInfoBlock(devInfoRect, buildDevModel);
            _nwDevObject.AddDev(slaveInfoBlock);
            //build port and bus

            ConfigPoint point = new ConfigPoint(0, 0);
            // The port anchor is the top centre of the block: a block at X 100 with width 60 gives
            // X 130.
            point.X = devInfoRect.X + devInfoRect.Width / 2;
            point.Y = devInfoRect.Y;
            BuildPortDev(point, 0, DevBusType.DBT_ETHERNETIP, Face.UP);

            return _nwDevObject;
        }

        public void BuildPortDev(ConfigPoint pt, int nIndex, DevBusType busType, Face direction)
        {
            NetworkDevPort port = new NetworkDevPort(new ConfigRect(0, 0, 0, 0), direction, pt, busType, false, nIndex, _nwDevObject._nPortNo);

            _nwDevObject.AddDev(port);
            //cpu 和 port的bus
            ConfigPoint sPt = new ConfigPoint(pt.X, pt.Y - _ci.PortConnectorLen - _ci.NetworkPortSize.Width);
            // Bus length grows with the index: with nIndex 0 it is just BusVerMinLen, and each
            // higher index adds one BusVerSapace.
            ConfigPoint ePt = new ConfigPoint(sPt.X, sPt.Y - nIndex * _ci.BusVerSapace - _ci.BusVerMinLen);

            // The bus gets port number -1, while the port itself gets the group's _nPortNo.
            BuildNwBus(sPt, ePt, busType, false, nIndex, -1);
        }

        public void BuildNwBus(ConfigPoint sPt, ConfigPoint ePt, DevBusType busType, bool bCpuHorBus, int nPortIndex, int nPortNo)
        {
            NetworkBus Bus = new NetworkBus(new ConfigRect(0, 0, 0, 0), sPt, ePt, busType, bCpuHorBus, nPortIndex, nPortNo);
            _nwDevObject.AddDev(Bus);
        }


        public void BuildPortDevOnly(ConfigPoint pt, int nIndex, DevBusType busType, Face direction, INetworkCpu cpu)
        {
        }

        public INetworkDevice BuildDev(IHardwareDevice hwDev, string sDevType, DevBusType busType, INetworkCpu nwCpu, DeviceIdentification identification, string sPicName, string sDescription, IHardwareDevice hwCpu, string sProfilePath, int nPortIndex, int nPortNo)
        {
            return null;
        }
    }
}
