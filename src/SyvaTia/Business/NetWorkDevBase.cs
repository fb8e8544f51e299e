/*
 * Base class for the devices on the network canvas. It keeps each device's rectangle twice: in
 * normal-spec coordinates (_devRect) and in drawing-scale coordinates (_drawingDevRect).
 * SetDeviceDrawingScale maps normal to drawing by the network scale, and
 * DrawingScaleMappingToNormalSpec maps back by its inverse. Both work through the shared Graphics
 * transform. Hit testing, moving and drawing work in drawing coordinates and go through _graphic
 * when a subclass supplies one. Most virtual members are empty or null defaults for group devices
 * such as NetworkCpu to override.
 */
using System.Drawing;
using SyvaTia.Model;
using System.Windows.Forms;
using SyvaTia.IBusiness;
using Braneza.DralaRaLab.DTO.Core;
namespace SyvaTia.Business {
    /// <summary>
    /// 网络设备
    /// </summary>
    public class NetWorkDevBase : INetworkDevice {
        protected DevBusType _busType;
        /// <summary>
        /// Normal-spec rectangle; DrawingScaleMappingToNormalSpec recomputes it from
        /// _drawingDevRect.
        /// </summary>
        protected ConfigRect _devRect = null;
        /// <summary>
        /// Drawing-scale rectangle. PositionMove and hit testing work on this one.
        /// </summary>
        protected ConfigRect _drawingDevRect = null;
        protected string _sDevType;
        protected ICommonInterface _ci = new CommonInterface();
        protected IGraphicDrawing _graphic = null;
        protected IHardwareDevice _hwCpu = null;
        protected int _nPortIndex;
        protected string _pictureName;
        public int _nPortNo;
        protected int _nStaionNo;
        protected IHardwareDevice _hwConfigDev = null;
        protected int _deviceObjectId = -1;
        protected bool _bSelected;
        protected bool _bIsGroupDev = false;
        /// <summary>
        /// Fill colour that NetworkCpu paints under a selected CPU.
        /// </summary>
        public static readonly Color DEV_SEL_COLOR = Color.ForestGreen;
        protected DeviceIdentification _deviceIdentification;

        /// <summary>
        /// 设备说明
        /// </summary>
        protected string _description;

        /// <summary>
        /// 设备状态
        /// </summary>
        protected int _devstatus;

        public string DevModel {
            get {
                return _sDevType;
            }
            set {
                _sDevType = value;
            }
        }

        public virtual string PictureName {
            get {
                return _pictureName;
            }
            set {
                _pictureName = value;
            }
        }

        public virtual int StationNo {
            get {
                return _nStaionNo;
            }
            set {
                _nStaionNo = value;
            }
        }

        public int PortNo {
            get {
                return _nPortNo;
            }
            set {
                _nPortNo = value;
            }
        }

        /// <summary>
        /// 设备硬件标识
        /// </summary>
        public DeviceIdentification DevIdentification {
            get {
                return _deviceIdentification;
            }
            set {
                _deviceIdentification = value;
            }
        }

        public virtual int AttachPortIndex {
            get {
                return _nPortIndex;
            }
            set {
                _nPortIndex = value;
            }
        }

        /// <summary>
        /// 再Device列表里的引用Id
        /// </summary>
        public int DeviceObjectId {
            get {
                return _deviceObjectId;
            }
            set {
                _deviceObjectId = value;
            }
        }

        public string Description {
            get {
                return _description;
            }
            set {
                _description = value;
            }
        }

        /// <summary>
        /// 设备使能状态 0表示不使能
        /// </summary>
        public int DevStatus {
            get {
                return _devstatus;
            }
            set {
                _devstatus = value;
            }
        }

        public bool Selected {
            get {
                return _bSelected;
            }
            set {
                _bSelected = value;
            }
        }

        /// <summary>
        /// 文本背景是否绘制
        /// </summary>
        public bool TextBackGroundDrawing {
            get {
                return _graphic.TextBackGroundDrawing;
            }
            set {
                _graphic.TextBackGroundDrawing = value;
            }
        }

        public IHardwareDevice HardwareDev {
            get {
                return _hwConfigDev;
            }
            set {
                _hwConfigDev = value;
            }
        }

