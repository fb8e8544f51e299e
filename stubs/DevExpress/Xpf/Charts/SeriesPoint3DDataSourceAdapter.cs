// Stand-in for DevExpress.Xpf.Charts.SeriesPoint3DDataSourceAdapter (DevExpress WPF): 3D points read from a list by
// member names (X argument, Y argument, value).
namespace DevExpress.Xpf.Charts
{
    public class SeriesPoint3DDataSourceAdapter : SeriesPoint3DSourceBase
    {
        public object DataSource { get; set; }
        public string XArgumentDataMember { get; set; }
        public string YArgumentDataMember { get; set; }
        public string ValueDataMember { get; set; }
    }
}
