// Stand-in for DevExpress.XtraBars.BarStaticItem (DevExpress WinForms): a text (and image) field, mostly in the status
// bar; drawn as a ToolStripLabel / ToolStripStatusLabel.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarStaticItem : BarItem
    {
        private bool showImageInToolbar = true;

        public BarItemPaintStyle PaintStyle { get; set; }
        public bool ShowImageInToolbar { get => showImageInToolbar; set { showImageInToolbar = value; UpdateLinks(); } }

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu, bool large)
        {
            if (inMenu) return base.CreateToolStripItem(link, inMenu, large);
            ToolStripItem t = link.InStatusBar ? new ToolStripStatusLabel() : new ToolStripLabel();
            t.Click += (s, e) => OnClick(link);
            return t;
        }

        internal override void UpdateToolStripItem(BarItemLink link, ToolStripItem t)
        {
            base.UpdateToolStripItem(link, t);
            if (!showImageInToolbar && !(t is ToolStripMenuItem))
            {
                t.Image = null;
                t.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
        }
    }
}
