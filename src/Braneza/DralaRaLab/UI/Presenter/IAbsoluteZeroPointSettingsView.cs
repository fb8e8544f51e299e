namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Absolute zero point parameter page; its presenter fills and saves the parameter table that the page binds.
    /// </summary>
    public interface IAbsoluteZeroPointSettingsView : IParamSettingsChildView, IView
    {
    }
}
