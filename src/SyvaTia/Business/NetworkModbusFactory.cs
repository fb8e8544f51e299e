/*
 * Builds the network view of a Modbus device on a CPU port. BuildDev creates a NetworkModbus and
 * places its picture block at the CPU's module start point for that port. It then calls
 * BuildPortDev to add an upward-facing port at the top centre of the block, with a bus rising from
 * it. BuildPortDev and BuildNwBus add to _nwDevObj, so BuildDev must run first on the same
 * instance.
 */
using System;
using SyvaTia.Model;
using SyvaTia.IBusiness;

namespace SyvaTia.Business
{
    public class NetworkModbusFactory : INetworkDeviceFactory
    {
        protected NetWorkDevBase _nwDevObj;
        protected ICommonInterface _ci = new CommonInterface();

        public INetworkDevice BuildDev(IHardwareDevice hwDev, string sDevType, DevBusType busType,
           INetworkCpu nwCpu, DeviceIdentification identification, string sPicName,string sDescription, IHardwareDevice hwCpu, string sProfilePath, int nPortIndex, int nPortNo)
        {

            _nwDevObj = new NetworkModbus((HdWareDevBase)hwDev, sDevType, hwCpu, identification, nPortIndex, nPortNo);
            _nwDevObj.Description = sDescription;
            ConfigPoint beginPoint = nwCpu.GetCommModuleStartPoint(nPortIndex);

            ConfigRect rect = new ConfigRect(beginPoint.X, beginPoint.Y,
                _ci.NetworkDevSize.Width, _ci.NetworkDevSize.Height);
            NwDevInfoBlock nwBlock = new NwDevInfoBlock(sPicName, rect,nPortIndex,nPortNo);
            _nwDevObj.AddDev(nwBlock);

            ConfigPoint devport = new ConfigPoint();
            // The port sits at the horizontal centre of the block's top edge; a block at (40, 200)
            // with width 60 gives (70, 200).
            devport.X = rect.X + (rect.Width / 2);
            devport.Y = rect.Y;

            BuildPortDev(devport, 0, DevBusType.DBT_MODBUS, Face.UP);


            return _nwDevObj;
        }

        public INetworkDevice BuildDev(BuildDevParamModel buildDevModel)
        {
            throw new NotSupportedException();
        }

        public void BuildNwBus(ConfigPoint sPt, ConfigPoint ePt, DevBusType busType, bool bCpuHorBus, int nPortIndex,int nPortNo)
        {
            NetworkBus nwBus = new NetworkBus(new ConfigRect(0, 0, 0, 0), sPt, ePt, busType, bCpuHorBus, nPortIndex, nPortNo);
            _nwDevObj.AddDev(nwBus);
        }

        public void BuildPortDev(ConfigPoint sPt,int nIndex, DevBusType busType, Face direction)
        {
           
            NetworkDevPort nwPort = new NetworkDevPort(new ConfigRect(0, 0, 0, 0),direction,sPt, busType,false, nIndex, _nwDevObj._nPortNo);
            _nwDevObj.AddDev(nwPort);

            ConfigPoint comBusPt = new ConfigPoint(sPt.X, sPt.Y - _ci.PortConnectorLen - _ci.NetworkPortSize.Width);//线的起始位置0
            // This bus runs upward, the mirror of the CPU factory's bus: Y drops by the connector
            // length and port width, then by nIndex * BusVerSapace + BusVerMinLen. BuildDev passes
            // index 0, so only the minimum length applies.
            ConfigPoint ePt = new ConfigPoint(comBusPt.X, comBusPt.Y - nIndex * _ci.BusVerSapace - _ci.BusVerMinLen);

            BuildNwBus(comBusPt,ePt , busType, false, nIndex, -1);

        }

        //为了常见特殊FieldBus 服务
        public void BuildPortDevOnly(ConfigPoint pt, int nIndex, DevBusType busType, Face direction, INetworkCpu cpu)
        {
   
        }
    }
}
