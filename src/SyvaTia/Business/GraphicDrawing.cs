/*
 * Serves as the base for drawable shapes. It keeps a source rectangle at 1:1 scale and a scaled
 * drawing rectangle, plus optional text. SetDrawingScale derives the drawing rectangle from the
 * source through a Graphics scale transform, while DrawingScaleMappingToNormalSpec runs the
 * reverse and writes the result back into the source. PositionMove shifts only the drawing
 * rectangle. Subclasses override these steps and call the base first so the text stays in step.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System.Drawing;

namespace SyvaTia.Business
{
    public class GraphicDrawing : IGraphicDrawing
    {
        protected ConfigRect _pos;
        protected ShapeType _shapeType;


        protected TextDisp _text;       //option
        protected ConfigRect _scalePos; //缩放后的位图实际位置

        /// <summary>
        /// Both scale factors are static, so setting either property changes it for every instance.
        /// </summary>
        protected static float _fHardwareDrawingScale = 1.0f;
        protected static float _fNetworkDrawingScale = 1.0f;

        public float HardwareDrawingScale
        {
            get { return _fHardwareDrawingScale; }
            set { _fHardwareDrawingScale = value; }
        }
        public float NetworkDrawingScale
        {
            get { return _fNetworkDrawingScale; }
            set { _fNetworkDrawingScale = value; }
        }
        /// <summary>
        /// Assigning a new source also resets the drawing rectangle to a copy of it, discarding any
        /// earlier scale or move.
        /// </summary>
        public ConfigRect SrcPos
        {
            get { return _pos; }
            set { _pos = value;
                _scalePos = _pos.ObjectClone();
            }
        }

        public ConfigRect DrawingPos
        {
            // Falls back to the source rectangle when no scaled copy exists, as after the
            // parameterless constructor.
            get{ return _scalePos==null?_pos:_scalePos; }
            set { _scalePos = value; }
        }

        public ShapeType SHAPETYPE
        {
            get { return _shapeType; }
            set { _shapeType = value; }
        }

        public GraphicDrawing(ConfigRect pos)
        {
            _pos = pos;
            _scalePos = _pos.ObjectClone();
            this._text = null;
        }

        public bool TextBackGroundDrawing
        {
            get
            {
                if (this._text != null)
                {
                    return this._text.DrawBackground;
                }

                return false;
            }
            set
            {
                if (this._text != null)
                {
                    this._text.DrawBackground = value;
                }
            }
        }


        public GraphicDrawing()
        {

        }
        /// <summary>
        /// Width and height are transformed as if they were a point, which under a pure scale just
        /// multiplies them. For example, fScale 1.5 turns (10,20,100,40) into (15,30,150,60). The
        /// source is cloned first so repeated calls don't compound, and ResetTransform leaves g
        /// unscaled for the next shape.
        /// </summary>
        public virtual void SetDrawingScale(float fScale,Graphics g)
        {
            _scalePos = _pos.ObjectClone();
            g.ScaleTransform(fScale, fScale);
            Point[] originPt = new Point[2];
            originPt[0] = new Point(_scalePos.X, _scalePos.Y);
            originPt[1] = new Point(_scalePos.Width, _scalePos.Heiht);
           
            g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, originPt);
            _scalePos.X = originPt[0].X;
            _scalePos.Y = originPt[0].Y;
            _scalePos.Width = originPt[1].X;
            _scalePos.Heiht = originPt[1].Y;
            g.ResetTransform();
            if (_text != null)
            {
                _text.SetDrawingScale(fScale, g);
            }
        }

        /// <summary>
        /// 将当前图像按照当前比例尺缩放为1,目的是用于硬件组态状态下图片放大后保存,再次打开的时候需要让图片大小回到1:1
        /// </summary>
        /// <param name="fScale"></param>
        /// <param name="g"></param>
        public virtual void DrawingScaleMappingToNormalSpec(float fScale, Graphics g)
        {
            // rate is 1/fScale: 1.5 gives about 0.667, so a width of 150 maps back to 100.
            float rate = (float)100 / ((float)(fScale * 100));
            g.ScaleTransform((float)rate, (float)rate);
            // The transform is reset before returning early so g is not left scaled.
            if (_scalePos == null)
            {
                g.ResetTransform();
                return;
            }

            Point[] originPt = new Point[2];
            originPt[0] = new Point(_scalePos.X, _scalePos.Y);
            originPt[1] = new Point(_scalePos.Width, _scalePos.Heiht);

            g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, originPt);
            // Writes into _pos, unlike SetDrawingScale, so the unscaled result becomes the kept
            // source.
            _pos.X = originPt[0].X;
            _pos.Y = originPt[0].Y;
            _pos.Width = originPt[1].X;
            _pos.Heiht = originPt[1].Y;
            g.ResetTransform();
            
            if (_text != null)
            {
                _text.DrawingScaleMappingToNormalSpec(fScale, g);
            }
        }

        /// <summary>
        /// Draws only the text. The shown subclasses call this before their own drawing, so their
        /// shapes paint over it.
        /// </summary>
        public virtual void Draw(Graphics g)
        {
            if (_text != null)
            {
                _text.Draw(g);
            }
        }

        public virtual IGraphicDrawing ObjectClone()
        {
            return null;
        }

        public string GetTextContent()
        {
            if (_text != null)
            {
                return _text.Text;
            }

            return null;
        }

        public void SetTextContent(string text)
        {
            if (_text != null)
            {
                _text.Text = text;
            }
        }

        /// <summary>
        /// Replaces any existing text object. The rectangle is held by reference, not copied.
        /// </summary>
        public void CreateTextObj(string sText,ConfigRect rect,int textCrl,
            int fontSize,string sFontType,int nAlign)
        {
            this._text = new TextDisp(sText, rect, textCrl, fontSize, sFontType, nAlign);
        }

        /// <summary>
        /// Only the drawing rectangle moves. The next SetDrawingScale recomputes it from the
        /// unmoved _pos, which discards the offset.
        /// </summary>
        public virtual void PositionMove(ConfigPoint offsetPt)
        {
            if (_scalePos == null)
            {
                _scalePos = _pos.ObjectClone();
            }

            _scalePos.X += offsetPt.X;
            _scalePos.Y += offsetPt.Y;

            if (_text != null)
            {
                _text.PositionMove(offsetPt);
            }
        }
    }
}
