// Stand-in for DevExpress.Utils.Menu.DXMenuItemEventArgs / DXMenuItemEventHandler (DevExpress WinForms): the menu item
// that was chosen.
using System;

namespace DevExpress.Utils.Menu
{
    public delegate void DXMenuItemEventHandler(object sender, DXMenuItemEventArgs e);

    public class DXMenuItemEventArgs : EventArgs
    {
        public DXMenuItemEventArgs(DXMenuItem item) { Item = item; }

        public DXMenuItem Item { get; }
    }
}
