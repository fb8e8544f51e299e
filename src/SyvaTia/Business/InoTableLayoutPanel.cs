/*
 * Defines a table layout panel that paints itself double-buffered, with zero margin and
 * auto-sizing; UpdateStyles applies the styles once they are set.
 */
using System.Windows.Forms;

namespace SyvaTia.Business
{
    public class InoTableLayoutPanel : TableLayoutPanel
    {
        public InoTableLayoutPanel()
        {
            this.SetStyle(
            ControlStyles.UserPaint |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            this.Margin = new Padding(0);
            this.AutoSize = true;
        }
    }
}
