// Stand-in for DevExpress.Xpf.Charts.ZAxis3D (DevExpress WPF): the Z axis of a 3D chart.
namespace DevExpress.Xpf.Charts
{
    public class ZAxis3D : Axis3D
    {
    }
}
