// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsBehavior (DevExpress WinForms): behaviour options of a grid view. The values are kept; the view
// reads the ones it can apply to its WinForms control.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool KeepGroupExpandedOnSorting { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; } = EditorShowMode.Default;
        public bool AutoSelectAllInEditor { get; set; } = true;
    }
}
