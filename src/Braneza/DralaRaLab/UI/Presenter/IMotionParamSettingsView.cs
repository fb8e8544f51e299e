namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Motion parameter page; its presenter fills and saves the parameter table that the page binds.
    /// </summary>
    public interface IMotionParamSettingsView : IParamSettingsChildView, IView
    {
    }
}
