// Stand-in for DevExpress.Xpf.Charts.XAxis3D (DevExpress WPF): the X axis of a 3D chart.
namespace DevExpress.Xpf.Charts
{
    public class XAxis3D : Axis3D
    {
    }
}
