// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.GridBandCollection (DevExpress WinForms): the bands of a banded
// grid view.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBandCollection : Collection<GridBand>
    {
        private readonly BandedGridView view;

        public GridBandCollection(BandedGridView view) { this.view = view; }

        /// <summary>The band with the name, or null.</summary>
        public GridBand this[string name]
        {
            get
            {
                foreach (GridBand b in this)
                    if (b.Name == name) return b;
                return null;
            }
        }

        public void AddRange(GridBand[] bands)
        {
            foreach (GridBand b in bands) Add(b);
        }

        protected override void InsertItem(int index, GridBand item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view?.OnBandsChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            view?.OnBandsChanged();
        }
    }
}
