/*
 * Supplies the sizes, spacings and colors used to lay out the hardware rack view and the network
 * view, converts between bus types and device types, and turns device names into object names.
 * Each layout property takes a fixed base value and passes it to CalcConvertValueByCurrentScale.
 * That method reads the current hardware or network drawing scale from a new GraphicDrawing and
 * applies it through the shared static GraphicsInstance, so the value follows the current zoom on
 * every read. ConvertToNormalSpec maps scaled values back to base values. All three scaling
 * methods use that one Graphics object and reset its transform before returning.
 */
using System.Drawing;
using System;
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace SyvaTia.Business
{
    public class CommonInterface :ICommonInterface
    {
        //布局和显示相关
        public static readonly Color DEV_SEL_COLOR = Color.ForestGreen; //ForestGreen树绿色 //为接口提供可选颜色值
        public static readonly Size NW_CPU_SIZE = new Size(280, 126);//子网界面上需要显示的cpu模块的大小
        public static readonly Size NW_DEV_SIZE = new Size(50, 110);//子网界面上需要显示的设备的大小
        public static readonly Size NW_PORT_SIZE = new Size(10, 10);//子网界面上需要显示的端口的大小
        public static readonly Size CPU_SLOT_SIZE = new Size(50, 50);//硬件界面上面CPU模块插槽大小
        public static readonly Size SLOT_SIZE = new Size(50, 50);//硬件界面上面显示的插槽的大小
        public static readonly Size POWER_SLOT_SIZE = new Size(65, 50);//硬件界面上面显示的插槽的大小
        /// <summary>
        /// These NW_ and bus constants are unscaled base values; read them through the matching
        /// properties below to get on-screen values.
        /// </summary>
        public const int NW_TOP_SPACE = 30;//子网界面拓扑结构的顶部的空余量
        public const int NW_LEFT_SPACE = 150;//子网界面拓扑结构的左部的空余量
        public const int NW_BUS_VER_SPACE = 200;//子网界面主总线之间的垂直距离
        public const int NW_BUS_HOR_SPACE = 100;//子网界面一条总线上设备的垂直距离
        public const int NW_BUS_LEFT_SPACE = 30;//子网界面总线最左端相对于cpu框左端的距离

        public const int PORT_CONNECT_LINE_LEN = 5;//子网中端口连接线的长度

        public const int BUS_VER_MIN_LEN = 40;//子网中端口连接线的长度

        public const int BUS_HOR_LEN = 600;//子网中公用横总线的长度

        /// <summary>
        /// A scalar goes in as the X of a point whose Y is zero and is read back from X, so it
        /// scales by the same factor as sizes do. At scale 1.5, 600 becomes 900.
        /// </summary>
        public int BusHorLen
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(BUS_HOR_LEN, 0), ConfigType.CT_NW);
                return pt.X;
              
            }
        }

        public int BusVerMinLen
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(BUS_VER_MIN_LEN, 0), ConfigType.CT_NW);
                return pt.X;

            }
        }

        /// <summary>
        /// These are the unscaled rack-view margins behind TopSpace, RackInternalSapce and
        /// RackLeftSpace.
        /// </summary>
        public const int TOP_SPACE = 50;
        public const int INTERNAL_SPACE = 90;
        public const int LEFT_SPACE = 50;

        /// <summary>
        /// Width and height scale together: at 1.5, 10×10 becomes 15×15.
        /// </summary>
        public Size NetworkPortSize
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(NW_PORT_SIZE.Width, NW_PORT_SIZE.Height), ConfigType.CT_NW);

                return new Size(pt.X, pt.Y);

            }
        }
        /// <summary>
        /// Returns the same color as DEV_SEL_COLOR.
        /// </summary>
        public Color BackGroundColor
        {
            get { return DEV_SEL_COLOR; }
        }

        public int PortConnectorLen
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(PORT_CONNECT_LINE_LEN, 0), ConfigType.CT_NW);
                return pt.X;
            }
        }

        public int NetworkBusLeftSpace
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(NW_BUS_LEFT_SPACE, 0), ConfigType.CT_NW);
                return pt.X;     
            }
        }
        public Size NetworkDevSize
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(NW_DEV_SIZE.Width, NW_DEV_SIZE.Height), ConfigType.CT_NW);

                return new Size(pt.X, pt.Y);

            }
        }
        public int NetworkLeftSpace
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(NW_LEFT_SPACE, 0), ConfigType.CT_NW);
                return pt.X;
            }
        }
        public int NetwrokTopSpace
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(NW_TOP_SPACE, 0), ConfigType.CT_NW);
                return pt.X;
            }
        }
        public Size NetworkCpuSize
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(NW_CPU_SIZE.Width, NW_CPU_SIZE.Height), ConfigType.CT_NW);

                return new Size(pt.X, pt.Y);

            }
        }
        /// <summary>
        /// Rack-view members pass ConfigType.CT_HW, so they follow the hardware drawing scale and
        /// not the network one.
        /// </summary>
        public Size CpuSlotSize
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(CPU_SLOT_SIZE.Width, CPU_SLOT_SIZE.Height), ConfigType.CT_HW);

                return new Size(pt.X, pt.Y);

            }
        }
        /// <summary>
        /// Fixed at 19 and not scaled, unlike the sizes around it.
        /// </summary>
        public int SlotNumTotal
        {
            get { return 19; }
        }

        public int TopSpace
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(TOP_SPACE, 0), ConfigType.CT_HW);
                return pt.X;
            }
        }

        public int RackInternalSapce
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(INTERNAL_SPACE, 0), ConfigType.CT_HW);
                return pt.X;
            }
        }

        public int RackLeftSpace
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(LEFT_SPACE, 0), ConfigType.CT_HW);
                return pt.X;
            }
        }
        public Size SlotSize
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(SLOT_SIZE.Width, SLOT_SIZE.Height), ConfigType.CT_HW);

                return new Size(pt.X, pt.Y);

            }
        }

        public Size PowerSlotSize
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(POWER_SLOT_SIZE.Width, POWER_SLOT_SIZE.Height), ConfigType.CT_HW);

                return new Size(pt.X, pt.Y);
                
            }
        }

        /// <summary>
        /// 图形绘制类可
        /// </summary>
        public static Graphics GraphicsInstance = new System.Windows.Forms.Form().CreateGraphics(); //实例化一个新的窗口，获取窗口的Graphics对象，用于进行相应的数值缩放设置
        /// <summary>
        /// At network scale 0.5, the base 200 becomes 100.
        /// </summary>
        public int BusVerSapace
        {
            get
            {
                //获取当前的图形放缩值，根据图形放缩值进行坐标偏移设置
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(NW_BUS_VER_SPACE, 0), ConfigType.CT_NW);
                return pt.X;
            }
        }

        public int NetworkDeviceHorSpace
        {
            get
            {
                ConfigPoint pt = CalcConvertValueByCurrentScale(new ConfigPoint(NW_BUS_HOR_SPACE, 0), ConfigType.CT_NW);
                return pt.X;
            }
        }  

        /// <summary>
        /// Any bus type not listed here yields HDV_NULL, so callers must treat HDV_NULL as "no
        /// matching module".
        /// </summary>
        public SyvaTia.Model.HwDevType ConvertBusTypeToDevType(SyvaTia.Model.DevBusType busType)
        { 
            switch(busType)
            {
                case Model.DevBusType.DBT_CANOPEN:
                    return Model.HwDevType.HDV_CANOPEN_MODULE;
                case Model.DevBusType.DBT_DP: 
                    return Model.HwDevType.HDV_DP_MODULE;
                case Model.DevBusType.DBT_MODBUS_TCP: 
                    return Model.HwDevType.HDV_MODBUS_TCP;
                case Model.DevBusType.DBT_ETHERCAT: 
                    return Model.HwDevType.HDV_ETHERCAT_MODULE;
                case Model.DevBusType.DBT_IRLINK:
                    return Model.HwDevType.HDV_IRLINK_MODULE;
                case Model.DevBusType.DBT_CANLINK: 
                    return Model.HwDevType.HDV_CANLINK;
                case Model.DevBusType.DBT_DEVICENET:
                    return Model.HwDevType.HDV_DEVICENET_MODULE;
                case Model.DevBusType.DBT_ILINK:
                    return Model.HwDevType.HDV_ILINK;
                case Model.DevBusType.DBT_ILINK_EXT:
                    return Model.HwDevType.HDV_ILINK_EXT;   
                default:
                    return Model.HwDevType.HDV_NULL;

            }
        }

        /// <summary>
        /// Not the exact inverse of the method above: IRlink devices map to BusInvalid,
        /// and EtherNetIP devices map to a bus type that does not map back.
        /// </summary>
        public SyvaTia.Model.DevBusType ConvertDevTypeToBusType(SyvaTia.Model.HwDevType devType)
        {
            switch(devType)
            { 
                case Model.HwDevType.HDV_MODBUS_TCP:
                    return Model.DevBusType.DBT_MODBUS_TCP;
                case Model.HwDevType.HDV_CANOPEN_MODULE:
                    return Model.DevBusType.DBT_CANOPEN;
                case Model.HwDevType.HDV_DP_MODULE: 
                    return Model.DevBusType.DBT_DP;
                case Model.HwDevType.HDV_ETHERCAT_MODULE: 
                    return Model.DevBusType.DBT_ETHERCAT;
                case Model.HwDevType.HDV_DEVICENET_MODULE:
                    return Model.DevBusType.DBT_DEVICENET;
                case Model.HwDevType.HDV_CANLINK: 
                    return Model.DevBusType.DBT_CANLINK;
                case Model.HwDevType.HDV_ETHERNETIP_MODULE:
                    return Model.DevBusType.DBT_ETHERNETIP;
                case Model.HwDevType.HDV_ILINK:
                    return Model.DevBusType.DBT_ILINK;
                case Model.HwDevType.HDV_ILINK_EXT:
                    return Model.DevBusType.DBT_ILINK_EXT;
                // Device types not listed, HDV_IRLINK_MODULE among them, fall through to DBT_NULL.
                default:
                    return Model.DevBusType.DBT_NULL;
            }
        }

        //将设备实际尺寸映射到标准绘图图形比例对应的大小
        public Model.ConfigPoint ConvertToNormalSpec(SyvaTia.Model.ConfigPoint pt, SyvaTia.Model.ConfigType configType)
        {
            // Maps a point drawn at the current scale back to unscaled units by applying the
            // reciprocal of that scale. For the same ConfigType it undoes
            // CalcConvertValueByCurrentScale.
            Graphics g = GraphicsInstance;

            IGraphicDrawing drawing = new GraphicDrawing();
            float rate = 1.0f;

            if (configType == Model.ConfigType.CT_HW)
                rate = drawing.HardwareDrawingScale;
            else
                rate = drawing.NetworkDrawingScale;

            // 100 / (rate * 100) equals 1 / rate. At scale 2.0 the factor is 0.5, so (100, 40)
            // becomes (50, 20).
            rate = 100 / (rate * 100);

            // ScaleTransform multiplies onto the shared object's current world transform, so the
            // transform must be at identity here; every method in this class resets it before
            // returning.
            g.ScaleTransform(rate, rate);
            Point[] pts = new Point[1];
            pts[0] = new Point(pt.X, pt.Y);
            // Converting from World to Page space applies the scale just set to the points in
            // place; the results are integer Points.
            g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, pts);

            Model.ConfigPoint newPt = new Model.ConfigPoint();
            newPt.X = pts[0].X;
            newPt.Y = pts[0].Y;

            // Resetting here keeps the next call from compounding this factor onto its own.
            g.ResetTransform();

            return newPt;
        }

        //根据当前绘图的比例计算应该显示出来的数值
        public Model.ConfigRect CalcConvertValueByCurrentScale(SyvaTia.Model.ConfigRect rect, SyvaTia.Model.ConfigType configType)
        {
            // Position and size scale by the same factor. At scale 1.5, the rect (10, 20, 50, 50)
            // becomes (15, 30, 75, 75).
            Graphics g = GraphicsInstance;

            IGraphicDrawing drawing = new GraphicDrawing();
            float rate = 1.0f;

            if (configType == Model.ConfigType.CT_HW)
                rate = drawing.HardwareDrawingScale;
            else rate = drawing.NetworkDrawingScale;

            g.ScaleTransform(rate, rate);
            Point[] pts = new Point[2];
            pts[0] = new Point(rect.X, rect.Y);
            // Width and Heiht travel as a second point; a pure scale needs no separate handling
            // for lengths.
            pts[1] = new Point(rect.Width, rect.Heiht);
            g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, pts);

            Model.ConfigRect newRect = new Model.ConfigRect();
            newRect.X = pts[0].X;
            newRect.Y = pts[0].Y;

            newRect.Width = pts[1].X;
            newRect.Heiht = pts[1].Y;

            g.ResetTransform();

            return newRect;
        }

        //根据当前绘图的比例计算应该显示出来的数值
        public Model.ConfigPoint CalcConvertValueByCurrentScale(SyvaTia.Model.ConfigPoint pt, SyvaTia.Model.ConfigType configType)
        {
            // Every layout property above uses this point version. CT_HW picks the hardware scale;
            // any other ConfigType picks the network scale.
            Graphics g = GraphicsInstance;

            IGraphicDrawing drawing = new GraphicDrawing();
            float rate = 1.0f;

            if (configType == Model.ConfigType.CT_HW)
                rate = drawing.HardwareDrawingScale;
            else rate = drawing.NetworkDrawingScale;

            g.ScaleTransform(rate, rate);
            Point[] pts = new Point[1];
            pts[0] = new Point(pt.X, pt.Y);
            g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, pts);

            Model.ConfigPoint newPt = new Model.ConfigPoint();
            newPt.X = pts[0].X;
            newPt.Y = pts[0].Y;

            g.ResetTransform();

            return newPt;
        }

        /// <summary>
        /// Prefixes "_", removes parenthesized parts, drops CR and LF, collapses runs of spaces,
        /// turns space, "-", "." and "/" into "_", collapses runs of "_" and drops one trailing
        /// "_". Example: "CPU (V2) Rack" becomes "_CPU  Rack" and then "_CPU_Rack". A null or empty
        /// input becomes "_" and finally "".
        /// </summary>
        public string ConvertToValidObjectName(string sSrcName)
        {
            // The prefix keeps the string non-empty, so the last-character Substring at the end
            // always has a character to read.
            string strFile = "_" + sSrcName;

            while (true)
            {
                // Removes each first "(" through the first ")" after it.
                int n1 = strFile.IndexOf("(", 0);
                // When n1 is -1 the search starts at 0. For nested brackets only the text through
                // the first ")" goes: "_x(a(b)c)" becomes "_xc)".
                int n2 = strFile.IndexOf(")", n1 + 1);

                if (n1 == -1 || n2 == -1)
                {
                    break;
                }

                strFile = strFile.Remove(n1, n2 - n1 + 1);

                // The loop stops once no "(" remains; a ")" with no "(" before it stays in place.
                if (strFile.IndexOf("(", 0) == -1)
                {
                    break;
                }
            }

            // Walking backward means a removal or replacement at i never shifts characters that
            // are still to be visited.
            for (int i = strFile.Length - 1; i >= 0; i--)
            { 
                ///将连续的两个相连的空格合并成一个
                if (strFile.Substring(i, 1).Equals(" ")
                    && i - 1 >= 0 && strFile.Substring(i - 1, 1).Equals(" "))
                {
                    // Of two adjacent spaces the later one is removed. The earlier one is visited
                    // next and, with no space before it, becomes "_" in the branch below.
                    strFile = strFile.Remove(i, 1);
                }
                //去掉回车和换行
                else if (strFile.Substring(i, 1).Equals("\r") || strFile.Substring(i, 1).Equals("\n"))
                {
                    strFile = strFile.Remove(i, 1);
                }
                //其他符号变成下划线
                else if (strFile.Substring(i, 1).Equals(" ") || strFile.Substring(i, 1).Equals("-")
                    || strFile.Substring(i, 1).Equals(".") || strFile.Substring(i, 1).Equals("/"))
                {
                    strFile = strFile.Remove(i, 1);
                    strFile = strFile.Insert(i, "_");
                }
            }

            // This pass collapses the "_" runs produced by adjacent symbols: "_a - b" becomes
            // "_a___b" after the first pass, then "_a_b".
            for (int i = strFile.Length - 1; i >= 0; i--)
            {
                if (strFile.Substring(i, 1).Equals("_")
                    && i - 1 >= 0 && strFile.Substring(i - 1, 1).Equals("_"))
                {
                    strFile = strFile.Remove(i, 1);
                }
            }

            // Only one trailing "_" is removed; the collapse above leaves at most one there.
            if (strFile.Substring(strFile.Length - 1, 1) == "_")
            {
                strFile = strFile = strFile.Remove(strFile.Length - 1, 1);
            }

            return strFile;
        }

        public Guid FindConfigProtocolDeviceObj()
        {
            return Guid.Empty;
        }
    }
}
