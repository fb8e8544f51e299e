/*
 * Represents one fieldbus as a straight line on the network configuration drawing. The full
 * constructor picks a label from the bus type and takes the line color from GetBusLineColor. It
 * then builds a line graphic of fixed width between the two given points. It adds a text label
 * only when the bus is the horizontal bus referenced by the CPU. The start and end point
 * properties read and write that line graphic's scaled endpoints directly, so they depend on the
 * full constructor having run.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SyvaTia.Business
{
    /// <summary>
    /// 网络总线类
    /// </summary>
    public class NetworkBus : NetWorkDevBase, INetworkBus
    {
        #region  字段
        /// <summary>
        /// Set by the full constructor and read through HorCpuBus; when true, the constructor
        /// attaches the bus name text to the line.
        /// </summary>
        public bool _bHorBusCpuRef = false;
        private int _PortNo;
        #endregion

        #region  公共属性

        /// <summary>
        /// 获取或设置是否为水平总线，该功能用于配置界面上是否绘制总线上的文字注释
        /// </summary>
        public bool HorCpuBus
        {
            get { return _bHorBusCpuRef; }
        }

        /// <summary>
        /// 获取或设置网络设备在图形上实际的绘制开始坐标
        /// </summary>
        public ConfigPoint BusDrawingStartPnt
        {
            // Casts the stored graphic to IStrightLine, so this works only on instances built by
            // the full constructor, which stores a line there.
            get { return ((IStrightLine)_graphic).ScaleStartPoint; }
            set { ((IStrightLine)_graphic).ScaleStartPoint = value; }
        }

        /// <summary>
        /// 获取或设置网络设备在图形上实际的绘制结束坐标
        /// </summary>
        public ConfigPoint BusDrawingEndPnt
        {
            get { return ((IStrightLine)_graphic).ScaleEndPoint; }
            set { ((IStrightLine)_graphic).ScaleEndPoint = value; }
        }

        #endregion

        /// <summary>
        /// 一根总线的线条宽度
        /// </summary>
        private readonly int NW_BUS_LINE_WIDTH = 3;

        #region  构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public NetworkBus()
        { }

        /// <summary>
        /// 重构构造函数
        /// </summary>
        /// <param name="rect">图形矩形框</param>
        /// <param name="sPt">图形的启始点坐标</param>
        /// <param name="ePt">图形的结束点坐标</param>
        /// <param name="busType">总线的类型</param>
        /// <param name="bHorBusCpuRef">CPU模块所在的直线</param>
        /// <param name="nPortIndex">当前总线对应的网口索引，主要用于水平总线判断当前总线是从那个端口发出的</param>
        /// <param name="nPortNo">ModBus 专用</param>
        public NetworkBus(ConfigRect rect, ConfigPoint sPt, ConfigPoint ePt,
                            DevBusType busType, bool bHorBusCpuRef, int nPortIndex, int nPortNo)
                                : base(rect, null, nPortIndex, null, nPortNo)
        {
            // Kept for the ModBus and free protocol labels, which append it: nPortNo 2 gives the
            // label ModBus(ComPort 2).
            _PortNo = nPortNo;
            string sBusName = "";

            // Bus types without a case here, such as CANopen's neighbours not listed, keep the
            // empty name, so their label text is empty.
            switch (busType)
            {
                case DevBusType.DBT_CANOPEN:
                    sBusName = "CANopen"; break;
                case DevBusType.DBT_CANLINK:
                    sBusName = "CANLink"; break;
                case DevBusType.DBT_DP:
                    sBusName = "Profibus DP"; break;
                case DevBusType.DBT_ETHERCAT:
                    sBusName = "EtherCAT"; break;
                case DevBusType.DBT_MODBUS:
                    sBusName = "ModBus(ComPort " + _PortNo.ToString() + ")"; break;
                case DevBusType.DBT_FREE_PROTOCOL:
                    sBusName = "FreeProtocol(ComPort " + _PortNo.ToString() + ")"; break;
                case DevBusType.DBT_MODBUS_TCP:
                    sBusName = "ModbusTCP"; break;             
                case DevBusType.DBT_IRLINK:
                    sBusName = "IRLink"; break;
                case DevBusType.DBT_DEVICENET:
                    sBusName = "DeviceNet"; break;
                case DevBusType.DBT_ETHERNETIP:
                    sBusName = ComConst.TREE_NODE_EIP_PROT; break;
                default:
                    break;
            }

            Color lineColor = GetBusLineColor(busType);
            //构造器件的直线图形
            ConfigRect drawingRect = new ConfigRect(sPt.X, sPt.Y, Math.Abs(ePt.X - sPt.X), Math.Abs(ePt.Y - sPt.Y));
            IStrightLineFactory stlineFact = new StrightLineFactory();
            _graphic = stlineFact.CreateStrightLine(drawingRect, VectorType.VT_LINE, lineColor.ToArgb(),
                                                    NW_BUS_LINE_WIDTH, 0, sPt, ePt);
            _busType = busType;
            _bHorBusCpuRef = bHorBusCpuRef;

            if (_bHorBusCpuRef)
            {
                // These base sizes are passed through the network configuration scale before use,
                // so the label keeps its place relative to the line at any zoom.
                int nDistBus = 400;
                int nHorBorder = 12;
                int nHeiht = 20;
                nHeiht = this._ci.CalcConvertValueByCurrentScale(new ConfigPoint(0, nHeiht), ConfigType.CT_NW).Y;
                // Both values are scaled in one point. The scaled Y is used below as the
                // horizontal offset of the text from the line start, and the scaled X becomes the
                // border value passed to CreateTextObj.
                ConfigPoint borderPt = this._ci.CalcConvertValueByCurrentScale(new ConfigPoint(nHorBorder, nDistBus), ConfigType.CT_NW);
                // The text box sits to the right of sPt by the scaled offset and above the line by
                // the scaled height; its size starts as 300 by 20 and is replaced by the scaled
                // size on the next lines.
                ConfigRect textRect = new ConfigRect(sPt.X + borderPt.Y, sPt.Y - nHeiht, 300, 20);
                ConfigRect convertTextRect = this._ci.CalcConvertValueByCurrentScale(textRect, ConfigType.CT_NW);
                textRect.Width = convertTextRect.Width;
                textRect.Heiht = convertTextRect.Heiht;
                nHorBorder = borderPt.X;
                _graphic.CreateTextObj(sBusName, textRect, lineColor.ToArgb(), nHorBorder, "Arial", 0);
            }
        }

        /// <summary>
        /// Static color table that also colors the bus label. CANLink, free protocol and any
        /// unlisted type fall to black, and EtherNet/IP and IRLink share blue.
        /// </summary>
        public static Color GetBusLineColor(DevBusType busType)
        {
            switch (busType)
            {
                case DevBusType.DBT_CANOPEN:
                    return Color.FromArgb(8, 124, 79);
                case DevBusType.DBT_CANLINK:
                    return Color.Black;
                case DevBusType.DBT_DP:
                    return Color.FromArgb(98, 62, 136);
                case DevBusType.DBT_FREE_PROTOCOL:
                    return Color.Black;
                case DevBusType.DBT_MODBUS_TCP:
                    return Color.FromArgb(17, 168, 15);
                case DevBusType.DBT_MODBUS:
                    return Color.Orange;
                case DevBusType.DBT_ETHERCAT:
                    return Color.Yellow;
                case DevBusType.DBT_ETHERNETIP:
                    return Color.Blue;
                case DevBusType.DBT_IRLINK:
                    return Color.Blue;
                default:
                    return Color.Black;
            }
        }

        #endregion

    }
}
