/*
 * Reads and writes the controller's torque (joint) protection mode, kept in ToggleIsOn as a byte,
 * where 0 is also used whenever reading fails. SaveData writes it only if the active controller
 * grants edit authority and the controller reports that setting is allowed. It then rereads the
 * mode so the view shows what the controller holds.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class TorqueProtectionPresenter : SimpleParamPresenter<ITorqueProtectionView>
    {
        public byte ToggleIsOn { get; set; }

        public TorqueProtectionPresenter(ITorqueProtectionView view) : base(view)
        {
            ToggleIsOn = 0;
        }

        public override void SaveData(object sender, EventArgs e)
        {
            bool isConfigCollision = ControllerManager.GetActiveController().ConfirmUserAuthority(MelraLia.M_EUSER_MODE.USER_EDIT, true);
            if (!isConfigCollision)
            {
                Logger.PrintTranslatedMessage("当前用户权限下，无法进行");
                return;
            }

            //此处读取到的为用户权限是否完全
            bool isEnableSetting = false;
            int iret = MelraLia.DataSerManage.Inst().MGetTorqueProtectionAdimit(ref isEnableSetting);
            // A failed query is treated as not allowed, so the write is skipped.
            if (iret != (int)BLL.Core.ErrorCode.NO_ERROR)
            {
                isEnableSetting = false;
            }
            if (!isEnableSetting)
            {
                Logger.PrintTranslatedMessage("无法设置关节保护");
                return;
            }

            int errcode = MelraLia.DataSerManage.Inst().MSetTorqueProtectionMode(ToggleIsOn);

            if ((int)BLL.Core.ErrorCode.NO_ERROR != errcode)
                Logger.PrintTranslatedError("设置关节保护失败");
            else
                Logger.PrintTranslatedMessage("设置关节保护成功");

            // Runs after success or failure, so ToggleIsOn ends as the mode the controller reports
            // rather than the one requested.
            RefreshData(null, null);
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            byte mode = 0;
            int errcode = MelraLia.DataSerManage.Inst().MGetTorqueProtectionMode(ref mode);
            if ((int)BLL.Core.ErrorCode.NO_ERROR != errcode)
                mode = 0;

            ToggleIsOn = mode;
            View.ViewShowRefresh(null, 0);
        }
    }
}
