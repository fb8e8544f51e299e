// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo (DevExpress WinForms): the view info of one
// drawn cell (row, column, bounds and the repository editor that paints it).
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridCellInfo
    {
        public GridCellInfo(int rowHandle, GridColumn column, Rectangle bounds, RepositoryItem editor)
        {
            RowHandle = rowHandle;
            Column = column;
            Bounds = bounds;
            Editor = editor;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public Rectangle Bounds { get; }
        public RepositoryItem Editor { get; }
    }
}