        /// <summary>
        /// 默认构造
        /// </summary>
        public NetWorkDevBase() { }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="cpu"></param>
        public NetWorkDevBase(ConfigRect rect, string sDevType, int nPortIndex, IHardwareDevice cpu, int nPortNo) {
            // The rectangle is cloned twice, so the caller's rect and the two internal rectangles
            // are independent objects. The bus type starts as DBT_NULL.
            _devRect = rect.ObjectClone();
            _drawingDevRect = _devRect.ObjectClone();
            if (_graphic != null)
                _graphic.SrcPos = rect.ObjectClone();
            _sDevType = sDevType;
            _busType = DevBusType.DBT_NULL;
            _nPortIndex = nPortIndex;
            _hwCpu = cpu;
            _nPortNo = nPortNo;
        }

        public NetWorkDevBase(ConfigRect rect, BuildDevParamModel buildDevModel) {
            _devRect = rect.ObjectClone();
            _drawingDevRect = _devRect.ObjectClone();
            if (_graphic != null)
                _graphic.SrcPos = rect.ObjectClone();
            this._sDevType = buildDevModel.ProductName;
            this._busType = DevBusType.DBT_NULL;
            this._nPortIndex = buildDevModel.PortIndex;
            this._hwCpu = buildDevModel.HwCpu;
            this._nPortNo = buildDevModel.PortNo;
            this._description = buildDevModel.DevDescription;
        }

        /// <summary>
        /// The ratio works out to 1/scale: with a scale of 2, a drawing X of 200 maps to a normal X
        /// of 100. Position and size are transformed as two separate points, so the width and
        /// height are scaled as well.
        /// </summary>
        public virtual void DrawingScaleMappingToNormalSpec() {
            Graphics g = CommonInterface.GraphicsInstance;
            IGraphicDrawing gDrawing = new GraphicDrawing();
            if (_graphic != null)
                _graphic.DrawingScaleMappingToNormalSpec(gDrawing.NetworkDrawingScale, g);
            if (_drawingDevRect != null) {
                float ratio = (float)(100f / (gDrawing.NetworkDrawingScale * 100f));
                g.ScaleTransform(ratio, ratio);
                Point[] pts = new Point[] { new Point(_drawingDevRect.X, _drawingDevRect.Y), new Point(_drawingDevRect.Width, _drawingDevRect.Heiht) };
                g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, pts);
                _devRect.X = pts[0].X;
                _devRect.Y = pts[0].Y;
                _devRect.Width = pts[1].X;
                _devRect.Heiht = pts[1].Y;
                g.ResetTransform();
            }
        }

