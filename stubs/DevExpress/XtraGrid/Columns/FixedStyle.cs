// Stand-in for DevExpress.XtraGrid.Columns.FixedStyle (DevExpress WinForms): the side a grid column is anchored to.
namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle
    {
        None,
        Left,
        Right
    }
}
