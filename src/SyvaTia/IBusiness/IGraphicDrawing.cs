/*
 * Contract for one drawable shape with a source rectangle, a drawing rectangle, text content, a
 * shape type, and separate network and hardware drawing scales. Rect and Point are the model's
 * ConfigRect and ConfigPoint. Implementations are drawn with Draw, moved by an offset with
 * PositionMove and copied with ObjectClone. IGraphicGroup and IPictrure extend this contract.
 */
using SyvaTia.Model;
using System.Drawing;
using Rect = SyvaTia.Model.ConfigRect;
using Point = SyvaTia.Model.ConfigPoint;

namespace SyvaTia.IBusiness
{
    public interface IGraphicDrawing
    {
        float NetworkDrawingScale { get; set; }
        float HardwareDrawingScale { get; set; }
        void DrawingScaleMappingToNormalSpec(float fScale, Graphics g); //绘制比例坐标值归一化到原始规格值,同时把GraphicObject重新归一化到原始的值
        void SetDrawingScale(float fScale, Graphics g); //根据当前绘制情况把规范化的值恢复到当前比例下面的值
        void Draw(Graphics g);
        string GetTextContent();
        void SetTextContent(string text);
        void CreateTextObj(string sText, ConfigRect rect, int textCrl, int fontSize, string sFontType, int nAlign);
        void PositionMove(Point offsetPt);
        IGraphicDrawing ObjectClone();
        Rect SrcPos { get; set; }
        Rect DrawingPos { get; set; }
        bool TextBackGroundDrawing { get; set; }
        ShapeType SHAPETYPE { get; set; }
    }
}
