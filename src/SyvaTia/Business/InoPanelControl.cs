/*
 * Defines a DevExpress panel control that paints itself double-buffered, with a margin and padding
 * of 5 on every side, and sizes itself to its contents.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace SyvaTia.Business
{
    public class InoPanelControl:PanelControl
    {
        public InoPanelControl()
        {
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint |
                System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
              UpdateStyles();


            Margin = new Padding(5);
            Padding = new Padding(5);
            this.AutoSize = true;
        }
    }
}
