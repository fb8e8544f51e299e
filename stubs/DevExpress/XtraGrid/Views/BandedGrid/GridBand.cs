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
            Children = new GridBandCollection(null, this);
            AppearanceHeader = new AppearanceObject();
            OptionsBand = new GridBandOptions();
        }

        public string Name { get; set; }
        public string Caption { get; set; } = "";
        public int VisibleIndex { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; } = 20;
        public GridBandColumnCollection Columns { get; }
        public GridBandCollection Children { get; }
        public GridBand ParentBand { get; internal set; }
        public AppearanceObject AppearanceHeader { get; }
        public GridBandOptions OptionsBand { get; }
        public BandedGridView View { get; internal set; }

        public override string ToString() => Caption;
    }

    /// <summary>The columns under a band.</summary>
    public class GridBandColumnCollection : Collection<GridColumn>
    {
        private readonly GridBand band;

        public GridBandColumnCollection(GridBand band) { this.band = band; }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns) Add(c);
        }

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
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
    }
}
