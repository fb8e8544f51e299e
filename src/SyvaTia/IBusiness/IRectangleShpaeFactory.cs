/*
 * A factory contract that turns a rectangle, a vector type and style integers into an
 * IGraphicDrawing.
 */
using SyvaTia.Model;


namespace SyvaTia.IBusiness
{
    public interface IRectangleShpaeFactory
    {
        IGraphicDrawing CreateConfigRectangleShape(ConfigRect pos, VectorType vt, int borderClr, int lineWidth,
            int lineType, int fillClr);
    }
}
