// Stand-in for DevExpress.XtraBars.BarSubItem (DevExpress WinForms): an item that opens a sub-menu of other items;
// drawn as a drop-down (ToolStripDropDownButton / ToolStripMenuItem with children).
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarSubItem : BarItem
    {
        private readonly BarItemLinkCollection subLinks = new BarItemLinkCollection(null);

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu, bool large)
        {
            ToolStripDropDownItem t = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            t.DropDownOpening += (s, e) => FillDropDown(t);
            FillDropDown(t);
            return t;
        }

        /// <summary>Fills the drop-down with the current sub-items.</summary>
        internal void FillDropDown(ToolStripDropDownItem t)
        {
            subLinks.Clear(); // drops the links (and menu items) of the previous opening
            t.DropDownItems.Clear();
            BarItemLinkCollection links = subLinks;
            foreach (LinkPersistInfo info in LinksPersistInfo)
            {
                if (info?.Item == null) continue;
                if (info.Item.Manager == null) info.Item.Manager = Manager; // a sub-menu's items click through its manager
                if (info.BeginGroup && t.DropDownItems.Count > 0) t.DropDownItems.Add(new ToolStripSeparator());
                t.DropDownItems.Add(links.Add(info.Item).GetToolStripItem(true, false, false));
            }
        }
    }
}
