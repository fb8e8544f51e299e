/*
 * Represents a Modbus device as a group whose children are the pieces that draw it; one of them is
 * a NwDevInfoBlock carrying the device text. Selection reset, scale mapping, moving and drawing
 * each act on the group through the base class and then on every child, so the group and its parts
 * stay together. The group's bounds are recomputed from the info block when one is added.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System.Collections.Generic;
using System.Drawing;

namespace SyvaTia.Business
{
    /// <summary>
    /// ModBus网络设备类
    /// </summary>
    public class NetworkModbus : NetWorkDevBase, INetworkModbus
    {
        #region  字段

        /// <summary>
        /// Modbus网络中挂载的从站设备列表
        /// </summary>
        private List<INetworkDevice> _devList = new List<INetworkDevice>();

        #endregion

        #region  构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public NetworkModbus() { }

        /// <summary>
        /// 构造函数，有所有的参数进行构造
        /// </summary>
        /// <param name="dp"></param>
        /// <param name="sDevModel"></param>
        /// <param name="hwCpu"></param>
        /// <param name="di"></param>
        /// <param name="nPortIndex"></param>
        /// <param name="nPortNo"></param>
        public NetworkModbus(HdWareDevBase dp, string sDevModel, IHardwareDevice hwCpu, DeviceIdentification di,
                                                int nPortIndex, int nPortNo)
                                                        : base(new ConfigRect(0, 0, 0, 0), sDevModel, nPortIndex, hwCpu, nPortNo)
        {
            // The full constructor marks the device as a group, which makes ResetDevSelState also
            // clear the children; the identification is cloned so later changes to di do not reach
            // this device.
            _hwConfigDev = dp;
            _bIsGroupDev = true;
            _busType = DevBusType.DBT_MODBUS;
            _hwCpu = hwCpu;
            _deviceIdentification = di.ObjectClone();
            _sDevType = "Modbus";
        }

        #endregion

        #region 从站管理函数

        /// <summary>
        /// 增加从站设备
        /// </summary>
        /// <param name="dev"></param>
        public override void AddDev(INetworkDevice dev)
        {
            if (dev == null)
            { return; }

            // Children are kept in insertion order, which is also the order Draw paints them in.
            _devList.Add(dev);
            if (typeof(NwDevInfoBlock).IsAssignableFrom(dev.GetType()))
            {
                // The bounds enclose the port and connector above the info block plus the device
                // body, with a 2-unit margin on each side. A block at (100,200), port height 10,
                // connector 20 and device size 80 by 40 give (98,170,84,70).
                _drawingDevRect = new ConfigRect(dev.DeVRect.X - 2, dev.DeVRect.Y - _ci.NetworkPortSize.Height - _ci.PortConnectorLen,
                                                    _ci.NetworkDevSize.Width + 4, _ci.PortConnectorLen + _ci.NetworkPortSize.Height + _ci.NetworkDevSize.Height);
                _devRect = _drawingDevRect.ObjectClone();
            }
        }

        #endregion

        #region 重写的图形函数

        /// <summary>
        /// 重写，把设备的选择状态重置
        /// </summary>
        public override void ResetDevSelState()
        {
            if (_bIsGroupDev)
            {
                // Children are cast to NetWorkDevBase here and in PositionMove and Draw, so every
                // child added must derive from it.
                foreach (NetWorkDevBase dev in _devList)
                { dev.ResetDevSelState(); }
            }
            Selected = false;
        }

        /// <summary>
        /// 返回设备信息块
        /// </summary>
        /// <returns></returns>
        public override INetworkDevice GetDevInfoBlock()
        {
            foreach (INetworkDevice dev in _devList)
            {
                // Exact type comparison, so only a child whose type is NwDevInfoBlock itself is
                // returned; Draw relies on one being present.
                if (dev.GetType().Equals(typeof(NwDevInfoBlock)))
                { return dev; }
            }

            return null;
        }

        /// <summary>
        /// 重写，对本设备及其挂载的子设备进行绘制比例映射
        /// </summary>
        public override void DrawingScaleMappingToNormalSpec()
        {
            base.DrawingScaleMappingToNormalSpec();
            foreach (INetworkDevice dev in _devList)
            { dev.DrawingScaleMappingToNormalSpec(); }
        }

        /// <summary>
        /// 方法重写，对器件的位置进行偏移移动
        /// </summary>
        /// <param name="offsetPt"></param>
        public override void PositionMove(ConfigPoint offsetPt)
        {
            // Moving the group and each child by the same offset keeps the bounds and the drawn
            // parts aligned, which the temporary scroll shifts during drawing depend on.
            base.PositionMove(offsetPt);
            foreach (NetWorkDevBase dev in _devList)
            {
                dev.PositionMove(offsetPt);
            }
        }

        /// <summary>
        /// 方法重写，对设备进行绘制
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {            
            // The text is refreshed on every draw so it follows the current device data.
            string content = GetDeviceDisplayText();
            GetDevInfoBlock().SetTextContent(content);
            if (_bSelected)
            {
                // The highlight is filled before the children are drawn so they appear on top of
                // it, and the info block also paints its text background while the device is
                // selected.
                using (SolidBrush sBrush = new SolidBrush(DEV_SEL_COLOR))
                { g.FillRectangle(sBrush, DrawingDeVRect.X, DrawingDeVRect.Y, DrawingDeVRect.Width, DrawingDeVRect.Heiht); }
                GetDevInfoBlock().TextBackGroundDrawing = true;
            }
            else
            { GetDevInfoBlock().TextBackGroundDrawing = false; }

            foreach(NetWorkDevBase dev in _devList)
            {
                dev.Draw(g);
            }
            base.Draw(g);
        }

        #endregion
    }
}
