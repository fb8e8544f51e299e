// Stand-in for DevExpress.Xpf.Charts.Marker3DSpherePointModel (DevExpress WPF): the sphere marker model of 3D points.
namespace DevExpress.Xpf.Charts
{
    public class Marker3DSpherePointModel
    {
    }
}
