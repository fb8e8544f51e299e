/*
 * T is covariant through out, so a presenter of any IView-derived view can be used where
 * IPresenter<IView> is expected, as IView.Presenter requires.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IPresenter<out T> where T : IView
    {
        T View { get; }
    }
}
