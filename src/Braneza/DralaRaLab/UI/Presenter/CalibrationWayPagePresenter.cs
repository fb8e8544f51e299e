/*
 * Presenter for the calibration way page whose only work is keeping itself registered with the
 * main view's refresh service while the view exists: it adds itself when the view loads and
 * removes itself when the view is destroyed.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.UI.Presenter;
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class CalibrationWayPagePresenter : Presenter<ICalibrationWayPage>, IViewShowRefresh
    {
        public CalibrationWayPagePresenter(ICalibrationWayPage view) : base(view)
        {
        }
        #region 事件处理

        public void OnViewLoad(object sender, EventArgs e)
        {
            // OnViewDestroyed undoes this registration with the same service.
            IMainViewPresenterService viewShowRefreshService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            viewShowRefreshService.AddViewShowRefresh(this);
        }

        /// <summary>
        /// 界面销毁时
        /// </summary>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            IMainViewPresenterService viewShowRefreshService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            viewShowRefreshService.RemoveViewShowRefresh(this);
        }
        #endregion
    }
}
