namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Axis limit parameter page; its presenter fills and saves the parameter table that the page binds.
    /// </summary>
    public interface IAxisLimitSettingsView : IParamSettingsChildView, IView
    {
    }
}
