// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsCustomization (DevExpress WinForms): customization options (what the user may change) of a grid view. The values are kept; the view
// reads the ones it can apply to its WinForms control.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowBandMoving { get; set; } = true;
    }
}
