/*
 * A rectangle vector shape that stores a fill color as well as the base border settings. Draw
 * first outlines and then fills the scaled position with full ARGB colors.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System.Drawing;

namespace SyvaTia.Business
{
    public class RectangleShape:Vectogram,IRectangleShape
    {
        private int _fillClr;
        public RectangleShape() {}
        public RectangleShape(ConfigRect pos, VectorType vt, int borderClr, int lineWidth, int lineType, int fillClr)
            : base(pos, vt, borderClr, lineWidth, lineType)
        {
            this._pos = pos;
            // The draw position starts as a copy of the source position, so later scaling leaves
            // _pos unchanged.
            this._scalePos = this._pos.ObjectClone();
            this._lineWidth = lineWidth;
            this._fillClr = fillClr;
            this._borderClr = borderClr;
        } 

        public  override IGraphicDrawing ObjectClone()
        {
            // The copy is built from _pos, so its scaled position restarts from the source
            // rectangle and any scaling is not carried over.
            return new RectangleShape(this._pos, this._vType, this._borderClr, this._lineWidth, this._lineType, this._fillClr);
        }
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            Pen pen = new Pen(Color.FromArgb(_borderClr), _lineWidth);
            g.DrawRectangle(pen, this._scalePos.X, this._scalePos.Y, this._scalePos.Width, this._scalePos.Heiht);
            SolidBrush brush = new SolidBrush(Color.FromArgb(this._fillClr));
            // The fill is painted after the outline on the same rectangle, so it covers the inner
            // half of a wide border.
            g.FillRectangle(brush, this._scalePos.X, this._scalePos.Y, this._scalePos.Width, this._scalePos.Heiht);
            pen.Dispose();
            brush.Dispose();
        }
    
    }
}
