/*
 * Creates a GraphicDrawing for a given rectangle through the IGraphicDrawingFactory interface.
 */
using SyvaTia.Model;
using SyvaTia.IBusiness;

namespace SyvaTia.Business
{
    public class GraphicFactory : IGraphicDrawingFactory
    {
        public IGraphicDrawing CreateGraphic(ConfigRect rect)
        {
           return new GraphicDrawing(rect);
        }
    }
}
