/*
 * Returns a rectangle shape at pos with VT_RECT, a blue-violet border and fill, width 2 and line
 * type 1; the other arguments do not change these.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System.Drawing;

namespace SyvaTia.Business
{
    public class RectangleShapeFactory: IRectangleShpaeFactory
    {
        public IGraphicDrawing CreateConfigRectangleShape(ConfigRect pos, VectorType vt, int borderClr, int lineWidth, int lineType, int fillClr)
        {
            return new RectangleShape(pos, VectorType.VT_RECT,Color.BlueViolet.ToArgb(), 2, 1,Color.BlueViolet.ToArgb());
        }
    }
}
