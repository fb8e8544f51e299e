// Stand-in for DevExpress.XtraEditors.TileItemImageScaleMode (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors
{
    public enum TileItemImageScaleMode
    {
        Default,
        NoScale,
        ZoomInside
    }
}
