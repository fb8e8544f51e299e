/*
 * Declares a type-keyed registry contract for views and the lifecycle hooks every view must
 * provide; neither interface fixes the order of calls.
 */
namespace Braneza.DralaRaLab.BLL.PluginManager.Framework
{
    public interface IViewService 
    {
        /// <summary>
        /// Keyed by type: one view per type T.
        /// </summary>
        void RegisterView<T>(T View) where T : IView;
        void UnRegisterView<T>() where T : IView;
        /// <summary>
        /// The type argument alone selects which registered view is returned.
        /// </summary>
        T GetViewService<T>() where T : IView;
        bool ContainsViewService<T>() where T : IView;
    }

    public interface IView
    {
        void InitMvvmContext();
        void InitialView();
        void DoDataBind();
        void DoAfterDisposed();
    }
}
