/*
 * Draws a line segment between two endpoints. Each endpoint is kept as a 1:1 point plus a scaled
 * copy, mirroring the rectangle pair in the base class. Scaling, unscaling and moving first go
 * through the base, then apply the same transform or offset to the endpoints. Draw uses the scaled
 * points, while SelectDraw uses the 1:1 points with a pen two units wider.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SyvaTia.Business
{
    public class StrightLine : Vectogram, IStrightLine
    {
        ConfigPoint _startPt;
        ConfigPoint _endPt;
        ConfigPoint _scaleStartPt;
        ConfigPoint _scaleEndPt;

        public ConfigPoint StartPoint
        {
            get { return _startPt; }
            set { _startPt = value;
                _scaleStartPt = _startPt == null ? null : _startPt.ObjectClone();}
        }
        public ConfigPoint EndPoint
        {
            get { return _endPt; }
            // Unlike StartPoint, a null value throws here because it is cloned without a check.
            set { _endPt = value; _scaleEndPt = _endPt.ObjectClone(); }
        }

        public ConfigPoint ScaleStartPoint
        {
            get { return _scaleStartPt; }
            set { _scaleStartPt = value; }
        }

        public ConfigPoint ScaleEndPoint
        {
            get { return _scaleEndPt; }
            set { _scaleEndPt = value; }
        }
        public StrightLine()
        {

        }

        public StrightLine(ConfigRect pos, VectorType vt, 
                int borderClr,int lineWidth,int lineType, 
                ConfigPoint nStartPt,ConfigPoint nEndPt):
                base(pos,vt,borderClr, lineWidth,lineType)
        {
            this._startPt = nStartPt;
            this._endPt = nEndPt;
            // Both points must be non-null, as they are cloned immediately.
            this._scaleStartPt = _startPt.ObjectClone();
            this._scaleEndPt = _endPt.ObjectClone();
        }

        public override IGraphicDrawing ObjectClone()
        {
            // The clone is given this line's rectangle and copies of its endpoint objects.
            return new StrightLine(_pos, _vType, _borderClr, _lineWidth, _lineType, _startPt.ObjectClone(), _endPt.ObjectClone());
        }

        public override void DrawingScaleMappingToNormalSpec(float fScale, Graphics g)
        {
            // The base call ends with a transform reset, so the inverse rate is applied again here
            // for the endpoints.
            base.DrawingScaleMappingToNormalSpec(fScale, g);
            float rate = (float)100 / ((float)(fScale * 100));
            g.ScaleTransform((float)rate, (float)rate);
            if (_scaleStartPt == null || _scaleEndPt == null)
            {
                g.ResetTransform();
                return;
            }

            Point[] originPt = new Point[2];
            originPt[0] = new Point(_scaleStartPt.X, _scaleStartPt.Y);
            originPt[1] = new Point(_scaleEndPt.X, _scaleEndPt.Y);

            g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, originPt);
            // Updates the existing point objects in place, so anyone holding StartPoint or
            // EndPoint sees the new values.
            _startPt.X = originPt[0].X;
            _startPt.Y = originPt[0].Y;
            _endPt.X = originPt[1].X;
            _endPt.Y = originPt[1].Y;
            g.ResetTransform();
        }

        public override void SetDrawingScale(float fScale,Graphics g)
        {
            base.SetDrawingScale(fScale, g);
            // Fresh copies stop the scale from compounding: a start point of (10,0) at scale 2
            // becomes (20,0) on every call, never (40,0).
            this._scaleStartPt = this._startPt.ObjectClone();
            this._scaleEndPt = this._endPt.ObjectClone();
            g.ScaleTransform(fScale, fScale);
            Point[] originPt = new Point[2];
            originPt[0] = new Point(_scaleStartPt.X, _scaleStartPt.Y);
            originPt[1] = new Point(_scaleEndPt.X, _scaleEndPt.Y);

            g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, originPt);
            _scaleStartPt.X = originPt[0].X;
            _scaleStartPt.Y = originPt[0].Y;
            _scaleEndPt.X = originPt[1].X;
            _scaleEndPt.Y = originPt[1].Y;

            g.ResetTransform();
        }
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            
            // Color.FromArgb(int) takes alpha from the high byte, so a colour value with zero
            // alpha draws nothing visible.
            Pen pen = new Pen(Color.FromArgb(_borderClr),_lineWidth);
            g.DrawLine(pen, new Point(_scaleStartPt.X, _scaleStartPt.Y), new Point(_scaleEndPt.X, _scaleEndPt.Y));
            pen.Dispose();
        }

        public void SelectDraw(Graphics g)
        {
            Pen pen = new Pen(Color.FromArgb(_borderClr), _lineWidth+2);
            g.DrawLine(pen, new Point(_startPt.X, _startPt.Y), new Point(_endPt.X, _endPt.Y));
            pen.Dispose();

        }

        /// <summary>
        /// Recreates the scaled points from the 1:1 ones when either is missing, then shifts both
        /// by the offset.
        /// </summary>
        public override void PositionMove(ConfigPoint offsetPt)
        {
            base.PositionMove(offsetPt);
            if (_scaleEndPt == null || _scaleStartPt == null)
            {
                _scaleStartPt = _startPt.ObjectClone();
                _scaleEndPt = _endPt.ObjectClone();
            }

           
            _scaleStartPt.X += offsetPt.X;
            _scaleStartPt.Y += offsetPt.Y;
            _scaleEndPt.X += offsetPt.X;
            _scaleEndPt.Y += offsetPt.Y;
        }
    }
}
