// Stand-in for DevExpress.XtraGrid.Menu.GridViewMenu (DevExpress WinForms): the context menu of a grid view. The
// PopupMenuShowing handlers add DXMenuItems to it; the view shows it as a ContextMenuStrip when it has items.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view) { View = view; }

        public GridView View { get; }

        /// <summary>Shows the items at a point of the control.</summary>
        public void Show(Control control, Point point) => ShowPopup(control, point);
    }
}
