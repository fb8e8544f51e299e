// Stand-in for DevExpress.Xpf.Charts.Series3D (DevExpress WPF): a series of a 3D chart (point source, crosshair text).
namespace DevExpress.Xpf.Charts
{
    public class Series3D
    {
        public SeriesPoint3DSourceBase PointSource { get; set; }
        public string CrosshairLabelPattern { get; set; }
        public Point3DSeriesView View { get; set; }
    }
}
