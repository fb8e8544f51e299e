// Stand-in for DevExpress.Xpf.Charts.Point3DSeriesView (DevExpress WPF): the point view of a 3D series (marker model and size).
namespace DevExpress.Xpf.Charts
{
    public class Point3DSeriesView
    {
        public Marker3DSpherePointModel MarkerModel { get; set; }
        public double MarkerSize { get; set; }
    }
}
