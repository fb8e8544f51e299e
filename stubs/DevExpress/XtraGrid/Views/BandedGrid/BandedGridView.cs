// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.BandedGridView (DevExpress WinForms): a grid view whose column
// headers are grouped under bands. The stand-in is the grid view with the band caption shown before the column
// caption ("Band: Column") of the band's columns.
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
        public BandedGridView()
        {
            Bands = new GridBandCollection(this);
        }

        public BandedGridView(GridControl grid) : this() { GridControl = grid; }

        public GridBandCollection Bands { get; }

        public int BandPanelRowHeight { get; set; }

        /// <summary>The band a column stands under, or null.</summary>
        internal GridBand GetColumnBand(GridColumn column)
        {
            foreach (GridBand b in Bands)
                if (b.Columns.Contains(column)) return b;
            return null;
        }

        internal void OnBandsChanged() => OnColumnsChanged();

        public new BandedGridHitInfo CalcHitInfo(Point pt)
        {
            var info = base.CalcHitInfo(pt);
            return new BandedGridHitInfo(info, info.Column != null ? GetColumnBand(info.Column) : null);
        }

        /// <summary>The header text a column shows: the band caption before the column caption.</summary>
        internal protected override string GetHeaderText(GridColumn column)
        {
            GridBand band = GetColumnBand(column);
            return band == null || string.IsNullOrEmpty(band.Caption)
                ? column.Caption : band.Caption + ": " + column.Caption;
        }
    }
}
