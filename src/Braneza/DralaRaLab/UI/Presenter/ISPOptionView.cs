namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Safety option page.
    /// </summary>
    public interface ISPOptionView : IParamSettingsChildView, IView
    {
    }
}
