namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Zero point calibration page.
    /// </summary>
    public interface IZeroPointCalibrateView : IParamSettingsChildView, IView
    {
    }
}
