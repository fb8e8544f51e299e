// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsView (DevExpress WinForms): display options of a grid view. The values are kept; the view
// reads the ones it can apply to its WinForms control.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        private bool columnAutoWidth = true;
        /// <summary>Puts a changed option onto the view's control at once.</summary>
        internal System.Action Changed;

        /// <summary>Whether the columns fill the grid's width; taken at once (a grid sized from its columns' widths
        /// while they still filled it grew with each sizing).</summary>
        public bool ColumnAutoWidth { get => columnAutoWidth; set { columnAutoWidth = value; Changed?.Invoke(); } }
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowHorizontalLines { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowVerticalLines { get; set; } = DefaultBoolean.Default;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public DefaultBoolean ShowPreviewRowLines { get; set; } = DefaultBoolean.Default;
    }
}
