/*
 * Builds a DeviceNet group device for the network diagram. It places an info block at the CPU's
 * communication-module start point for the given port, a port at the block's top centre and a
 * vertical bus rising from that port. The group being built is kept in _nwDevObject, and
 * BuildPortDev and BuildNwBus add their items to it, so BuildDev must run before them.
 */
using SyvaTia.IBusiness;
using SyvaTia.Business;
using SyvaTia.Model;

namespace DralaRa.DeviceNet
{
    public class NetworkDeviceNetFactory : INetworkDeviceFactory 
    {
        /// <summary>
        /// BuildDev sets this and the helper methods reuse it; each new BuildDev call replaces it.
        /// </summary>
        protected NetWorkDevBase _nwDevObject = null;

        #region 设备创建

        /// <summary>
        /// 创建网络DeviceNet 链表数据 用于设备链表以及数据图形图形
        /// </summary>
        /// <param name="buildDevModel"></param>
        /// <returns></returns>
        public INetworkDevice BuildDev(BuildDevParamModel buildDevModel)
        {
            _nwDevObject = new NetworkDeviceNet(buildDevModel);

            //添加设备显示数据
            ConfigPoint point = buildDevModel.NwCpu.GetCommModuleStartPoint(buildDevModel.PortIndex);
            ConfigRect rect = new ConfigRect(point.X, point.Y, _ci.NetworkDevSize.Width, _ci.NetworkDevSize.Height);

            //默认设备信息块
            NwDevInfoBlock nwDev = new NwDevInfoBlock(rect, buildDevModel);
            // The info block is added before the port and the bus because adding it is what sets
            // the group's outline.
            _nwDevObject.AddDev(nwDev);

            ConfigPoint ptPort = new ConfigPoint(0, 0);
            // The port anchor is the block's top centre; for example, rect (100,200,60,40) gives
            // (130,200).
            ptPort.X = rect.X + rect.Width / 2;
            ptPort.Y = rect.Y;
            //设备创建
            BuildPortDev(ptPort, 0, DevBusType.DBT_DEVICENET, Face.UP);

            return _nwDevObject;
        }

        #endregion 设备创建

        #region 功能函数

        /// <summary>
        /// 创建端口对象及总线对象
        /// </summary>
        /// <param name="pt">端口起始位置</param>
        public void BuildPortDev(ConfigPoint pt, int nIndex, DevBusType busType, Face direction)
        {
            NetworkDevPort port = new NetworkDevPort(new ConfigRect(0, 0, 0, 0), direction, pt, busType, false, nIndex, _nwDevObject._nPortNo);
            _nwDevObject.AddDev(port);
            // The bus starts above the port by the connector length plus the port width, and y
            // decreases upward. For example, a port at (130,200) with connector length 15 and
            // width 10 starts the bus at (130,175).
            ConfigPoint ptBusStart = new ConfigPoint(pt.X, pt.Y - _ci.PortConnectorLen -_ci.NetworkPortSize.Width);
            // Each port index raises the bus end by one BusVerSapace on top of BusVerMinLen. For
            // example, index 0 with a minimum length of 30 ends the bus at (130,145).
            ConfigPoint ptBusEnd = new ConfigPoint(ptBusStart.X, ptBusStart.Y - nIndex * _ci.BusVerSapace - _ci.BusVerMinLen);
            BuildNwBus(ptBusStart, ptBusEnd, busType, false, nIndex, -1);
        }

        public void BuildNwBus(ConfigPoint sPt, ConfigPoint ePt, DevBusType busType, bool bCpuHorBus, int nPortIndex, int nPortNo)
        {
            NetworkBus bus = new NetworkBus(new ConfigRect(0, 0, 0, 0), sPt, ePt, busType, bCpuHorBus, nPortIndex, nPortNo);
            _nwDevObject.AddDev(bus);
        }

        public void BuildPortDevOnly(ConfigPoint pt, int nIndex, DevBusType busType, Face direction, INetworkCpu cpu)
        {
        }

        /// <summary>
        ///创建设备
        /// </summary>
        /// <param name="hwDev"></param>
        /// <param name="sDevType"></param>
        /// <param name="busType"></param>
        /// <param name="nwCpu"></param>
        /// <param name="identification"></param>
        /// <param name="sPicName"></param>
        /// <param name="sDescription"></param>
        /// <param name="hwCpu"></param>
        /// <param name="sProfilePath"></param>
        /// <returns></returns>
        public INetworkDevice BuildDev(IHardwareDevice hwDev, string sDevType, DevBusType busType, INetworkCpu nwCpu, DeviceIdentification identification, string sPicName, string sDescription,
            IHardwareDevice hwCpu, string sProfilePath, int nPortIndex, int nPortNo)
        {
            return null;
        }

        /// <summary>
        /// Supplies the layout sizes used in the position arithmetic of BuildDev and BuildPortDev.
        /// </summary>
        protected ICommonInterface _ci = new CommonInterface(); //接口类成员

        #endregion 功能函数
    }
}
