// Stand-in for DevExpress.Utils.Drawing.GraphicsCache (DevExpress WinForms): a Graphics with cached pens and
// brushes, handed to custom-draw handlers. Disposing it frees the pens and brushes it made.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        private readonly Dictionary<Color, Pen> pens = new Dictionary<Color, Pen>();
        private readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();

        public GraphicsCache(Graphics graphics) { Graphics = graphics; }

        public Graphics Graphics { get; }

        public Pen GetPen(Color color)
        {
            if (!pens.TryGetValue(color, out Pen pen)) pens[color] = pen = new Pen(color);
            return pen;
        }

        public Brush GetSolidBrush(Color color)
        {
            if (!brushes.TryGetValue(color, out SolidBrush brush)) brushes[color] = brush = new SolidBrush(color);
            return brush;
        }

        public void DrawRectangle(Pen pen, Rectangle rectangle) => Graphics.DrawRectangle(pen, rectangle);

        public void FillRectangle(Brush brush, Rectangle rectangle) => Graphics.FillRectangle(brush, rectangle);

        public void FillRectangle(Color color, Rectangle rectangle) => Graphics.FillRectangle(GetSolidBrush(color), rectangle);

        public void Dispose()
        {
            foreach (Pen p in pens.Values) p.Dispose();
            foreach (SolidBrush b in brushes.Values) b.Dispose();
            pens.Clear();
            brushes.Clear();
        }
    }
}
