namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Language selection page.
    /// </summary>
    public interface ILanguageView : IView
    {
    }
}
