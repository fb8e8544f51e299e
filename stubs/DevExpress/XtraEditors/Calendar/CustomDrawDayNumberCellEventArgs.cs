// Stand-in for DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventArgs (DevExpress WinForms): lets a
// handler draw over one day cell of a calendar (its date, bounds and a graphics cache). Handled skips the
// default drawing of the day number.
using System;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.Calendar
{
    public class CustomDrawDayNumberCellEventArgs : EventArgs
    {
        public CustomDrawDayNumberCellEventArgs(GraphicsCache cache, DateTime date, Rectangle bounds, bool selected)
        {
            Cache = cache;
            Date = date;
            Bounds = bounds;
            Selected = selected;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public DateTime Date { get; }
        public Rectangle Bounds { get; }
        public bool Selected { get; }
        public bool Handled { get; set; }
    }
}
