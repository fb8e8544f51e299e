// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.GridBand (DevExpress WinForms): a header band over a group of
// columns of a banded grid view. The stand-in shows the band caption as a prefix of its columns' headers.
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBand : Component
    {
        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
            AppearanceHeader = new AppearanceObject();
            OptionsBand = new GridBandOptions();
        }

        public string Name { get; set; }
        public string Caption { get; set; } = "";
        public int VisibleIndex { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; } = 20;
        public GridBandColumnCollection Columns { get; }
        public AppearanceObject AppearanceHeader { get; }
        public GridBandOptions OptionsBand { get; }
        internal BandedGridView View { get; set; }

        public override string ToString() => Caption;
    }

    /// <summary>The columns under a band.</summary>
    public class GridBandColumnCollection : Collection<GridColumn>
    {
        private readonly GridBand band;

        public GridBandColumnCollection(GridBand band) { this.band = band; }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            band.View?.OnBandsChanged();
        }
    }

    /// <summary>Per-band behaviour flags.</summary>
    public class GridBandOptions
    {
        public bool FixedWidth { get; set; }
    }
}