        /// <summary>
        /// Rebuilds the drawing rectangle from the normal one by multiplying by the scale; any
        /// offset held only in the old drawing rectangle is replaced.
        /// </summary>
        public virtual void SetDeviceDrawingScale() {
            Graphics g = CommonInterface.GraphicsInstance;
            IGraphicDrawing gDrawing = new GraphicDrawing();
            if (_graphic != null)
                _graphic.SetDrawingScale(gDrawing.NetworkDrawingScale, g);
            _drawingDevRect = _devRect.ObjectClone();
            g.ScaleTransform(gDrawing.NetworkDrawingScale, gDrawing.NetworkDrawingScale);
            Point[] pts = new Point[] { new Point(_drawingDevRect.X, _drawingDevRect.Y), new Point(_drawingDevRect.Width, _drawingDevRect.Heiht) };
            g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, pts);
            _drawingDevRect.X = pts[0].X;
            _drawingDevRect.Y = pts[0].Y;
            _drawingDevRect.Width = pts[1].X;
            _drawingDevRect.Heiht = pts[1].Y;
            g.ResetTransform();
        }

        public virtual INetworkDevice GetDevInfoBlock() {
            return null;
        }

        public virtual INetworkDevice ObjectClone() {
            return null;
        }

        public virtual string GetDeviceDisplayText() {
            // For DP buses, while the static SpotGunFlag is off, the text has three lines: type,
            // node, and a status chosen by DevStatus == 0. Otherwise the status line is left out
            // and a blank line follows the type.
            if (BusType == DevBusType.DBT_DP && !_SpotGunFlag)
                return _sDevType + "\n" + DTOTools.GTR("节点:") + StationNo.ToString() + "\n" + DTOTools.GTR("状态:")
                    + (DevStatus == 0 ? DTOTools.GTR("禁用") : DTOTools.GTR("激活"));
            else return _sDevType + "\n" + "\n" + DTOTools.GTR("节点:") + StationNo.ToString() + "\n";
        }


        /// <summary>
        /// The flag is static, so one setting applies to the display text of every device.
        /// </summary>
        public static bool SpotGunFlag {
            get {
                return _SpotGunFlag;
            }
            set {
                _SpotGunFlag = value;
            }
        }
        private static bool _SpotGunFlag = false;



        public virtual void AddDeviceConfigurationData() {
        }

        /// <summary>
        /// Rect and font size are converted to the current scale; the font size travels as the X of
        /// a point. The caller's rect object is changed in place: it gets the scaled width and
        /// height but keeps its X and Y.
        /// </summary>
        public void CreateTextOjbect(string sText, ConfigRect rect, int textCrl, int fontSize, string sFontType, int nAlign) {
            if (_graphic != null) {
                ConfigRect cr = _ci.CalcConvertValueByCurrentScale(rect, ConfigType.CT_NW);
                ConfigPoint pnt = _ci.CalcConvertValueByCurrentScale(new ConfigPoint(fontSize, 0), ConfigType.CT_NW);
                rect.Width = cr.Width;
                rect.Heiht = cr.Heiht;
                _graphic.CreateTextObj(sText, rect, textCrl, pnt.X, sFontType, nAlign);
            }
        }

        public string GetTextContent() {
            if (_graphic != null) {
                return _graphic.GetTextContent();
            }
            return null;
        }

        public virtual void SetTextContent(string sText) {
            if (_graphic != null) {
                _graphic.SetTextContent(sText);
            }
        }

        public virtual string CreateDeviceObjName() {
            return string.Empty;
        }

        public DevBusType BusType {
            get {
                return _busType;
            }
            set {
                _busType = value;
            }
        }

        public virtual void ResetDevSelState() {
            Selected = false;
        }

        public IHardwareDevice GetRefHwDev() {
            return _hwConfigDev;
        }

        /// <summary>
        /// 绘图时的坐标空间
        /// </summary>
        public ConfigRect DrawingDeVRect {
            get {
                if (_graphic != null) return _graphic.DrawingPos;
                // When a graphic object exists, its drawing position takes precedence. Without a
                // drawing rectangle, the normal-spec rectangle is returned instead.
                return (_drawingDevRect == null) ? _devRect : _drawingDevRect;
            }
            set { _drawingDevRect = value; }
        }
        /// <summary>
        /// 标准配置下的矩形
        /// </summary>
        public ConfigRect DeVRect {
            get {
                return _devRect;
            }
            set { _devRect = value; }
        }




        /// <summary>
        /// CPU的图形，以及打的端口图形，BUS线的图形
        /// </summary>
        /// <param name="g"></param>
        public virtual void Draw(Graphics g) {
            if (_graphic != null) {
                _graphic.Draw(g);
            }
        }

        /// <summary>
        /// The edges count as hits. A hit sets Selected but leaves the selection of other devices
        /// as it is.
        /// </summary>
        public virtual INetworkDevice BeSelected(ConfigPoint pt) {
            if (pt.X >= DrawingDeVRect.X && pt.X <= DrawingDeVRect.X + DrawingDeVRect.Width && pt.Y >= DrawingDeVRect.Y && pt.Y <= DrawingDeVRect.Y + DrawingDeVRect.Heiht) {
                Selected = true;
                return this;
            }
            return null;
        }

        /// <summary>
        /// Only the drawing rectangle moves; _devRect stays unchanged until
        /// DrawingScaleMappingToNormalSpec runs. A missing drawing rectangle is first cloned from
        /// the normal one.
        /// </summary>
        public virtual void PositionMove(ConfigPoint offsetPt) {
            if (_graphic != null)
                _graphic.PositionMove(offsetPt);
            if (_drawingDevRect == null) {
                _drawingDevRect = _devRect.ObjectClone();
            }
            _drawingDevRect.X += offsetPt.X;
            _drawingDevRect.Y += offsetPt.Y;
        }



        /// <summary>
        /// Leaf devices have no children, so nothing is added. NetworkCpu overrides this.
        /// </summary>
        public virtual void AddDev(INetworkDevice dev) {

        }

        public virtual void SetDevStatus(int status) {
            DevStatus = status;
        }
    }
}
