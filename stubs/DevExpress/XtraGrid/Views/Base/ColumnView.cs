// Stand-in for DevExpress.XtraGrid.Views.Base.ColumnView (DevExpress WinForms): a view made of columns (base of
// GridView). Holds the columns and the selection options; GridView does the drawing and editing.
using System.Linq;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class ColumnView : BaseView
    {
        private readonly ColumnViewOptionsSelection optionsSelection;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            optionsSelection = CreateOptionsSelection();
        }

        public GridColumnCollection Columns { get; }

        public ColumnViewOptionsSelection OptionsSelection => optionsSelection;

        protected virtual ColumnViewOptionsSelection CreateOptionsSelection() => new ColumnViewOptionsSelection();

        /// <summary>The visible columns in display order.</summary>
        internal GridColumn[] VisibleColumns =>
            Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => Columns.IndexOf(c)).ToArray();

        internal int VisibleColumnCount() => Columns.Count(c => c.Visible);

        internal protected virtual void OnColumnsChanged() { }
        internal protected virtual void OnColumnChanged(GridColumn column) { }
        internal protected virtual void OnColumnWidthSet(GridColumn column) { }
        internal protected virtual void OnColumnSortChanged(GridColumn column) { }
        internal protected virtual int GetColumnBestWidth(GridColumn column) => column.Width;
    }

    /// <summary>Selection options of a column view.</summary>
    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
    }
}
