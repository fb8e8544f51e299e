/*
 * Creates straight-line drawings, passing every argument, including the start and end points,
 * unchanged to the StrightLine constructor.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace SyvaTia.Business
{
   public class StrightLineFactory:IStrightLineFactory
    {
       public IGraphicDrawing CreateStrightLine(ConfigRect pos, VectorType vt, int borderClr,int lineWidth,int lineType,ConfigPoint nStartPt,ConfigPoint nEndPt)
        {
            return new StrightLine(pos, vt, borderClr, lineWidth, lineType,nStartPt, nEndPt);
        }
    }
}
