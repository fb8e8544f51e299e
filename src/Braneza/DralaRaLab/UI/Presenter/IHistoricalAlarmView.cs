/*
 * Diagnostic view extension that adds control initialisation and a historical alarm file path.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IHistoricalAlarmView : IComSystemDiagnoseView, IView
    {
        void InitControls();

        string HistoricalAlarmFilePath { get; set; }
    }
}
