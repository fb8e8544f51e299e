// Stand-in for DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode (DevExpress WinForms): how several rows/cells are selected.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode
    {
        RowSelect,
        CellSelect,
        CheckBoxRowSelect
    }
}
