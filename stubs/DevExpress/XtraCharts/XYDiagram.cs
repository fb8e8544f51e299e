// Stand-in for DevExpress.XtraCharts.XYDiagram (DevExpress WinForms): the X/Y plot area of a chart: axes (title, grid
// lines, automatic range), pane colour, and the zoom/scroll state (mouse wheel zooms the X range, ResetZoom undoes it).
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public class XYDiagram
    {
        internal XYDiagram(ChartControl owner) { Owner = owner; }

        internal ChartControl Owner { get; }

        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public XYDiagramPane DefaultPane { get; } = new XYDiagramPane();
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisYScrolling { get; set; }
        public bool EnableAxisYZooming { get; set; }

        /// <summary>The zoomed X range (null: the whole range).</summary>
        internal double? ZoomMinX { get; set; }
        internal double? ZoomMaxX { get; set; }

        public void ResetZoom()
        {
            ZoomMinX = ZoomMaxX = null;
            Owner.Invalidate();
        }
    }

    /// <summary>Stand-in for DevExpress.XtraCharts.XYDiagramPane: the plot background.</summary>
    public class XYDiagramPane
    {
        public Color BackColor { get; set; } = Color.White;
    }

    /// <summary>Stand-in for DevExpress.XtraCharts.Axis: an axis with title, grid lines and range.</summary>
    public class Axis
    {
        public AxisTitle Title { get; } = new AxisTitle();
        public GridLines GridLines { get; } = new GridLines();
        public WholeAxisRange WholeRange { get; } = new WholeAxisRange();
    }

    /// <summary>Stand-in for DevExpress.XtraCharts.AxisTitle.</summary>
    public class AxisTitle
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; }
        public Utils.DefaultBoolean Visibility { get; set; }
        public StringAlignment Alignment { get; set; } = StringAlignment.Center;
    }

    /// <summary>Stand-in for DevExpress.XtraCharts.GridLines.</summary>
    public class GridLines
    {
        public bool Visible { get; set; } = true;
    }

    /// <summary>Stand-in for DevExpress.XtraCharts.WholeAxisRange: whether the range follows the data.</summary>
    public class WholeAxisRange
    {
        public bool Auto { get; set; } = true;
    }
}
