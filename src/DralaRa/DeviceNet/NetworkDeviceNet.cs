/*
 * Models a DeviceNet slave on the network diagram as a group device made of child drawing items,
 * such as an info block, a port and a bus. Scale changes, moves and port changes go to the base
 * class first and are then forwarded to each child. Drawing paints the selection fill, then the
 * children, then the base. Adding the info block sets the group's outline, so the info block has
 * to be added before the group is drawn or measured.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using SyvaTia.Business;


namespace DralaRa.DeviceNet
{
    public partial class NetworkDeviceNet : NetWorkDevBase, INetworkCanOpen
    {
        private string _edsFilePath;                                    //DeviceNet从站的eds文件绝对路径

        public string EdsFilePath
        {
            get { return _edsFilePath; }
        }

        public override int AttachPortIndex
        {
            set
            {
                // The port index is stored here and also pushed to each child, so the block, port
                // and bus stay attached to the same port.
                _nPortIndex = value;
                foreach (var dev in _devList)
                {
                    dev.AttachPortIndex = value;
                }
            }
            get
            {
                return _nPortIndex;
            }
        }

        /// <summary>
        /// Children are kept in the order they were added, and Draw walks this order, so items
        /// added later paint over earlier ones.
        /// </summary>
        private List<INetworkDevice> _devList = new List<INetworkDevice>();

        public NetworkDeviceNet()
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="buildDevModel">设备创建参数</param>
        public NetworkDeviceNet(BuildDevParamModel buildDevModel)
            : base(new ConfigRect(0, 0, 0, 0), buildDevModel)
        {
            _hwConfigDev = buildDevModel.HwDev;
            _bIsGroupDev = true;
            _busType = DevBusType.DBT_DEVICENET;
            _hwCpu = buildDevModel.HwCpu;

            _edsFilePath = buildDevModel.EDSPath;
            _deviceIdentification = buildDevModel.DevIdentification.ObjectClone();
            _devstatus = (int)DeviceState.DISPLAY;
        }
        
        /// <summary>
        /// 添加设备对象
        /// </summary>
        /// <param name="dev"></param>
        public override void AddDev(INetworkDevice dev)
        {
            if (dev == null) return;
            _devList.Add(dev);
            // Only an info block, or a subclass of it, resets the outline. The outline is widened
            // by 2 units on each side and extended upward by the port height plus the connector
            // length so that it covers the port. For example, a block at (100,200) with port
            // height 10, connector length 15, device width 60 and device height 40 gives
            // (98,175,64,65).
            if (typeof(NwDevInfoBlock).IsAssignableFrom(dev.GetType()))
            {
                _drawingDevRect = new ConfigRect(dev.DeVRect.X - 2, dev.DeVRect.Y - _ci.NetworkPortSize.Height - _ci.PortConnectorLen, _ci.NetworkDevSize.Width + 4,
                    _ci.PortConnectorLen + _ci.NetworkPortSize.Height + _ci.NetworkDevSize.Height);
                _devRect = _drawingDevRect.ObjectClone();
            }
        }

        /// <summary>
        /// 获取设备块
        /// </summary>
        /// <returns></returns>
        public override INetworkDevice GetDevInfoBlock()
        {
            foreach(var dev in _devList)
            {
                // This matches the exact type, unlike AddDev, so a subclass of NwDevInfoBlock is
                // not returned here. The result is null when no info block has been added.
                if(dev.GetType().Equals(typeof(NwDevInfoBlock)))
                {
                    return dev;
                }
            }
            return null;
        }

        /// <summary>
        /// 图形尺寸转换到普通规格
        /// </summary>
        public override void DrawingScaleMappingToNormalSpec()
        {
            base.DrawingScaleMappingToNormalSpec();

            foreach (var dev in _devList)
            {
                dev.DrawingScaleMappingToNormalSpec();
            }
        }

        public override void SetDeviceDrawingScale()
        {
            base.SetDeviceDrawingScale();

            // Each child must derive from NetWorkDevBase, or this foreach cast throws
            // InvalidCastException.
            foreach (NetWorkDevBase dev in _devList)
            {
                dev.SetDeviceDrawingScale();
            }
        }

        /// <summary>
        /// 偏移参数
        /// </summary>
        /// <param name="offsetPt">偏移量</param>
        public override void PositionMove(ConfigPoint offsetPt)
        {
            base.PositionMove(offsetPt);

            foreach (NetWorkDevBase dev in _devList)
            {
                dev.PositionMove(offsetPt);
            }
        }

        /// <summary>
        /// 绘制设备
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            // The display text is pushed into the info block on every draw, so a new name shows up
            // without any extra call.
            string strName = GetDeviceDisplayText();

            INetworkDevice dev = GetDevInfoBlock();
            dev.SetTextContent(strName);
            if (_bSelected)
            {
                // The selection fill covers the whole outline and is painted before the children,
                // so the children are drawn on top of it.
                using (SolidBrush FonSolidBrush = new SolidBrush(NetWorkDevBase.DEV_SEL_COLOR))
                {
                    g.FillRectangle(FonSolidBrush, this.DrawingDeVRect.X, this.DrawingDeVRect.Y, this.DrawingDeVRect.Width, this.DrawingDeVRect.Heiht);
                }
                dev.TextBackGroundDrawing = true;
            }
            else
            {
                dev.TextBackGroundDrawing = false;
            }

            foreach (NetWorkDevBase subDev in _devList)
            {
                subDev.Draw(g);
            }
            base.Draw(g);
        }
    }
}
