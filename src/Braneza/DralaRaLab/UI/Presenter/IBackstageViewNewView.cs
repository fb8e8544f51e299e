namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The "new" page of the backstage view.
    /// </summary>
    public interface IBackstageViewNewView : IView
    {
    }
}
