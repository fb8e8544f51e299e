/*
 * Groups the devices of one CANopen network under a single node on the network drawing. Devices
 * join through AddDev, and an NwDevInfoBlock among them sets the group's bounds and later receives
 * the display text in Draw. Port changes, scale changes, moves and drawing go from the group to
 * each listed device, so every override walks the same device list.
 */
using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System;
using System.Collections.Generic;

namespace DralaRa.CANopen
{
    /// <summary>
    /// CANopen网络组管理类
    /// </summary>
    public class NetworkCanOpen : NetWorkDevBase, INetworkCanOpen
    {
        /// <summary>
        /// Set only by the parameterised constructor, because the property has no setter.
        /// </summary>
        private string _edsFilePath;

        /// <summary>
        /// 网络设备组关联EDS文件
        /// </summary>
        public string EdsFilePath
        {
            get
            {
                return _edsFilePath;
            }
        }

        #region 继承属性方法

        /// <summary>
        /// 关联机架用的总线端口
        /// </summary>
        public override int AttachPortIndex
        {
            get
            {
                return _nPortIndex;
            }
            // The new port index is copied to every device already in the list; devices added
            // afterwards keep their own value.
            set
            {
                _nPortIndex = value;
                // 网络设备下所有设备关联到BUS，同时关联同一个端口
                foreach (INetworkDevice dev in _devList)
                {
                    dev.AttachPortIndex = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// 管理的网络设备列表
        /// </summary>
        private List<INetworkDevice> _devList = new List<INetworkDevice>();

        /// <summary>
        /// 无参数的构造函数
        /// </summary>
        public NetworkCanOpen()
        {
        }

        /// <summary>
        /// CANopen网络设备的构造函数
        /// </summary>
        /// <param name="hwCanopen">CANopen配置设备模块</param>
        /// <param name="sDevModel">网络设备类型名称</param>
        /// <param name="identification">设备标识参数</param>
        /// <param name="hwCpu">CPU设备模块</param>
        /// <param name="sEdsFilePath">EDS文件路径</param>
        /// <param name="nPortIndex">端口索引</param>
        /// <param name="nPortNo">端口编号</param>
        public NetworkCanOpen(HdWareDevBase hwCanopen, string sDevModel, DeviceIdentification identification,
            IHardwareDevice hwCpu, string sEdsFilePath, int nPortIndex, int nPortNo)
            : base(new ConfigRect(0, 0, 0, 0), sDevModel, nPortIndex, hwCpu, nPortNo)
        {
            // 初始化总线设备
            _hwConfigDev = hwCanopen;
            // Marks this node as a group on a CANopen bus; the base receives a zero-sized
            // rectangle, which AddDev replaces once an info block is added.
            _bIsGroupDev = true;
            _busType = DevBusType.DBT_CANOPEN;
            _hwCpu = hwCpu;
            _edsFilePath = sEdsFilePath;
            // identification must be non-null, because ObjectClone is called on it.
            _deviceIdentification = identification.ObjectClone();
        }

        /// <summary>
        /// 添加关联设备
        /// </summary>
        /// <param name="dev">要关联的设备</param>
        public override void AddDev(INetworkDevice dev)
        {
            // A null device is ignored rather than added.
            if (dev == null)
            {
                return;
            }
            // 将设备添加管理列表
            _devList.Add(dev);
            // 调整组的绘图大小
            if (typeof(NwDevInfoBlock).IsAssignableFrom(dev.GetType()))
            {
                // The group box starts two units left of the block and rises above it by the port
                // height plus connector length; it is four units wider than the standard device. A
                // block at (100, 50) with port height 10, connector length 6 and device size 80×40
                // gives X 98, Y 34, width 84, height 56.
                _drawingDevRect = new ConfigRect(dev.DeVRect.X - 2, dev.DeVRect.Y - _ci.NetworkPortSize.Height - _ci.PortConnectorLen,
                        _ci.NetworkDevSize.Width + 4, _ci.PortConnectorLen + _ci.NetworkPortSize.Height + _ci.NetworkDevSize.Height);
                // _devRect is cloned from the new drawing rectangle.
                _devRect = _drawingDevRect.ObjectClone();
            }
        }

        /// <summary>
        /// 获取画图介质设备（真正图形显示的设备）
        /// </summary>
        /// <returns></returns>
        public override INetworkDevice GetDevInfoBlock()
        {
            // Returns the first device whose runtime type is exactly NwDevInfoBlock, so derived
            // types do not match here even though AddDev accepts them; returns null when none is
            // found.
            foreach (INetworkDevice dev in _devList)
            {
                if (dev.GetType().Equals(typeof(NwDevInfoBlock)))
                {
                    return dev;
                }
            }
            return null;
        }

        /// <summary>
        /// DrawingScaleMappingToNormalSpec
        /// </summary>
        public override void DrawingScaleMappingToNormalSpec()
        {
            base.DrawingScaleMappingToNormalSpec();
            foreach (INetworkDevice dev in _devList)
            {
                dev.DrawingScaleMappingToNormalSpec();
            }
        }

        /// <summary>
        /// 设置当前设备绘图比例为硬件设备标准尺寸
        /// </summary>
        public override void SetDeviceDrawingScale()
        {
            // 传递调用父类方法
            base.SetDeviceDrawingScale();
            // Each device is cast to NetWorkDevBase, so every listed device must derive from it or
            // the cast throws.
            foreach (INetworkDevice dev in _devList)
            {
                ((NetWorkDevBase)dev).SetDeviceDrawingScale();
            }
        }

        /// <summary>
        /// 当前的设备实体坐标以及显示坐标，根据偏移量来修改位置属性
        /// </summary>
        /// <param name="offsetPt">偏移坐标点</param>
        public override void PositionMove(ConfigPoint offsetPt)
        {
            // The same offset moves the group and then each device, so they stay aligned.
            base.PositionMove(offsetPt);
            foreach (INetworkDevice dev in _devList)
            {
                ((NetWorkDevBase)dev).PositionMove(offsetPt);
            }
        }

        /// <summary>
        /// 绘制设备图形
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(System.Drawing.Graphics g)
        {
            string sDisplayText = GetDeviceDisplayText();
            INetworkDevice devInfo = GetDevInfoBlock();
            // 更新显示文本信息
            // 获取当前设备数据信息块（所有的信息都将由数据块设备绘制）
            devInfo.SetTextContent(sDisplayText);
            if (_bSelected)
            {
                // When the group is selected, its whole rectangle is filled before the devices
                // draw, so they appear on top; the brush is disposed right after use.
                System.Drawing.SolidBrush selectedBackGround = new System.Drawing.SolidBrush(DEV_SEL_COLOR);
                g.FillRectangle(selectedBackGround, DrawingDeVRect.X, DrawingDeVRect.Y, DrawingDeVRect.Width, DrawingDeVRect.Heiht);
                selectedBackGround.Dispose();
                // 显示背景是否绘制
                devInfo.TextBackGroundDrawing = true;
            }
            else
            {
                devInfo.TextBackGroundDrawing = false;
            }
            // Child devices are drawn before the base class draws.
            foreach (INetworkDevice dev in _devList)
            {
                ((NetWorkDevBase)dev).Draw(g);
            }
            // 绘制背景图
            base.Draw(g);
        }
    }
}
