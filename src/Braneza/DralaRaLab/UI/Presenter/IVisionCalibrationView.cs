/*
 * Vision calibration view: a save-immediately flag and a StopCalib call.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IVisionCalibrationView : IView
    {
        bool CanSaveImmediatly { get; set; }
        void StopCalib();
    }
}
