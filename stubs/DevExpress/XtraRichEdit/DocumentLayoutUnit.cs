// Stand-in for DevExpress.XtraRichEdit.DocumentLayoutUnit (DevExpress WinForms): the unit of layout.
namespace DevExpress.XtraRichEdit
{
    public enum DocumentLayoutUnit { Document, Twip, Pixel, Point, Millimeter, Centimeter, Inch }
}
