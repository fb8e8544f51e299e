/*
 * Extends IGraphicDrawing with plain and scaled start and end points, and a SelectDraw method that
 * paints onto a Graphics.
 */
using SyvaTia.Model;

using System.Drawing;

namespace SyvaTia.IBusiness
{
    public interface IStrightLine : IGraphicDrawing
    {
        ConfigPoint ScaleStartPoint { get; set; }
        ConfigPoint ScaleEndPoint { get; set; }
        ConfigPoint StartPoint { get; set; }
        ConfigPoint EndPoint { get; set; }

        void SelectDraw(Graphics g);
    }
}
