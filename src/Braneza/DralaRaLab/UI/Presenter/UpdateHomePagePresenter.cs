/*
 * When the page is activated and Data.Active is set, a pool thread waits one second and then posts
 * the view's PageCompleted call to the view's synchronization context, so the page advances on its
 * own; otherwise nothing happens.
 */
using static Braneza.DralaRaLab.BLL.Update.ExteralOperation;
using System.Threading;
using System.Threading.Tasks;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class UpdateHomePagePresenter
    {
        private IUpdateHomePageView _view;

        public UpdateHomePagePresenter(IUpdateHomePageView view)
        {
            this._view = view;
        }

        public async void OnActivated()
        {
            await Task.Run(() =>
            {
                if (!Data.Active) return;
                Thread.Sleep(1000);
                _view.SyncContext.Post((state) =>
                {
                    _view.PageCompleted();
                }, null);
            });
        }
    }
}
