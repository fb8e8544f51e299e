/*
 * Handles the controller install-type wizard page: a user choice is stored in the WizardManager
 * singleton as RcInstallType and the page is completed. When external operation is active,
 * OnActivated waits up to five seconds on a worker thread for the view to report a wizard manager.
 * It then posts to the view's synchronization context to force the Usb type and run the same
 * handler.
 */
using System;

using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// P层：控制器更新类型界面
    /// </summary>
    public class RcInstallTypePagePresenter
    {
        /// <summary>
        /// P层中的V层
        /// </summary>
        private IRcInstallTypePageView _view;

        /// <summary>
        /// 控制器更新类型界面构造方法
        /// </summary>
        /// <param name="view">实现控制器更新类型接口</param>
        public RcInstallTypePagePresenter(IRcInstallTypePageView view)
        {
            _view = view;
        }

        /// <summary>
        /// 用户选择控制器更新类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnInstallTypeSelected(object sender, EventArgs e)
        {
            //将结果存入管理器
            WizardManager.Instance.RcInstallType = _view.RcInstallType;
            _view.PageCompleted();
        }

        /// <summary>
        /// 每次界面激活的处理事件
        /// </summary>
        public async void OnActivated()
        {
            //判断是否启用了外部操作
            if (!ExteralOperation.Data.Active)
                return;

            await System.Threading.Tasks.Task.Run(new Action(() =>
                {

                    //等待至多5秒，此时完全有可能向导管理器对象尚未创建
                    for (DateTime tgt = DateTime.Now.AddSeconds(5.0); DateTime.Now.Ticks < tgt.Ticks; System.Threading.Thread.Sleep(100) )
                    {
                        if (_view.ManagerExist)
                            break;
                    }
                    // Rechecked after the loop because a timeout also ends it; without a manager
                    // only an error is logged and no type is chosen.
                    if (!_view.ManagerExist)
                        LogFile.Err(DTOTools.GTR("控制器更新类型，超过5秒未载入向导管理器"));
                    else
                        _view.SyncContext.Post(new System.Threading.SendOrPostCallback((state) =>
                        {
                            _view.IsComplete = true;
                            // Under external operation the type is always Usb, with no further
                            // condition checked.
                            _view.RcInstallType = RobotControllerInstalWay.Usb;
                            // Passing null for both arguments is harmless because the handler
                            // reads neither.
                            this.OnInstallTypeSelected(null, null);
                        }), null);
                }));
        }
    }

}
