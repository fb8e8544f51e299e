/*
 * A factory contract that builds an IGraphicDrawing from bounds, style integers and start and end
 * points.
 */
using SyvaTia.Model;


namespace SyvaTia.IBusiness
{
    public interface IStrightLineFactory
    {
        IGraphicDrawing CreateStrightLine(ConfigRect pos, VectorType vt, int borderClr, int lineWidth,
            int lineType, ConfigPoint nStartPt, ConfigPoint nEndPt);
    }
}
