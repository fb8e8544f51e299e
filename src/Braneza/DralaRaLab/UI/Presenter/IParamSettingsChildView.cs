namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Marks a page that the parameter-settings view hosts in its panel: the settings view's
    /// refresh and save buttons act on the first visible child page carrying this mark.
    /// </summary>
    public interface IParamSettingsChildView
    {
        IPresenter<IView> Presenter { get; }
    }
}
