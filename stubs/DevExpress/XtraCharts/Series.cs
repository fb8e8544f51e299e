// Stand-in for DevExpress.XtraCharts.Series (DevExpress WinForms): a named line of points on a ChartControl, drawn in
// View.Color.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public class Series
    {
        public Series() : this("") { }

        public Series(string name, ViewType viewType) : this(name) { }

        public Series(string name)
        {
            Name = name;
            Points = new SeriesPointCollection(() => Changed?.Invoke(this, EventArgs.Empty));
        }

        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public SeriesPointCollection Points { get; }
        public SeriesViewBase View { get; } = new LineSeriesView();

        internal event EventHandler Changed;
    }

    /// <summary>Stand-in for DevExpress.XtraCharts.SeriesViewBase: how a series is drawn (its colour).</summary>
    public class SeriesViewBase
    {
        public Color Color { get; set; } = Color.Empty;
    }

    /// <summary>Stand-in for DevExpress.XtraCharts.LineSeriesView: a line, with a marker on each point when MarkerVisibility is True.</summary>
    public class LineSeriesView : SeriesViewBase
    {
        public DevExpress.Utils.DefaultBoolean MarkerVisibility { get; set; }
    }

    /// <summary>Stand-in for DevExpress.XtraCharts.ViewType: the kind of series view (only the line is drawn here).</summary>
    public enum ViewType { Line }

    /// <summary>Stand-in for DevExpress.XtraCharts.SeriesPointCollection: the points of a series.</summary>
    public class SeriesPointCollection : Collection<SeriesPoint>
    {
        private readonly Action changed;
        private int updating;

        internal SeriesPointCollection(Action changed) { this.changed = changed; }

        public void AddRange(SeriesPoint[] points)
        {
            if (points == null) return;
            updating++;
            try { foreach (SeriesPoint p in points) Add(p); }
            finally { updating--; }
            changed();
        }

        public SeriesPoint[] ToArray()
        {
            var a = new SeriesPoint[Count];
            CopyTo(a, 0);
            return a;
        }

        protected override void InsertItem(int index, SeriesPoint item) { base.InsertItem(index, item); if (updating == 0) changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed(); }
        protected override void ClearItems() { base.ClearItems(); changed(); }
    }
}
