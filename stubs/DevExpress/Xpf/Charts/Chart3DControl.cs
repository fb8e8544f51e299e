// Stand-in for DevExpress.Xpf.Charts.Chart3DControl (DevExpress WPF): the 3D chart that a WinForms ElementHost shows.
// A plain stand-in: a WPF Control that keeps the chart settings (series source, axes, titles, zoom, scroll, rotation)
// and draws no 3D scene. WPF itself is not available under Mono.
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Media.Media3D;

namespace DevExpress.Xpf.Charts
{
    public class Chart3DControl : Control
    {
        public Series3DStorage SeriesSource { get; set; }
        public Collection<Title> Titles { get; } = new Collection<Title>();
        public XAxis3D XAxis { get; set; } = new XAxis3D();
        public YAxis3D YAxis { get; set; } = new YAxis3D();
        public ZAxis3D ZAxis { get; set; } = new ZAxis3D();
        public Transform3D ContentTransform { get; set; }
        public bool EnableRuntimeRotation { get; set; }
        public bool EnableRuntimeScrolling { get; set; }
        public bool EnableRuntimeZooming { get; set; }
        public double ZoomPercent { get; set; } = 100;
        public double HorizontalScrollPercent { get; set; }
        public double VerticalScrollPercent { get; set; }
    }
}
