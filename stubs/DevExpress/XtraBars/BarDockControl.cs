// Stand-in for DevExpress.XtraBars.BarDockControl (DevExpress WinForms): the docking area of a bar manager at a form
// edge. The views here use the manager only for popup menus and show no bars, so the area is an empty control that
// keeps no height.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarDockControl : Control
    {
        public BarDockControl()
        {
            TabStop = false;
        }

        public BarManager Manager { get; set; }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // No bars are docked here: the area takes no room at the top/bottom (height) or sides (width).
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) height = 0;
            else if (Dock == DockStyle.Left || Dock == DockStyle.Right) width = 0;
            base.SetBoundsCore(x, y, width, height, specified);
        }
    }
}
