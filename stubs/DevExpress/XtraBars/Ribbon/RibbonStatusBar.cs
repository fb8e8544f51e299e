// Stand-in for DevExpress.XtraBars.Ribbon.RibbonStatusBar (DevExpress WinForms): the status bar of a ribbon form,
// drawn as a StatusStrip of its item links.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonStatusBar : StatusStrip
    {
        private RibbonControl ribbon;

        public RibbonStatusBar()
        {
            ItemLinks = new BarItemLinkCollection(Rebuild);
            Dock = DockStyle.Bottom;
            SizingGrip = false;
        }

        public BarItemLinkCollection ItemLinks { get; }

        public RibbonControl Ribbon
        {
            get => ribbon;
            set
            {
                ribbon = value;
                ItemLinks.Ribbon = value;
                if (value != null && value.StatusBar != this) value.StatusBar = this;
            }
        }

        private void Rebuild()
        {
            SuspendLayout();
            Items.Clear();
            foreach (BarItemLink l in ItemLinks) Items.Add(l.GetToolStripItem(false, false, true));
            ResumeLayout();
        }
    }
}
