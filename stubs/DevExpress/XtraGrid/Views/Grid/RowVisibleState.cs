// Stand-in for DevExpress.XtraGrid.Views.Grid.RowVisibleState (DevExpress WinForms): whether a row is on screen.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum RowVisibleState
    {
        Hidden,
        Visible,
        Partially
    }
}
