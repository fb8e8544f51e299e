// Stand-in for DevExpress.Xpf.Charts.YAxis3D (DevExpress WPF): the Y axis of a 3D chart.
namespace DevExpress.Xpf.Charts
{
    public class YAxis3D : Axis3D
    {
    }
}
