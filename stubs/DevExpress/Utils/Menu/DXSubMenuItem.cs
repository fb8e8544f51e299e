// Stand-in for DevExpress.Utils.Menu.DXSubMenuItem (DevExpress WinForms): a menu item that opens a sub-menu.
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }

        public DXSubMenuItem(string caption) : base(caption) { }

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        internal override ToolStripMenuItem CreateToolStripItem(DXPopupMenu root)
        {
            ToolStripMenuItem t = base.CreateToolStripItem(root);
            DXPopupMenu.Fill(t.DropDownItems, Items, root);
            return t;
        }
    }
}
