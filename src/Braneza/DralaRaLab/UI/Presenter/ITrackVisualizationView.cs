/*
 * Declares a track chart view on DevExpress XtraCharts. The presenter adds and deletes Series
 * objects, requests a chart update, reads row cell values by field name, and reads group and
 * parameter names along with track data.
 */
using Braneza.DralaRaLab.BLL.Core;
using DevExpress.XtraCharts;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ITrackVisualizationView : IView
    {
        void InitControls();

        object GetRowCellValue(string fieldName);

        void AddSeries(Series series);

        void DeleteSeries(Series series);

        void ChartControlUpdate();

        ControllerTrackData ControllerTrackData { get; }

        TrackVisualizationData TrackVisualizationData { get; }

        string GroupName { get; }

        string ParaName { get; }
    }
}
