/*
 * Creates a Picture drawing from an image path and the rectangle it is placed in.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace SyvaTia.Business
{
   public class PictureFactory:IPictureFactory
    {
       public IGraphicDrawing CreatePicture(string sPath, ConfigRect rect)
        {
            return new Picture(sPath, rect);
        }
    }
}
