// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsEditForm (DevExpress WinForms): edit form options of a grid view. The values are kept; the view
// reads the ones it can apply to its WinForms control.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsEditForm
    {
        public int EditFormColumnCount { get; set; } = 3;
    }
}
