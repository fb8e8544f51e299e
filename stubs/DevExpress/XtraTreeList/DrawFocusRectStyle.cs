// Stand-in for DevExpress.XtraTreeList.DrawFocusRectStyle (DevExpress WinForms): how the focused node is outlined.
namespace DevExpress.XtraTreeList
{
    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus
    }
}
