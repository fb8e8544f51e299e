// Stand-in for DevExpress.XtraCharts.SeriesPoint (DevExpress WinForms): a point of a chart series: its argument (X) and
// values (Y; the first one is drawn).
namespace DevExpress.XtraCharts
{
    public class SeriesPoint
    {
        public SeriesPoint() : this(null) { }

        public SeriesPoint(object argument, params double[] values)
        {
            Argument = argument;
            Values = values ?? new double[0];
        }

        public object Argument { get; set; }
        public double[] Values { get; set; }
    }
}
