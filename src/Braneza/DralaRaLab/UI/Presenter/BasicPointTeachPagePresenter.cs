/*
 * Presenter for the basic point teach page that holds a settable Controller and only manages its
 * registration with the main view's refresh service: OnViewLoad adds it and OnViewDestroyed
 * removes it.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class BasicPointTeachPagePresenter : Presenter<IBasicPointTeachPage>,IViewShowRefresh
    {
        /// <summary>
        /// Assigned from outside; no method of this class reads it.
        /// </summary>
        public Controller Controller { get; set; }
        public BasicPointTeachPagePresenter(IBasicPointTeachPage view) : base(view)
        {
            
        }

        #region 事件处理

        public void OnViewLoad(object sender, EventArgs e)
        {
            // The service is looked up through the locator on each call instead of being stored.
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
