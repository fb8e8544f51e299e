// Stand-in for DevExpress.XtraBars.Ribbon.BackstageViewPaintStyle (DevExpress WinForms): the backstage painting
// (kept only).
namespace DevExpress.XtraBars.Ribbon
{
    public enum BackstageViewPaintStyle { Default, Flat, Skin }
}
