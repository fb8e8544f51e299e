/*
 * Declares a 3D track chart view on DevExpress Xpf charts. The presenter reads group and parameter
 * names, track data and a map from style names to ints, and reads or sets start and end time
 * strings. It pushes a Series3DStorage source, picks an axis style by index and shows a sample
 * time as a double.
 */
using Braneza.DralaRaLab.BLL.Core;
using DevExpress.Xpf.Charts;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ITrack3DVisualizationView : IView
    {
        string GroupName { get; }

        string ParaName { get; }

        string StrStartTime { get; set; }

        string StrEndTime { get; set; }

        void InitialGridControl();

        void RefreshSource(Series3DStorage source);

        void SoftwareAcceleration();

        object GetRowCellValue(string fieldName);

        ControllerTrackData ControllerTrackData { get; }

        TrackVisualizationData TrackVisualizationData { get; }

        Dictionary<string, int> DrawStyle { get; }

        string DrawStyleText { get; }

        void SetAxisStyle(int index);
        void DisplaySampleTime(double sampleTime);
    }
}
