namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Calibration way page of the vision calibration wizard.
    /// </summary>
    public interface ICalibrationWayPage : IView
    {
    }
}
