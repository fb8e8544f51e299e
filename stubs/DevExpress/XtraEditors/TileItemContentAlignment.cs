// Stand-in for DevExpress.XtraEditors.TileItemContentAlignment (DevExpress WinForms): the values the IDE names.
namespace DevExpress.XtraEditors
{
    public enum TileItemContentAlignment
    {
        Default,
        MiddleLeft,
        MiddleCenter
    }
}
