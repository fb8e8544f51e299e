// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPageCollection (DevExpress WinForms): the pages of a ribbon.
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageCollection : Collection<RibbonPage>
    {
        private readonly RibbonControl ribbon;

        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }

        public void AddRange(RibbonPage[] pages)
        {
            if (pages == null) return;
            foreach (RibbonPage p in pages) Add(p);
        }

        public RibbonPage GetPageByName(string name) => this.FirstOrDefault(p => p.Name == name);

        protected override void InsertItem(int index, RibbonPage item)
        {
            if (item == null || Contains(item)) return;
            base.InsertItem(index, item);
            item.SetRibbon(ribbon);
            ribbon.RefreshPages();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Ribbon = null;
            base.RemoveItem(index);
            ribbon.RefreshPages();
        }

        protected override void ClearItems()
        {
            foreach (RibbonPage p in this) p.Ribbon = null;
            base.ClearItems();
            ribbon.RefreshPages();
        }
    }
}
