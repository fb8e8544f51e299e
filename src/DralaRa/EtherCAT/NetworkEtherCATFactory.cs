/*
 * Builds the network-view node for an EtherCAT slave and draws it as a composite.
 * NetworkEtherCATFactory.BuildDev creates a NetworkEtherCAT in the shared _nwDevObject field,
 * places an info block at the CPU's communication-module start point, then adds a downward port
 * and a vertical bus above it. BuildPortDev and BuildNwBus add to that same field, so BuildDev
 * must run before them. NetworkEtherCAT keeps these children in a list and passes port index,
 * scaling, moves and drawing on to each. NetworkEtherCATTag carries the values used to create such
 * a node and picks its picture from the device type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;


namespace DralaRa.EtherCAT
{
    public class NetworkEtherCATFactory : INetworkDeviceFactory
    {
        protected NetWorkDevBase _nwDevObject;
        protected ICommonInterface _ci = new CommonInterface();

        /// <summary>
        /// The positional form of BuildDev: the arguments are gathered into the parameter model
        /// (the profile path is the slave's ESI XML file) and the node is built from it.
        /// </summary>
        public INetworkDevice BuildDev(IHardwareDevice hwDev, string sDevType, DevBusType busType, INetworkCpu nwCpu, DeviceIdentification identification, string sPicName, string sDescription, IHardwareDevice hwCpu, string sProfilePath, int nPortIndex, int nPortNo)
        {
            BuildDevParamModel model = new BuildDevParamModel(new NetworkActionParamModel
            {
                ProductName = sDevType,
                DeviceIdentification = identification,
                PicName = sPicName,
                Description = sDescription,
                XmlFile = sProfilePath,
                PortIndex = nPortIndex,
                PortNo = nPortNo
            });
            // These four values are not set by the initializer above, so they are assigned on the
            // built model before handing it to the other overload.
            model.HwDev = hwDev;
            model.HwCpu = hwCpu;
            model.BusType = busType;
            model.NwCpu = nwCpu;
            return BuildDev(model);
        }

        /// <summary>
        /// Replaces _nwDevObject on every call, so one factory instance only holds the node it
        /// built last; children are added in the order info block, port, bus.
        /// </summary>
        public INetworkDevice BuildDev(BuildDevParamModel buildDevModel)
        {
            _nwDevObject = new NetworkEtherCAT(buildDevModel);
            // The node's top-left corner is the point the network CPU reports for this port index;
            // width and height come from the shared network-device size.
            ConfigPoint cpuMoudleStartPt = buildDevModel.NwCpu.GetCommModuleStartPoint(buildDevModel.PortIndex);
            ConfigRect devRect = new ConfigRect(cpuMoudleStartPt.X, cpuMoudleStartPt.Y, _ci.NetworkDevSize.Width, _ci.NetworkDevSize.Height);

            NwDevInfoBlock devInfo = new NwDevInfoBlock(devRect, buildDevModel);
            // Adding the info block first lets NetworkEtherCAT.AddDev compute the node's outer
            // frame from it.
            _nwDevObject.AddDev(devInfo);

            ConfigPoint portStartPt = new ConfigPoint(0, 0);
            // The port sits at the middle of the block's top edge: a block at X=100 with width 60
            // gives a port point of (130, Y).
            portStartPt.X = devRect.X + devRect.Width / 2;
            portStartPt.Y = devRect.Y;
            // Index 0 gives the shortest bus, since BuildPortDev lengthens the bus by nIndex times
            // the vertical bus spacing.
            BuildPortDev(portStartPt, 0, DevBusType.DBT_ETHERCAT, Face.Down);
            return _nwDevObject;
        }
        public void BuildPortDev(ConfigPoint pt, int nIndex, DevBusType busType, Face direction)
        {
            // The port gets an empty rectangle and is placed by pt; its port number is the one
            // held by the node built in BuildDev.
            NetworkDevPort port = new NetworkDevPort(new ConfigRect(0, 0, 0, 0), direction, pt, busType, false, nIndex, _nwDevObject._nPortNo);
            _nwDevObject.AddDev(port);

            // The bus starts above the port by the connector length plus the port width, and then
            // runs upward.
            ConfigPoint sPt = new ConfigPoint(pt.X, pt.Y - _ci.PortConnectorLen - _ci.NetworkPortSize.Width);
            // Bus length is BusVerMinLen plus nIndex * BusVerSapace; with nIndex 0, as BuildDev
            // passes, only the minimum length is used.
            ConfigPoint ePt = new ConfigPoint(sPt.X, sPt.Y - nIndex * _ci.BusVerSapace - _ci.BusVerMinLen);
            BuildNwBus(sPt, ePt, busType, false, nIndex, -1);
        }
        public void BuildNwBus(ConfigPoint sPt, ConfigPoint ePt, DevBusType busType, bool bCpuHorBus, int nPortIndex, int nPortNo)
        {
            NetworkBus bus = new NetworkBus(new ConfigRect(0, 0, 0, 0), sPt, ePt, busType, bCpuHorBus, nPortIndex, nPortNo);
            _nwDevObject.AddDev(bus);
        }
        public void BuildPortDevOnly(ConfigPoint pt, int nIndex, DevBusType busType, Face direction, INetworkCpu cpu)
        {
        }
    }

    public class NetworkEtherCAT : NetWorkDevBase, INetworkEtherCAT
    {
        #region EtherCAT网络设备属性
        private string _xmlFilePath;
        public string XmlFilePath
        {
            get { return _xmlFilePath; }
        }
        #endregion

        #region override Members
        /// <summary>
        /// Setting the port index also sets it on every child, so the port, bus and info block stay
        /// on the node's port.
        /// </summary>
        public override int AttachPortIndex
        {
            get
            {
                return _nPortIndex;
            }
            set
            {
                _nPortIndex = value;
                foreach (INetworkDevice dev in _devList)
                {
                    dev.AttachPortIndex = value;
                }
            }
        }
        #endregion

        #region 变量
        /// <summary>
        /// Children added through AddDev; every override below walks this list.
        /// </summary>
        private List<INetworkDevice> _devList = new List<INetworkDevice>();
        #endregion

        #region 构造
        public NetworkEtherCAT()
        {
        }

        /// <summary>
        /// 创建组网Slave设备
        /// </summary>
        /// <param name="buildDevModel">创建设备需要的参数实体类对象</param>
        public NetworkEtherCAT(BuildDevParamModel buildDevModel)
            : base(new ConfigRect(0, 0, 0, 0), buildDevModel)
        {
            _hwConfigDev = buildDevModel.HwDev;
            _bIsGroupDev = true;
            // The bus type is fixed to EtherCAT whatever BusType the build model holds.
            _busType = DevBusType.DBT_ETHERCAT;
            _hwCpu = buildDevModel.HwCpu;
            _xmlFilePath = buildDevModel.XMLPath;
            _deviceIdentification = buildDevModel.DevIdentification.ObjectClone();
        }
        #endregion
        #region override methods
        public override void AddDev(INetworkDevice dev)
        {
            // Null children are ignored and not added.
            if (dev == null)
                return;
            _devList.Add(dev);
            // An info block, or a subclass of it, resets both rectangles: the frame is 2 units
            // wider on each side and reaches up by the port height plus the connector length, so
            // it also covers the port drawn above the block.
            if (typeof(NwDevInfoBlock).IsAssignableFrom(dev.GetType()))
            {
                _drawingDevRect = new ConfigRect(dev.DeVRect.X - 2, dev.DeVRect.Y - _ci.NetworkPortSize.Height - _ci.PortConnectorLen,
                     _ci.NetworkDevSize.Width + 4, _ci.PortConnectorLen + _ci.NetworkPortSize.Height + _ci.NetworkDevSize.Height);
                _devRect = _drawingDevRect.ObjectClone();
            }
        }

        public override INetworkDevice GetDevInfoBlock()
        {
            foreach (INetworkDevice dev in _devList)
            {
                // Matches the exact type only, while AddDev also accepts subclasses.
                if (dev.GetType().Equals(typeof(NwDevInfoBlock)))
                    return dev;
            }
            // Null when no info block has been added; Draw relies on one being present.
            return null;
        }
        public override void DrawingScaleMappingToNormalSpec()
        {
            // The node is remapped first and then each child.
            base.DrawingScaleMappingToNormalSpec();
            foreach (INetworkDevice dev in _devList)
            {
                dev.DrawingScaleMappingToNormalSpec();
            }
        }

        public override void SetDeviceDrawingScale()
        {
            base.SetDeviceDrawingScale();
            // The cast needs every child to derive from NetWorkDevBase, or the loop throws
            // InvalidCastException; the same holds in PositionMove and Draw.
            foreach (NetWorkDevBase dev in _devList)
            {
                dev.SetDeviceDrawingScale();
            }
        }


        public override void PositionMove(ConfigPoint offsetPt)
        {
            base.PositionMove(offsetPt);
            foreach (NetWorkDevBase dev in _devList)
            {
                dev.PositionMove(offsetPt);
            }
        }
        public override void Draw(Graphics g)
        {
            //目前这样处理，在遍历子设备之前处理
            Byte nodeId = (Byte)(StationNo - 1);
            string sDevText = GetDeviceDisplayText() + EtherCATSlaveHelper.GetEtherCATSlaveDisplayText(nodeId);
            INetworkDevice info = GetDevInfoBlock();

            info.SetTextContent(sDevText);

            // The selection fill covers the whole frame and is painted before the children, so
            // they draw on top of it; the flag tells the info block whether to paint a text
            // background.
            if (_bSelected)
            {
                SolidBrush solidBrush = new SolidBrush(DEV_SEL_COLOR);
                g.FillRectangle(solidBrush, DrawingDeVRect.X, DrawingDeVRect.Y, DrawingDeVRect.Width, DrawingDeVRect.Heiht);
                solidBrush.Dispose();
                info.TextBackGroundDrawing = true;
            }
            else
            {
                info.TextBackGroundDrawing = false;
            }
            foreach (NetWorkDevBase dev in _devList)
            {
                dev.Draw(g);
            }

            // The base drawing is done last, after every child.
            base.Draw(g);
        }
        #endregion
    }

    public class NetworkEtherCATTag : NodeTag
    {
        public string XmlFilePath;
        public string ProductName;
        public DeviceIdentification _deviceIdentification = new DeviceIdentification();

        /// <summary>
        /// 用于创建EtherCAT网络设备的Tag
        /// </summary>
        /// <param name="devType">设备类型</param>
        /// <param name="sProtocolName">协议名称</param>
        /// <param name="deviceFileParser">设备树解析器</param>
        /// <param name="sXmlFilePath">XML文件路径</param>
        /// <param name="protType">通讯端口类型（应该必为EtherCAT）</param>
        /// <param name="nPortNo">端口号</param>
        /// <param name="sDevDescription">描述</param>
        /// <param name="deviceType">设备类型</param>
        public NetworkEtherCATTag(HwDevType devType, string sProtocolName, IConfigDevTreeFileParser deviceFileParser, string sXmlFilePath,
            CommunicationPortType protType, int nPortNo, string sDevDescription, string productName, ECATDevType deviceType)
        {
            _devType = devType;
            _sDevDescription = sDevDescription;
            _sPicName = getDevicePictureName(deviceType);
            // The identification is looked up by protocol name through the parser, not passed in.
            _deviceIdentification = deviceFileParser.GetDeviceIdentification(sProtocolName);
            XmlFilePath = sXmlFilePath;
            _protType = protType;
            _nPortNo = nPortNo;
            ProductName = productName;
        }

        private string getDevicePictureName(ECATDevType deviceType)
        {
            string picName;
            switch (deviceType)
            {
                // Analog input and output modules share one picture; any type not listed uses the
                // default network picture.
                case ECATDevType.EtherCAT_AD:
                case ECATDevType.EtherCAT_DA:
                    picName = "EtherCAT_Analog_IO.bmp";
                    break;
                case ECATDevType.DIGITAL_IO:
                    picName = "EtherCAT_Digital_IO.bmp";
                    break;
                case ECATDevType.EtherCAT_RTU:
                    picName = "GL20_RTU_ECT.bmp";
                    break;
                case ECATDevType.MECHUNIT:
                    picName = "EtherCAT_MechUnit.bmp";
                    break;
                case ECATDevType.CONTROLLER_SLAVE:
                    picName = "ControllerSlave.bmp";
                    break;
                default:
                    picName = "AM600_EtherCat_network.bmp";
                    break;
            }
            return picName;
        }
    }
}
