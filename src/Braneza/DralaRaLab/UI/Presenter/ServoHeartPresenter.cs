/*
 * Shows and sets the servo heartbeat detection switch through the DataSerManage instance.
 * ToggleIsOn holds the value: 0 means off, and any other value is reported as on. SaveData needs
 * manage-level user authority, writes ToggleIsOn and logs the result. It then reads the switch
 * back, so the view ends up showing what the controller returns.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 伺服心跳保护设置逻辑类
    /// </summary>
    public class ServoHeartPresenter : SimpleParamPresenter<IServoHeartView>, IViewShowRefresh
    {
        #region 属性
        public ushort ToggleIsOn { get; set; }
        #endregion 属性

        public ServoHeartPresenter(IServoHeartView view) : base(view)
        {
        }

        public override void SaveData(object sender, EventArgs e)
        {
            if (!ControllerManager.GetActiveController().ConfirmUserAuthority(M_EUSER_MODE.USER_MANAGE,true))
            {
                Logger.PrintTranslatedMessage("当前用户权限下，无法进行");
                return;
            }
            int ret = DataSerManage.Inst().MSetServoHeartSwitch(ToggleIsOn);
            string message = ToggleIsOn == 0 ? "关闭" : "打开";
            if(ret != 0) Logger.PrintTranslatedError(message + "伺服心跳检测开关失败");
            else Logger.PrintTranslatedMessage(message + "伺服心跳检测开关成功");
            RefreshData(null, null);
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            ushort isOn = (ushort)0;
            int ret = DataSerManage.Inst().MGetServoHeartSwitch(ref isOn);
            if (ret != 0)
            {
                // A failed read makes the switch show as off.
                Logger.PrintTranslatedMessage("刷新伺服心跳检测开关状态异常");
                isOn = (ushort)0;
            }
            ToggleIsOn = isOn;
            View.ViewShowRefresh(null, 0);
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            // Registers this presenter for show-refresh on load; OnViewDestroyed must remove the
            // same registration.
            this.AddShowRefresh(this);     
            RefreshData(null, null);

        }
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            this.RemoveShowRefresh(this);
        }
    }
}
