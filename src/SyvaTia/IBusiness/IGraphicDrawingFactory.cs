/*
 * Creates an IGraphicDrawing placed at the given model rectangle.
 */
using SyvaTia.Model;

namespace SyvaTia.IBusiness
{
    public interface IGraphicDrawingFactory
    {
        IGraphicDrawing CreateGraphic(ConfigRect rect);
    }
}
