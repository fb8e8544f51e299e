/*
 * Shows and sets the controller's mechanical lock mode. Saving and the lock switch handler both go
 * through SetLockSwitch, which refuses while the controller is enabled and otherwise asks the
 * controller to set the selected mode. Loading the view runs the same refresh as the refresh
 * button, which also logs the operation.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class MachnicalLockPresenter : SimpleParamPresenter<IMachnicalLockView>
    {
        public Controller Controller { get; set; }

        public MachnicalLockPresenter(IMachnicalLockView view) : base(view)
        {
        }

        #region 控件事件
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {
            SetLockSwitch();

            Logger.LogTranslatedOperation("控制器参数配置->系统设置->机械锁定->保存");
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {
            // The current status comes straight from the controller and replaces any value
            // SetLockSwitch put there.
            View.LockStatusCurrent = Controller.MachineLock.GetMachineLock();

            Logger.LogTranslatedOperation("控制器参数配置->系统设置->机械锁定->刷新");
        }

        /// <summary>
        /// 机械锁定开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnLockSwitch(object sender, EventArgs e)
        {
            SetLockSwitch();
        }

        /// <summary>
        /// VIEW载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnSubViewLoad(object sender, EventArgs e)
        {
            RefreshData(null, null);
        }
        #endregion

        #region 处理事件

        private void SetLockSwitch()
        {
            // While the controller is enabled, only a warning is shown and the view's current
            // status is left unchanged.
            if (Controller.IsEnabled())
            {
                Logger.PrintTranslatedWarning("使能状态下，无法设置机械锁定模式");
            }
            else
            {
                // Success copies the selected mode into the shown current status; failure shows -1
                // instead of any mode.
                if (Controller.MachineLock.SetMachineLock(View.LockStatusSelected))
                {
                    View.LockStatusCurrent = View.LockStatusSelected;
                }
                else
                    View.LockStatusCurrent = -1;
            }
        }
        #endregion
    }
}
