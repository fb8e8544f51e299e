// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo (DevExpress WinForms): hit info of a
// banded grid view (the grid hit info plus the band under the point).
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public class BandedGridHitInfo : GridHitInfo
    {
        public BandedGridHitInfo(GridHitInfo info, GridBand band)
            : base(info.HitPoint, info.RowHandle, info.Column, info.HitTest)
        {
            Band = band;
        }

        public GridBand Band { get; }
    }
}
