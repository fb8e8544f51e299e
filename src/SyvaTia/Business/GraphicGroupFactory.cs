/*
 * Wraps the given rectangle in a new GraphicGroup and returns it as a drawable graphic.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace SyvaTia.Business
{
   public class GraphicGroupFactory:IGraphicGroupFactory
    {
        public IGraphicDrawing CreateGraphicGroup(ConfigRect rect)
        {
            return new GraphicGroup(rect);
        }
    }
}
