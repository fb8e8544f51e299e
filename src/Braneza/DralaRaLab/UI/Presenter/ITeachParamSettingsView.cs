namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Teach parameter page; its presenter fills and saves the parameter table that the page binds.
    /// </summary>
    public interface ITeachParamSettingsView : IParamSettingsChildView, IView
    {
    }
}
