/*
 * Shows and changes the camera install style of the current vision parameter set. LoadData copies
 * the axis count and the stored style into the view. OnBtnClick derives the style from the clicked
 * button's caption, updates the install picture and writes the style straight into the shared
 * parameter object. SaveData is empty, so the choice is held in that shared object from the click
 * onward.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class InstallWayPagePresenter : Presenter<IInstallWayPage>, IViewShowRefresh
    {
        public InstallWayPagePresenter(IInstallWayPage view) : base(view)
        {
        }

        #region Property
        public Controller Controller { get; set; }
        #endregion

        #region 方法
        public void LoadData()
        {
            View.AxisCount = VisionCaliManager.Instance.AxisCount;
            VisionParameter visionParameter = VisionCaliManager.Instance.GetVisionParameterObj();
            // The stored byte is cast to the CameraStyle enum with no range check.
            View.CameraStyle = (BLL.ControllerManager.CameraStyle)visionParameter.CameraStyle;
        }
        public void SaveData()
        {
        }
        #endregion

        #region 事件处理
        public void OnBtnClick(object sender)
        {
            SimpleButton btn = sender as SimpleButton;
            if (btn != null)
            {
                string btnText = btn.Text;
                // The caption must start with a digit; e.g. a caption starting with "2" gives
                // picture VisionInstallWay[2] and style byte 3, so styles count from one while
                // picture indexes count from zero.
                int btnIndex = Convert.ToInt32(btnText.Substring(0, 1));
                View.ImagePath = ImageHelper.VisionInstallWay[btnIndex];
                //无论那种方式安装，都将参数更改
                VisionCaliManager.Instance.GetVisionParameterObj().CameraStyle = (byte)(btnIndex+1);
                View.CameraStyle = (BLL.ControllerManager.CameraStyle)(byte)(btnIndex + 1);
            }
        }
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
