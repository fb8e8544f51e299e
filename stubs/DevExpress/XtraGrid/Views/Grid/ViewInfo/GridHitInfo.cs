// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo (DevExpress WinForms): what part of a grid view
// lies under a point (row handle, column, row/cell/header flags), computed from DataGridView.HitTest.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public GridHitInfo(Point hitPoint, int rowHandle, GridColumn column, GridHitTest hitTest)
        {
            HitPoint = hitPoint;
            RowHandle = rowHandle;
            Column = column;
            HitTest = hitTest;
        }

        public Point HitPoint { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public GridHitTest HitTest { get; }

        public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InDataRow => InRow && RowHandle >= 0;
        public bool InColumn => HitTest == GridHitTest.Column;
    }

    /// <summary>The kinds of grid parts a point can be over.</summary>
    public enum GridHitTest
    {
        None,
        EmptyRow,
        RowCell,
        RowIndicator,
        Column,
    }
}
