// Stand-in for DevExpress.Xpf.Charts.AxisLabel (DevExpress WPF): the labels of a 3D chart axis (kept values).
namespace DevExpress.Xpf.Charts
{
    public class AxisLabel
    {
        public string TextPattern { get; set; }
        public bool Visible { get; set; } = true;
    }
}
