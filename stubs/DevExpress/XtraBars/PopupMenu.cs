// Stand-in for DevExpress.XtraBars.PopupMenu (DevExpress WinForms): a context menu of bar items, shown as a
// ContextMenuStrip built from LinksPersistInfo each time it opens.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip strip;

        public PopupMenu() { }

        public PopupMenu(IContainer container) { container?.Add(this); }

        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            HidePopup();
            strip = new ContextMenuStrip();
            var links = new BarItemLinkCollection(null);
            foreach (LinkPersistInfo info in LinksPersistInfo)
            {
                if (info?.Item == null) continue;
                if (info.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(links.Add(info.Item).GetToolStripItem(true, false, false));
            }
            ContextMenuStrip shown = strip;
            shown.Closed += (s, e) =>
            {
                if (strip == shown) strip = null;
                // The clicked item's Click may still be on its way: tidy up once the click is handled.
                shown.BeginInvoke((MethodInvoker)(() => { links.Clear(); shown.Dispose(); }));
            };
            shown.Show(screenPoint);
        }

        public void HidePopup()
        {
            if (strip != null && strip.Visible) strip.Close();
        }

        public bool Visible => strip != null && strip.Visible;

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) HidePopup();
            base.Dispose(disposing);
        }
    }
}
