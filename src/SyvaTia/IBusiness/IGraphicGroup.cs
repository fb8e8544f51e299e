/*
 * A drawing that contains other drawings. Next and previous take no argument, so the traversal
 * position is kept inside the group.
 */
namespace SyvaTia.IBusiness
{
    public interface IGraphicGroup : IGraphicDrawing
    {
        void AddGraphic(IGraphicDrawing graphic);
        IGraphicDrawing GetTheFirstShape();
        IGraphicDrawing GetNextShape();
        IGraphicDrawing GetLastShape();
        IGraphicDrawing GetPrevShape();
        void RemoveGraphic(IGraphicDrawing graphic);
    }
}
