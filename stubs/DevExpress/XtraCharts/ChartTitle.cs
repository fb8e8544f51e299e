// Stand-in for DevExpress.XtraCharts.ChartTitle (DevExpress WinForms): a title drawn at the top of a chart.
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public class ChartTitle
    {
        public string Text { get; set; } = "";
        public Color TextColor { get; set; } = Color.Black;
        public Font Font { get; set; }
        public ChartTitleDockStyle Dock { get; set; } = ChartTitleDockStyle.Top;
        public StringAlignment Alignment { get; set; } = StringAlignment.Center;
    }

    public enum ChartTitleDockStyle { Top, Bottom, Left, Right }
}
