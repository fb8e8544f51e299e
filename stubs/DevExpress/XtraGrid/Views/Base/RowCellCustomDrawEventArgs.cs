// Stand-in for DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs (DevExpress WinForms): a cell is about
// to be drawn; the handler may change its appearance (colours, font style) or draw it itself.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue, string displayText,
            AppearanceObject appearance, object cell, Rectangle bounds, Graphics graphics)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
            Appearance = appearance;
            Cell = cell;
            Bounds = bounds;
            Graphics = graphics;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; }
        /// <summary>The cell's view info (a GridCellInfo).</summary>
        public object Cell { get; }
        public Rectangle Bounds { get; }
        public Graphics Graphics { get; }
        /// <summary>Set by a handler that drew the cell itself.</summary>
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}
