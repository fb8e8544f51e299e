// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsClipboard (DevExpress WinForms): clipboard options of a grid view. The values are kept; the view
// reads the ones it can apply to its WinForms control.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean CopyCollapsedData { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean CopyColumnHeaders { get; set; } = DefaultBoolean.Default;
    }
}
