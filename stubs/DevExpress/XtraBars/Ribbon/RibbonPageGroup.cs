// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPageGroup (DevExpress WinForms): a named group of item links on a
// ribbon page; its page draws the links on the page's ToolStrip, groups split by separators.
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroup : Component
    {
        private bool visible = true;
        private string text = "";

        public RibbonPageGroup()
        {
            ItemLinks = new BarItemLinkCollection(() => Page?.Rebuild());
        }

        public RibbonPageGroup(string text) : this() { this.text = text; }

        public string Name { get; set; }
        public string Text { get => text; set { text = value; Page?.Rebuild(); } }
        public bool Visible { get => visible; set { visible = value; Page?.Rebuild(); } }
        public BarItemLinkCollection ItemLinks { get; }

        /// <summary>The page that holds this group.</summary>
        public RibbonPage Page { get; internal set; }

        internal void SetRibbon(RibbonControl ribbon) => ItemLinks.Ribbon = ribbon;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Page?.Groups.Remove(this);
                ItemLinks.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
