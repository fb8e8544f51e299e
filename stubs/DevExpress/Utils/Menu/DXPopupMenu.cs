// Stand-in for DevExpress.Utils.Menu.DXPopupMenu (DevExpress WinForms): a context menu of DXMenuItems, shown as a
// ContextMenuStrip; choosing an item raises the item's Click and the menu's ItemClick.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXPopupMenu : DXSubMenuItem
    {
        private ContextMenuStrip strip;

        public DXPopupMenu() { }

        public DXPopupMenu(EventHandler beforePopup)
        {
            if (beforePopup != null) BeforePopup += beforePopup;
        }

        public event DXMenuItemEventHandler ItemClick;
        public event EventHandler BeforePopup;
        public event EventHandler CloseUp;

        public bool Visible => strip != null && strip.Visible;

        internal void RaiseItemClick(DXMenuItem item) => ItemClick?.Invoke(this, new DXMenuItemEventArgs(item));

        /// <summary>Shows the menu at a point given in the control's client coordinates.</summary>
        public void ShowPopup(Control control, Point position)
        {
            BeforePopup?.Invoke(this, EventArgs.Empty);
            HidePopup();
            strip = new ContextMenuStrip();
            Fill(strip.Items, Items, this);
            if (strip.Items.Count == 0) return;
            ContextMenuStrip shown = strip;
            shown.Closed += (s, e) =>
            {
                if (strip == shown) strip = null;
                CloseUp?.Invoke(this, EventArgs.Empty);
            };
            if (control != null) shown.Show(control, position);
            else shown.Show(position);
        }

        public void HidePopup()
        {
            if (strip != null && strip.Visible) strip.Close();
        }

        internal static void Fill(ToolStripItemCollection target, DXMenuItemCollection items, DXPopupMenu root)
        {
            foreach (DXMenuItem item in items.Where(i => i != null && !i.IsDisposed && i.Visible))
            {
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(item.CreateToolStripItem(root));
            }
        }
    }
}
