namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Axis parameter page; its presenter fills and saves the parameter table that the page binds.
    /// </summary>
    public interface IAxisParamSettingsView : IParamSettingsChildView, IView
    {
    }
}
