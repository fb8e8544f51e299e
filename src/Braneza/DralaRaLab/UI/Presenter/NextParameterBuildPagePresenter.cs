/*
 * Presenter for the page shown after the parameter steps. OnViewLoad() with no arguments puts the
 * current parameter set's vision error values into the view, and OnSaveData applies and stores the
 * settings. The handler overload OnViewLoad(sender, e) is a separate method that only registers
 * with the main view refresh service.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class NextParameterBuildPagePresenter : Presenter<INextParameterBuildPage>, IViewShowRefresh
    {
        public NextParameterBuildPagePresenter(INextParameterBuildPage view) : base(view)
        {
        }
        #region Property
        public Controller Controller { get; set; }
        #endregion
        #region 方法
        /// <summary>
        /// 界面"下一步"时执行
        /// </summary>
        public void OnViewLoad()
        {
            VisionParameter visionParameter = VisionCaliManager.Instance.GetVisionParameterObj();
            base.View.ErrorParameters = visionParameter.VisionError;
        }
        public void OnSaveData()
        {
            // Calls run in this order: basic page settings with the tip shown, request 3 to the
            // controller, the config file write with true, then SetVisualCoord. Request 3 is the
            // same code BasicParaMeterPagePresenter sends to disconnect.
            VisionCaliManager.Instance.SetBasicParaPage(true);
            VisionCaliManager.Instance.WriteVisionTestData(3);
            VisionCaliManager.Instance.WriteCalCfgToFile(true);
            VisionCaliManager.Instance.SetVisualCoord();
        }
        #endregion

        #region 事件处理
        public void OnViewLoad(object sender, EventArgs e)
        {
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
