// Stand-in for DevExpress.XtraEditors.Controls.CalendarControl (DevExpress WinForms): a month calendar drawn by
// the control itself: a header with the month and < > buttons, a grid of 6 weeks of day cells (days of the
// neighbour months shown or hidden by InactiveDaysVisibility) and a "Today" button. Each day cell raises
// CustomDrawDayNumberCell; clicking a day selects it (DateTime / EditValue) and raises Click with HotDate set;
// clicking "Today" raises TodayClick.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public class CalendarControl : Control
    {
        private const int HeaderHeight = 28, TodayHeight = 26, WeekDayHeight = 20;
        private DateTime dateTime = DateTime.Today;
        private DateTime shownMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        private DateTime todayDate = DateTime.Today;

        public CalendarControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Size = new Size(250, 220);
        }

        public event EventHandler<CustomDrawDayNumberCellEventArgs> CustomDrawDayNumberCell;
        public event EventHandler TodayClick;
        public event EventHandler EditValueChanged;

        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public System.Collections.Generic.List<ContextButton> ContextButtons { get; } = new System.Collections.Generic.List<ContextButton>();
        public CalendarView CalendarView { get; set; }
        public CalendarInactiveDaysVisibility InactiveDaysVisibility { get; set; }
        public CalendarSelectionBehavior SelectionBehavior { get; set; }
        public CalendarSelectionMode SelectionMode { get; set; }

        /// <summary>The day under the mouse, or null when the mouse is not over a day cell.</summary>
        public DateTime? HotDate { get; private set; }

        public DateTime DateTime
        {
            get => dateTime;
            set
            {
                dateTime = value;
                shownMonth = new DateTime(value.Year, value.Month, 1);
                Invalidate();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get => DateTime;
            set { if (value is DateTime d) DateTime = d; }
        }

        public DateTime TodayDate
        {
            get => todayDate;
            set { todayDate = value.Date; Invalidate(); }
        }

        private DateTime FirstShownDay
        {
            get
            {
                int offset = ((int)shownMonth.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
                return shownMonth.AddDays(-(offset == 0 ? 7 : offset));
            }
        }

        private Rectangle GridBounds => new Rectangle(0, HeaderHeight + WeekDayHeight, Width, Math.Max(0, Height - HeaderHeight - WeekDayHeight - TodayHeight));

        private Rectangle CellBounds(int index)
        {
            Rectangle g = GridBounds;
            int w = g.Width / 7, h = g.Height / 6;
            return new Rectangle(g.Left + index % 7 * w, g.Top + index / 7 * h, w, h);
        }

        private int CellAt(Point p)
        {
            Rectangle g = GridBounds;
            if (!g.Contains(p) || g.Width < 7 || g.Height < 6) return -1;
            int col = (p.X - g.Left) / (g.Width / 7), row = (p.Y - g.Top) / (g.Height / 6);
            return col < 7 && row < 6 ? row * 7 + col : -1;
        }

        private bool IsShown(DateTime day) =>
            InactiveDaysVisibility != CalendarInactiveDaysVisibility.Hidden || day.Month == shownMonth.Month;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            var header = new Rectangle(0, 0, Width, HeaderHeight);
            TextRenderer.DrawText(g, shownMonth.ToString("Y", CultureInfo.CurrentCulture), Font, header, ForeColor);
            TextRenderer.DrawText(g, "<", Font, new Rectangle(0, 0, HeaderHeight, HeaderHeight), ForeColor);
            TextRenderer.DrawText(g, ">", Font, new Rectangle(Width - HeaderHeight, 0, HeaderHeight, HeaderHeight), ForeColor);
            string[] names = CultureInfo.CurrentCulture.DateTimeFormat.ShortestDayNames;
            int first = (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            for (int i = 0; i < 7; i++)
            {
                Rectangle c = CellBounds(i);
                TextRenderer.DrawText(g, names[(first + i) % 7], Font, new Rectangle(c.Left, HeaderHeight, c.Width, WeekDayHeight), SystemColors.GrayText);
            }
            using (var cache = new GraphicsCache(g))
            {
                DateTime day = FirstShownDay;
                for (int i = 0; i < 42; i++, day = day.AddDays(1))
                {
                    if (!IsShown(day)) continue;
                    Rectangle cell = CellBounds(i);
                    bool selected = day == dateTime.Date;
                    var args = new CustomDrawDayNumberCellEventArgs(cache, day, cell, selected);
                    CustomDrawDayNumberCell?.Invoke(this, args);
                    if (args.Handled) continue;
                    if (selected) g.FillRectangle(SystemBrushes.Highlight, cell);
                    if (day == todayDate) g.DrawRectangle(SystemPens.Highlight, cell.Left, cell.Top, cell.Width - 1, cell.Height - 1);
                    Color fore = selected ? SystemColors.HighlightText : day.Month == shownMonth.Month ? ForeColor : SystemColors.GrayText;
                    TextRenderer.DrawText(g, day.Day.ToString(CultureInfo.CurrentCulture), Font, cell, fore);
                }
            }
            TextRenderer.DrawText(g, "Today", Font, new Rectangle(0, Height - TodayHeight, Width, TodayHeight), SystemColors.HotTrack);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int cell = CellAt(e.Location);
            DateTime? hot = cell >= 0 ? FirstShownDay.AddDays(cell) : (DateTime?)null;
            HotDate = hot.HasValue && IsShown(hot.Value) ? hot : null;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            HotDate = null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Move the hot date to the pressed point before Click handlers read it.
            OnMouseMove(e);
            Focus();
            if (e.Y < HeaderHeight)
            {
                if (e.X < HeaderHeight) { shownMonth = shownMonth.AddMonths(-1); Invalidate(); }
                else if (e.X > Width - HeaderHeight) { shownMonth = shownMonth.AddMonths(1); Invalidate(); }
            }
            else if (e.Y >= Height - TodayHeight)
            {
                DateTime = todayDate;
                TodayClick?.Invoke(this, EventArgs.Empty);
            }
            else if (HotDate.HasValue)
            {
                DateTime = HotDate.Value;
            }
            base.OnMouseDown(e);
        }
    }
}
