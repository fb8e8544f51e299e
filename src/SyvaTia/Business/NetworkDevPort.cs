/*
 * Draws a network port as a short vertical connector from a point on a horizontal bus, ending in a
 * small filled square. The full constructor assembles both shapes into one graphic group. It
 * records the square as the device's bounds, so hit testing and layout use the box and not the
 * connector. ObjectClone copies the graphic, bus type, CPU flag and bounds into a new instance
 * built by the default constructor.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SyvaTia.Business
{
    /// <summary>
    /// 网络设备端口类
    /// </summary>
    public class NetworkDevPort : NetWorkDevBase, INetworkPort
    {
        #region  字段

        /// <summary>
        /// 是否直接接在Cpu上
        /// </summary>
        public bool _bAttachToCpu = false;

        #endregion

        #region  公共属性

        /// <summary>
        /// 是否直接挂在Cpu上
        /// </summary>
        public bool AttachToCpu
        {
            get
            {
                return _bAttachToCpu;
            }
        }

        #endregion

        #region  构造函数

        /// <summary>
        /// 默认的构造函数
        /// </summary>
        public NetworkDevPort()
        { }

        /// <summary>
        /// 构造函数，根据图形尺寸，和总线线路进行构造
        /// </summary>
        /// <param name="rect">设备矩形框</param>
        /// <param name="face">连接在水平总线的上下面</param>
        /// <param name="pt">端口点位，和水平总线线段的交点</param>
        /// <param name="busType">总线的类型</param>
        /// <param name="bAttachToCpu">是否接在Cpu</param>
        /// <param name="nPortIndex">当前端口所在的号位</param>
        /// <param name="nPortNo">当前端口接的总线接口号（ModBus专用）</param>
        public NetworkDevPort(ConfigRect rect, Face face, ConfigPoint pt, DevBusType busType, bool bAttachToCpu,
                                    int nPortIndex, int nPortNo)
                                    : base(rect, null, nPortIndex, null, nPortNo)
        {
            // Builds a group holding a vertical connector of PortConnectorLen from the bus point
            // pt and a square port box at its far end, below the bus for Face.Down and above it
            // otherwise.
            IGraphicGroupFactory ggFact = new GraphicGroupFactory();
            _graphic = ggFact.CreateGraphicGroup(rect);
            _busType = busType;
            _bAttachToCpu = bAttachToCpu;

            ConfigRect configRect = new ConfigRect(0, 0, 0, 0);
            ConfigRect newDevRect = new ConfigRect(0, 0, 0, 0);
            
            // One bounding rectangle, one unit wide and PortConnectorLen high at pt, serves both
            // directions; only the line's end point differs.
            configRect = new ConfigRect(pt.X, pt.Y, 1, _ci.PortConnectorLen);
            IStrightLineFactory stlFact = new StrightLineFactory();
            IStrightLine stLine = null;
            if (face == Face.Down)
            {
                stLine = (IStrightLine)stlFact.CreateStrightLine(configRect, VectorType.VT_LINE, Color.Black.ToArgb(), 2, 1, pt,
                                                                    new ConfigPoint(pt.X, pt.Y + _ci.PortConnectorLen));
                ((IGraphicGroup)_graphic).AddGraphic(stLine);

                // The square is centred on the connector and uses NetworkPortSize.Width for both
                // sides. With pt (100,50), a width of 10 and a connector length of 20, it is
                // (95,70,10,10) below the bus. The branch below gives (95,20,10,10) above it.
                newDevRect = new ConfigRect(pt.X - (_ci.NetworkPortSize.Width / 2), pt.Y + _ci.PortConnectorLen,
                                                _ci.NetworkPortSize.Width, _ci.NetworkPortSize.Width);
            }
            else
            {
                stLine = (IStrightLine)stlFact.CreateStrightLine(configRect, VectorType.VT_LINE, Color.Black.ToArgb(), 2, 1, pt,
                                                                    new ConfigPoint(pt.X, pt.Y - _ci.PortConnectorLen));
                ((IGraphicGroup)_graphic).AddGraphic(stLine);

                newDevRect = new ConfigRect(pt.X - (_ci.NetworkPortSize.Width / 2), pt.Y - _ci.PortConnectorLen - _ci.NetworkPortSize.Width,
                                                _ci.NetworkPortSize.Width, _ci.NetworkPortSize.Width);
            }

            IRectangleShpaeFactory rFact = new RectangleShapeFactory();
            // The box is outlined and filled in the same color, with the line width of 2 used for
            // the connector as well.
            IGraphicDrawing gd = rFact.CreateConfigRectangleShape(newDevRect, VectorType.VT_RECT, Color.BlueViolet.ToArgb(), 2,
                                                                    1, Color.BlueViolet.ToArgb());
            ((IGraphicGroup)_graphic).AddGraphic(gd);

            // Separate clones keep the base rectangle, the drawing rectangle and the graphic's
            // source position independent, so later moving or scaling one does not shift the
            // others.
            _devRect = newDevRect.ObjectClone();
            _drawingDevRect = newDevRect.ObjectClone();
            _graphic.SrcPos = _devRect.ObjectClone();
        }

        #endregion

        #region 克隆函数

        /// <summary>
        /// 网络设备端口克隆结构（工作区域）
        /// </summary>
        /// <returns></returns>
        public override INetworkDevice ObjectClone()
        {
            // Only the graphic, bus type, CPU flag and base rectangle are set on the copy. The
            // drawing rectangle and the values the full constructor passes to the base stay as the
            // default constructor leaves them.
            NetworkDevPort newPort = new NetworkDevPort();

            newPort._graphic = this._graphic.ObjectClone();
            newPort._busType = this._busType;
            newPort._bAttachToCpu = _bAttachToCpu;
            newPort._devRect = _devRect.ObjectClone();

            return newPort;
        }

        #endregion
    }
}
