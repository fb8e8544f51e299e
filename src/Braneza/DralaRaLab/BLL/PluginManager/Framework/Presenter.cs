/*
 * Base presenter holding the view passed to its protected constructor; the view cannot be replaced
 * afterwards.
 */
namespace Braneza.DralaRaLab.BLL.PluginManager.Framework
{
    public class Presenter<T> : IPresenter<T> where T : IView
    {
        private readonly T _view;
        public T View => _view;
        protected Presenter(T view)
        {
            _view = view;
        }
    }
}
