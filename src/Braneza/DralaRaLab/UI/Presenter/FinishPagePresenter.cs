/*
 * When external operation mode is active, closes the wizard automatically after the finish page
 * shows. A worker task waits one second, then polls every 100 ms for up to five seconds until the
 * view reports that the wizard manager exists. CloseWizard is posted to the view's synchronization
 * context so it runs on the UI thread; if the manager never appears, only an error is logged.
 */
using Braneza.DralaRaLab.BLL.Update;
using System;
using System.Threading.Tasks;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class FinishPagePresenter
    {
        IFinishPageView _view;
        public FinishPagePresenter(IFinishPageView view)
        {
            this._view = view;
        }

        public async void OnActivated()
        {
            if (!ExteralOperation.Data.Active) return;
            await Task.Run(async () => 
            {
                await Task.Delay(1000);//当从其它页面跳转时，刷新的太快，结束页面马上就完成，其它页面找不到。
                var tms = DateTime.Now.AddSeconds(5);
                long tmTicks = tms.Ticks;//5秒等待载入向导管理器
                while ((DateTime.Now.Ticks < tmTicks) && (!_view.ManagerExist))
                {
                    await Task.Delay(100);
                }
                if (!_view.ManagerExist) LogFile.Err("结束页面，超过5秒未载入向导管理器");
                else _view.SyncContext.Post((object state) =>
                {
                    _view.CloseWizard();
                }, null);
            });
        }
    }
}
