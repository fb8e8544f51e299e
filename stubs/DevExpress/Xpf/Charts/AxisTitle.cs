// Stand-in for DevExpress.Xpf.Charts.AxisTitle (DevExpress WPF): the title of a 3D chart axis (kept value).
namespace DevExpress.Xpf.Charts
{
    public class AxisTitle
    {
        public object Content { get; set; }
    }
}
