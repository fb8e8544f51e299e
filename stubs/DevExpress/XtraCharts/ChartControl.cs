// Stand-in for DevExpress.XtraCharts.ChartControl (DevExpress WinForms): a 2D line chart drawn with GDI+: titles,
// X/Y axes fitted to the data (X from numeric arguments, else the point index), one polyline per series (with point markers when its line view shows them), a legend,
// and a crosshair that follows the mouse (CustomDrawCrosshair may rewrite its labels). The mouse wheel zooms X.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public class ChartControl : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Teal, Color.Crimson, Color.SaddleBrown };
        private readonly XYDiagram diagram;
        private Point? mouse;

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            diagram = new XYDiagram(this);
            Series = new SeriesCollection(this);
        }

        public SeriesCollection Series { get; }
        public Collection<ChartTitle> Titles { get; } = new Collection<ChartTitle>();
        public Legend Legend { get; } = new Legend();
        public bool CacheToMemory { get; set; }

        /// <summary>The XY diagram; null while the chart has no series.</summary>
        public object Diagram => Series.Count > 0 ? diagram : null;

        public Series[] SeriesSerializable
        {
            get => Series.ToArray();
            set { Series.Clear(); if (value != null) foreach (Series s in value) Series.Add(s); }
        }

        public event CustomDrawCrosshairEventHandler CustomDrawCrosshair;

        public void BeginInit() { }
        public void EndInit() => Invalidate();

        private static double X(SeriesPoint p, int index)
        {
            if (p.Argument == null) return index;
            try { return Convert.ToDouble(p.Argument, CultureInfo.InvariantCulture); }
            catch (Exception) { return index; }
        }

        private IEnumerable<Series> Shown => Series.Where(s => s.Visible);

        private Rectangle PlotArea()
        {
            int top = 10 + Titles.Sum(t => (t.Font ?? Font).Height + 4);
            int legend = Legend.Visibility == DefaultBoolean.False ? 0 : 120;
            return new Rectangle(60, top, Math.Max(10, Width - 80 - legend), Math.Max(10, Height - top - 50));
        }

        private void Ranges(out double minX, out double maxX, out double minY, out double maxY)
        {
            minX = minY = double.MaxValue;
            maxX = maxY = double.MinValue;
            foreach (Series s in Shown)
            {
                for (int i = 0; i < s.Points.Count; i++)
                {
                    SeriesPoint p = s.Points[i];
                    if (p == null || p.Values.Length == 0) continue;
                    double x = X(p, i), y = p.Values[0];
                    minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
                    minY = Math.Min(minY, y); maxY = Math.Max(maxY, y);
                }
            }
            if (minX > maxX) { minX = 0; maxX = 1; minY = 0; maxY = 1; }
            if (diagram.ZoomMinX.HasValue) { minX = diagram.ZoomMinX.Value; maxX = diagram.ZoomMaxX.Value; }
            if (maxX - minX < 1e-12) { minX -= 0.5; maxX += 0.5; }
            if (maxY - minY < 1e-12) { minY -= 0.5; maxY += 0.5; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int y = 6;
            foreach (ChartTitle t in Titles)
            {
                Font f = t.Font ?? Font;
                SizeF size = g.MeasureString(t.Text, f);
                float x = t.Alignment == StringAlignment.Near ? 6 : t.Alignment == StringAlignment.Far ? Width - size.Width - 6 : (Width - size.Width) / 2;
                using (var b = new SolidBrush(t.TextColor)) g.DrawString(t.Text, f, b, x, y);
                y += f.Height + 4;
            }
            Rectangle plot = PlotArea();
            using (var b = new SolidBrush(diagram.DefaultPane.BackColor)) g.FillRectangle(b, plot);
            g.DrawRectangle(Pens.Gray, plot);
            Ranges(out double minX, out double maxX, out double minY, out double maxY);
            Func<double, float> px = v => (float)(plot.Left + (v - minX) / (maxX - minX) * plot.Width);
            Func<double, float> py = v => (float)(plot.Bottom - (v - minY) / (maxY - minY) * plot.Height);
            for (int i = 0; i <= 4; i++)
            {
                double vx = minX + (maxX - minX) * i / 4, vy = minY + (maxY - minY) * i / 4;
                g.DrawString(vx.ToString("G4", CultureInfo.InvariantCulture), Font, Brushes.Black, px(vx) - 10, plot.Bottom + 2);
                g.DrawString(vy.ToString("G4", CultureInfo.InvariantCulture), Font, Brushes.Black, 2, py(vy) - Font.Height / 2);
                if (diagram.AxisX.GridLines.Visible) g.DrawLine(Pens.Gainsboro, px(vx), plot.Top, px(vx), plot.Bottom);
                if (diagram.AxisY.GridLines.Visible) g.DrawLine(Pens.Gainsboro, plot.Left, py(vy), plot.Right, py(vy));
            }
            if (diagram.AxisX.Title.Visibility == DefaultBoolean.True)
                g.DrawString(diagram.AxisX.Title.Text, diagram.AxisX.Title.Font ?? Font, Brushes.Black, plot.Left + plot.Width / 2 - 20, plot.Bottom + Font.Height + 6);
            if (diagram.AxisY.Title.Visibility == DefaultBoolean.True)
                g.DrawString(diagram.AxisY.Title.Text, diagram.AxisY.Title.Font ?? Font, Brushes.Black, 2, plot.Top - Font.Height - 2);

            var clip = g.Clip;
            g.SetClip(plot);
            int n = 0;
            foreach (Series s in Shown)
            {
                Color c = s.View.Color.IsEmpty ? Palette[n % Palette.Length] : s.View.Color;
                n++;
                PointF[] pts = s.Points.Select((p, i) => new { p, i }).Where(x => x.p != null && x.p.Values.Length > 0)
                    .Select(x => new PointF(px(X(x.p, x.i)), py(x.p.Values[0]))).ToArray();
                using (var pen = new Pen(c, 1.5f))
                {
                    if (pts.Length > 1) g.DrawLines(pen, pts);
                    else if (pts.Length == 1) g.FillEllipse(new SolidBrush(c), pts[0].X - 2, pts[0].Y - 2, 4, 4);
                    if ((s.View as LineSeriesView)?.MarkerVisibility == DefaultBoolean.True)
                        using (var b = new SolidBrush(c)) foreach (PointF p in pts) g.FillEllipse(b, p.X - 3, p.Y - 3, 6, 6);
                }
            }
            g.Clip = clip;

            if (Legend.Visibility != DefaultBoolean.False)
            {
                int ly = plot.Top;
                n = 0;
                foreach (Series s in Shown)
                {
                    Color c = s.View.Color.IsEmpty ? Palette[n % Palette.Length] : s.View.Color;
                    n++;
                    using (var b = new SolidBrush(c)) g.FillRectangle(b, plot.Right + 10, ly + 4, 12, 8);
                    g.DrawString(s.Name ?? "", Font, Brushes.Black, plot.Right + 26, ly);
                    ly += Font.Height + 4;
                }
            }
            if (mouse.HasValue && plot.Contains(mouse.Value)) DrawCrosshair(g, plot, minX, maxX, px, py);
        }

        /// <summary>Draws the crosshair at the mouse X with a label for the nearest point of each series.</summary>
        private void DrawCrosshair(Graphics g, Rectangle plot, double minX, double maxX, Func<double, float> px, Func<double, float> py)
        {
            double mx = minX + (mouse.Value.X - plot.Left) * (maxX - minX) / plot.Width;
            var elements = new List<CrosshairElement>();
            foreach (Series s in Shown)
            {
                SeriesPoint best = null;
                double bestDist = double.MaxValue;
                for (int i = 0; i < s.Points.Count; i++)
                {
                    SeriesPoint p = s.Points[i];
                    if (p == null || p.Values.Length == 0) continue;
                    double d = Math.Abs(X(p, i) - mx);
                    if (d < bestDist) { bestDist = d; best = p; }
                }
                if (best != null) elements.Add(new CrosshairElement(s, best, s.Name + ": " + best.Values[0].ToString(CultureInfo.InvariantCulture)));
            }
            g.DrawLine(Pens.DimGray, mouse.Value.X, plot.Top, mouse.Value.X, plot.Bottom);
            if (elements.Count == 0) return;
            var groups = new List<CrosshairElementGroup> { new CrosshairElementGroup(elements) };
            CustomDrawCrosshair?.Invoke(this, new CustomDrawCrosshairEventArgs(groups));
            string text = string.Join(Environment.NewLine, elements.Select(el => el.LabelElement.Text));
            SizeF size = g.MeasureString(text, Font);
            float lx = Math.Min(mouse.Value.X + 8, plot.Right - size.Width - 2), ly = plot.Top + 4;
            g.FillRectangle(Brushes.LightYellow, lx, ly, size.Width + 4, size.Height + 4);
            g.DrawRectangle(Pens.Gray, lx, ly, size.Width + 4, size.Height + 4);
            g.DrawString(text, Font, Brushes.Black, lx + 2, ly + 2);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mouse = e.Location;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouse = null;
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!diagram.EnableAxisXZooming || Series.Count == 0) return;
            Rectangle plot = PlotArea();
            Ranges(out double minX, out double maxX, out _, out _);
            double at = minX + (e.X - plot.Left) * (maxX - minX) / plot.Width;
            double factor = e.Delta > 0 ? 0.8 : 1.25;
            diagram.ZoomMinX = at - (at - minX) * factor;
            diagram.ZoomMaxX = at + (maxX - at) * factor;
            Invalidate();
        }

        internal void OnSeriesChanged() => Invalidate();
    }

    /// <summary>Stand-in for DevExpress.XtraCharts.Legend: whether the legend shows.</summary>
    public class Legend
    {
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }

    /// <summary>Stand-in for DevExpress.XtraCharts.SeriesCollection: the series of a chart.</summary>
    public class SeriesCollection : Collection<Series>
    {
        private readonly ChartControl owner;

        internal SeriesCollection(ChartControl owner) { this.owner = owner; }

        public Series[] ToArray()
        {
            var a = new Series[Count];
            CopyTo(a, 0);
            return a;
        }

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            item.Changed += OnChanged;
            owner.OnSeriesChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= OnChanged;
            base.RemoveItem(index);
            owner.OnSeriesChanged();
        }

        protected override void ClearItems()
        {
            foreach (Series s in this) s.Changed -= OnChanged;
            base.ClearItems();
            owner.OnSeriesChanged();
        }

        private void OnChanged(object sender, EventArgs e) => owner.OnSeriesChanged();
    }
}
