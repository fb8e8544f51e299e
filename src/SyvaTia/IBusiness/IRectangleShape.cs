namespace SyvaTia.IBusiness
{
    /// <summary>
    /// Rectangle drawing (RectangleShape), made by IRectangleShpaeFactory; callers use it only
    /// through IGraphicDrawing.
    /// </summary>
    public interface IRectangleShape : IGraphicDrawing
    {
    }
}
