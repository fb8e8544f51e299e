// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsNavigation (DevExpress WinForms): keyboard navigation options of a grid view. The values are kept; the view
// reads the ones it can apply to its WinForms control.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsNavigation
    {
        public bool AutoMoveRowFocus { get; set; }
        public bool AutoFocusNewRow { get; set; }
    }
}
