// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPageGroupCollection (DevExpress WinForms): the groups of a page.
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        private readonly RibbonPage page;

        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }

        public void AddRange(RibbonPageGroup[] groups)
        {
            if (groups == null) return;
            foreach (RibbonPageGroup g in groups) Add(g);
        }

        public RibbonPageGroup GetGroupByName(string name) => this.FirstOrDefault(g => g.Name == name);

        protected override void InsertItem(int index, RibbonPageGroup item)
        {
            if (item == null || Contains(item)) return;
            item.Page?.Groups.Remove(item);
            item.Page = page;
            item.SetRibbon(page.Ribbon);
            base.InsertItem(index, item);
            page.Rebuild();
        }

        protected override void RemoveItem(int index)
        {
            RibbonPageGroup g = this[index];
            base.RemoveItem(index);
            if (g.Page == page) g.Page = null;
            page.Rebuild();
        }

        protected override void ClearItems()
        {
            foreach (RibbonPageGroup g in this) g.Page = null;
            base.ClearItems();
            page.Rebuild();
        }
    }
}
