/*
 * Ties the backstage view to the presenter base without adding behaviour of its own.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public class BackstageNewViewPresenter : Presenter<IBackstageViewNewView>
    {
        public BackstageNewViewPresenter(IBackstageViewNewView view) : base(view)
        {

        }

    }
}
