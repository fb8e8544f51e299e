/*
 * Declares the base view contract, whose presenter is typed as IPresenter<IView> and relies on
 * that interface's covariance. It adds MVVM setup, data binding, a refresh that takes a controller
 * object and a uint type, read-write Name and Text, and a hook called after disposal.
 */
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IView
    {
        IPresenter<IView> Presenter { get; }

        void InitMvvmContext();

        void DoDataBind();

        void ViewShowRefresh(object controller, uint refreshType);

        string Name { get; set; }

        string Text { get; set; }

        void DoAfterDisposed();
    }
}
