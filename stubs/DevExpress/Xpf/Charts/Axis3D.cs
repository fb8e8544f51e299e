// Stand-in for DevExpress.Xpf.Charts.Axis3D (DevExpress WPF): the common settings of the X, Y and Z axes of a 3D
// chart (kept values).
namespace DevExpress.Xpf.Charts
{
    public abstract class Axis3D
    {
        public bool GridLinesVisible { get; set; } = true;
        public bool GridLinesMinorVisible { get; set; }
        public bool Interlaced { get; set; }
        public AxisLabel Label { get; set; } = new AxisLabel();
        public AxisTitle Title { get; set; }
    }
}
