// Stand-in for DevExpress.Xpf.Charts.SeriesPoint3DSourceBase (DevExpress WPF): where a 3D series takes its points.
namespace DevExpress.Xpf.Charts
{
    public abstract class SeriesPoint3DSourceBase
    {
    }
}
