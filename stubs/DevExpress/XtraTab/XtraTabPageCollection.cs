// Stand-in for DevExpress.XtraTab.XtraTabPageCollection (DevExpress WinForms): all pages of an XtraTabControl, shown
// or hidden (PageVisible); the control shows the visible ones in this order.
using System.Collections.ObjectModel;

namespace DevExpress.XtraTab
{
    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        private readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public XtraTabPage Add(string text)
        {
            var page = new XtraTabPage(text);
            Add(page);
            return page;
        }

        public void AddRange(XtraTabPage[] pages)
        {
            if (pages == null) return;
            foreach (XtraTabPage p in pages) Add(p);
        }

        public new bool Remove(XtraTabPage page) => base.Remove(page);

        protected override void InsertItem(int index, XtraTabPage item)
        {
            if (item == null || Contains(item)) return;
            item.TabControl?.TabPages.Remove(item);
            item.TabControl = owner;
            base.InsertItem(index, item);
            owner.RefreshVisiblePages();
        }

        protected override void RemoveItem(int index)
        {
            XtraTabPage p = this[index];
            base.RemoveItem(index);
            p.TabControl = null;
            owner.RefreshVisiblePages();
        }

        protected override void ClearItems()
        {
            foreach (XtraTabPage p in this) p.TabControl = null;
            base.ClearItems();
            owner.RefreshVisiblePages();
        }
    }
}
