/*
 * Builds the on-screen model of a CANopen network device. BuildDev creates a NetworkCanOpen object
 * and places its info block at the CPU's communication module start point for the given port
 * index. It then adds a downward-facing port at the block's top center and a vertical virtual bus
 * from that port. The device object is kept in _nwDevObj, which BuildPortDev and BuildNwBus add
 * to, so BuildDev must run first.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;
using SyvaTia.Business;

namespace DralaRa.CANopen
{
    public class NetworkCanopenFactory : INetworkDeviceFactory
    {
        protected NetWorkDevBase _nwDevObj;
        protected ICommonInterface _ci = new CommonInterface();          //CommInterface

        public INetworkDevice BuildDev(IHardwareDevice hwDev, string sDevType, DevBusType busType, INetworkCpu nwCpu, DeviceIdentification identification, string sPicName,
            string sDescription, IHardwareDevice hwCpu, string sProfilePath, int nPortIndex, int nPortNo)
        {
            _nwDevObj = new NetworkCanOpen((HdWareDevBase)hwDev, sDevType, identification, hwCpu, sProfilePath, nPortIndex, nPortNo);
            _nwDevObj.Description = sDescription;


            ConfigPoint pt = nwCpu.GetCommModuleStartPoint(nPortIndex);
            ConfigRect modelRect = new ConfigRect(pt.X, pt.Y, _ci.NetworkDevSize.Width, _ci.NetworkDevSize.Height);
            NwDevInfoBlock decPic = new NwDevInfoBlock(sPicName, modelRect, nPortIndex, nPortNo);

            _nwDevObj.AddDev(decPic);

            //计算连线的起始点
            ConfigPoint ptN = new ConfigPoint(0, 0);
            // Example: a block at X 100 with width 60 gives a port point at X 130, on the block's
            // top edge Y.
            ptN.X = modelRect.X + modelRect.Width / 2;
            ptN.Y = modelRect.Y;
            BuildPortDev(ptN, 0, DevBusType.DBT_CANOPEN, Face.Down);

            return _nwDevObj;
        }

        public INetworkDevice BuildDev(BuildDevParamModel buildDevModel)
        {
            // This overload is not supported and always throws.
            throw new System.NotSupportedException();
        }

        public void BuildNwBus(ConfigPoint sPt, ConfigPoint ePt, DevBusType busType, bool bCpuHorBus,int nPortIndex,int nPortNo)
        {
            NetworkBus netBus = new NetworkBus(new ConfigRect(0,0,0,0), sPt, ePt, busType, bCpuHorBus, nPortIndex, nPortNo);
            _nwDevObj.AddDev(netBus);
        }
        public void BuildPortDev(ConfigPoint pt, int nIndex, DevBusType busType, Face direction)
        {
            NetworkDevPort port = new NetworkDevPort(new ConfigRect(0, 0, 0, 0), direction, pt, busType, false, nIndex, _nwDevObj._nPortNo);
            _nwDevObj.AddDev(port);

            //建立一个虚拟的域总线
            ConfigPoint ptS = new ConfigPoint(pt.X, pt.Y - _ci.PortConnectorLen - _ci.NetworkPortSize.Width);
            // The bus starts past the connector length and port size and runs for BusVerMinLen
            // plus BusVerSapace per index step; with index 0 its length is just BusVerMinLen.
            ConfigPoint ptE = new ConfigPoint(ptS.X, ptS.Y - nIndex * _ci.BusVerSapace - _ci.BusVerMinLen);
            BuildNwBus(ptS, ptE, busType, false, nIndex, -1);
        }

        public void BuildPortDevOnly(ConfigPoint pt, int nIndex, DevBusType busType, Face direction, INetworkCpu cpu)
        {
           
        }
    }
}
