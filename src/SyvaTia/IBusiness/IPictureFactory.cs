/*
 * Creates a picture drawing from an image path, placed at a model rectangle.
 */
using SyvaTia.Model;
namespace SyvaTia.IBusiness
{
    public interface IPictureFactory
    {
        IGraphicDrawing CreatePicture(string sPath, ConfigRect rect);
    }
}
