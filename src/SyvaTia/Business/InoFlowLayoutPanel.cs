/*
 * Defines a flow layout panel that paints itself with user painting, full painting in WM_PAINT and
 * double buffering, with zero margin and auto-sizing.
 */
using System.Windows.Forms;

namespace SyvaTia.Business
{
    public class InoFlowLayoutPanel:FlowLayoutPanel
    {
         public InoFlowLayoutPanel()
        {
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint |
                System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.Margin = new Padding(0);
            this.AutoSize =true;
        }
    }
}
