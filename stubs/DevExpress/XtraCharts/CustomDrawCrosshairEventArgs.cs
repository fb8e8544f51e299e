// Stand-in for DevExpress.XtraCharts.CustomDrawCrosshairEventArgs and its crosshair elements (DevExpress WinForms):
// the points under the crosshair, grouped, with the label text a handler may change.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraCharts
{
    public delegate void CustomDrawCrosshairEventHandler(object sender, CustomDrawCrosshairEventArgs e);

    public class CustomDrawCrosshairEventArgs : EventArgs
    {
        public CustomDrawCrosshairEventArgs(IList<CrosshairElementGroup> groups) { CrosshairElementGroups = groups; }

        public IList<CrosshairElementGroup> CrosshairElementGroups { get; }
    }

    /// <summary>Stand-in for DevExpress.XtraCharts.CrosshairElementGroup: the elements shown in one label.</summary>
    public class CrosshairElementGroup
    {
        public CrosshairElementGroup(IList<CrosshairElement> elements) { CrosshairElements = elements; }

        public IList<CrosshairElement> CrosshairElements { get; }
    }

    /// <summary>Stand-in for DevExpress.XtraCharts.CrosshairElement: one series point under the crosshair.</summary>
    public class CrosshairElement
    {
        public CrosshairElement(Series series, SeriesPoint point, string text)
        {
            Series = series;
            SeriesPoint = point;
            LabelElement = new CrosshairLabelElement { Text = text };
        }

        public Series Series { get; }
        public SeriesPoint SeriesPoint { get; }
        public CrosshairLabelElement LabelElement { get; }
    }

    /// <summary>Stand-in for DevExpress.XtraCharts.CrosshairLabelElement: the text shown for an element.</summary>
    public class CrosshairLabelElement
    {
        public string Text { get; set; }
    }
}
