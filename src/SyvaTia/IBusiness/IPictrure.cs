/*
 * A drawing backed by an image path; HdWareDevBase.PictureName writes PicPath when its graphic
 * implements this interface.
 */
namespace SyvaTia.IBusiness
{
    public interface IPictrure: IGraphicDrawing
	{
        string PicPath { get;set;}
    }
}
