/*
 * Stores the vector type and line style for vector shapes and marks them ST_VECTOR. StrightLine
 * builds its pen from the colour and width, and passes all four values back through this
 * constructor when cloning.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace SyvaTia.Business
{
    /// <summary>
    /// Holds line style for vector shapes; it draws nothing itself.
    /// </summary>
    public class Vectogram : GraphicDrawing 
    {
        protected VectorType _vType;
        /// <summary>
        /// ARGB value, which StrightLine turns into a colour with Color.FromArgb.
        /// </summary>
        protected int _borderClr;
        protected int _lineWidth;
        protected int _lineType;

        public Vectogram()
        {

        }

        public Vectogram(ConfigRect pos, VectorType vt, int borderClr, int lineWidth, int lineType) 
            :base(pos)
        {
            this._shapeType = ShapeType.ST_VECTOR;
            this._vType = vt;
            this._borderClr = borderClr;
            this._lineWidth = lineWidth;
            this._lineType = lineType;
        }


    }
}
