// Stand-in for DevExpress.Utils.Menu.DXMenuItemCollection (DevExpress WinForms): the items of a menu.
using System.Collections.ObjectModel;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
        public void AddRange(DXMenuItem[] items)
        {
            if (items == null) return;
            foreach (DXMenuItem i in items) Add(i);
        }
    }
}
