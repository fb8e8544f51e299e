// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsSelection (DevExpress WinForms): selection options of a grid view. The values are kept; the view
// reads the ones it can apply to its WinForms control.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsSelection : DevExpress.XtraGrid.Views.Base.ColumnViewOptionsSelection
    {
        public GridMultiSelectMode MultiSelectMode { get; set; } = GridMultiSelectMode.RowSelect;
        public int CheckBoxSelectorColumnWidth { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; } = DefaultBoolean.Default;
    }
}
