/*
 * Creates a graphic group for a model rectangle, typed as the base IGraphicDrawing rather than
 * IGraphicGroup.
 */
using SyvaTia.Model;

namespace SyvaTia.IBusiness
{
    public interface IGraphicGroupFactory
    {
        IGraphicDrawing CreateGraphicGroup(ConfigRect rect);
    }
}
