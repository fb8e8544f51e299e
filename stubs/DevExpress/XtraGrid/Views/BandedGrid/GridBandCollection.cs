// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.GridBandCollection (DevExpress WinForms): the bands of a banded
// grid view (or the child bands of a band).
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBandCollection : Collection<GridBand>
    {
        private readonly BandedGridView view;
        private readonly GridBand parent;

        public GridBandCollection(BandedGridView view, GridBand parent)
        {
            this.view = view;
            this.parent = parent;
        }

        public GridBand this[string name]
        {
            get
            {
                foreach (GridBand b in this)
                    if (b.Name == name || b.Caption == name) return b;
                return null;
            }
        }

        public GridBand AddBand(string caption)
        {
            var b = new GridBand { Caption = caption };
            Add(b);
            return b;
        }

        public GridBand Add()
        {
            var b = new GridBand();
            Add(b);
            return b;
        }

        public void AddRange(GridBand[] bands)
        {
            foreach (GridBand b in bands) Add(b);
        }

        protected override void InsertItem(int index, GridBand item)
        {
            base.InsertItem(index, item);
            item.ParentBand = parent;
            item.View = view ?? parent?.View;
            (view ?? parent?.View)?.OnBandsChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            (view ?? parent?.View)?.OnBandsChanged();
        }
    }
}
