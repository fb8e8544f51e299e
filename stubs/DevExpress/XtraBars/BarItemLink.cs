// Stand-in for DevExpress.XtraBars.BarItemLink (DevExpress WinForms): one appearance of a BarItem in a container
// (ribbon group, toolbar, status bar, menu). It owns the ToolStripItem that draws it there.
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public class BarItemLink
    {
        private bool visible = true;

        internal BarItemLink(BarItem item, BarItemLinkCollection owner)
        {
            Item = item;
            Collection = owner;
            item.links.Add(this);
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public bool Visible { get => visible; set { visible = value; Update(); } }

        internal BarItemLinkCollection Collection { get; private set; }
        internal ToolStripItem ToolStripItem { get; private set; }
        /// <summary>Drawn as a large button: on a ribbon page, by the item's style and images as they are now.</summary>
        internal bool Large => onRibbonPage && Item.IsLargeInRibbon;
        private bool onRibbonPage;
        internal bool InStatusBar { get; private set; }
        internal RibbonControl OwnerRibbon => Collection?.Ribbon;

        /// <summary>Creates (once) the ToolStripItem for this link.</summary>
        internal ToolStripItem GetToolStripItem(bool inMenu, bool onRibbonPage, bool inStatusBar)
        {
            if (ToolStripItem == null || ToolStripItem.IsDisposed)
            {
                this.onRibbonPage = onRibbonPage;
                InStatusBar = inStatusBar;
                ToolStripItem = Item.CreateToolStripItem(this, inMenu, Large);
                ToolStripItem.Tag = this;
            }
            Update();
            return ToolStripItem;
        }

        internal void Update()
        {
            if (ToolStripItem != null && !ToolStripItem.IsDisposed) Item.UpdateToolStripItem(this, ToolStripItem);
        }

        internal void Remove()
        {
            Collection?.Remove(this);
        }

        internal void Detach()
        {
            Item.links.Remove(this);
            if (ToolStripItem != null)
            {
                ToolStripItem.Owner?.Items.Remove(ToolStripItem);
                ToolStripItem.Dispose();
                ToolStripItem = null;
            }
            Collection = null;
        }
    }
}
