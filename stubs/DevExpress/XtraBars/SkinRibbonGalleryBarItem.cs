// Stand-in for DevExpress.XtraBars.SkinRibbonGalleryBarItem (DevExpress WinForms): the skin chooser of the ribbon.
// The stand-in has one look, so the item is a plain button that does nothing beyond ItemClick.
namespace DevExpress.XtraBars
{
    public class SkinRibbonGalleryBarItem : BarItem
    {
    }
}
