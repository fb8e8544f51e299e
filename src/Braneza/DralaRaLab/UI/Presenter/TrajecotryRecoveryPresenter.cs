/*
 * Moves trajectory recovery threshold parameters between the settings view and the controller's
 * trajectory recovery object, and checks entered limits. Loading the view registers for
 * show-refresh and reads the current values, and saving is refused while the controller is
 * enabled. When the controller has no trajectory recovery object, both read and write return
 * NO_ERROR without contacting it.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 轨迹恢复设置 Presenter
    /// </summary>
    public class TrajecotryRecoveryPresenter : SimpleParamPresenter<ITrajectoryRecoverySettingsView>, IViewShowRefresh
    {
        private ITrajectoryRecoverySettingsView _view;

        public Controller Controller
        {
            get;
            set;
        }

        public TrajecotryRecoveryPresenter(ITrajectoryRecoverySettingsView view) : base(view)
        {
            _view = view;
        }

        public override void SaveData(object sender, EventArgs e)
        {
            // Parameters may change only while the robot is not enabled. The refusal happens
            // before the operation is logged.
            if (Controller.EnableState)
            {
                Logger.PrintTranslatedWarning("请在非使能状态下设置轨迹恢复参数, 本次操作无效");
                return;
            }
            Logger.LogTranslatedOperation("控制器参数配置->运动参数->轨迹恢复设置->保存");

            MelraLia.M_TrajRecoveryParam param = base.View.ViewParam;

            WriteTrajRecoveryParam(param);
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }

            Logger.LogTranslatedOperation("控制器参数配置->运动参数->轨迹恢复设置->刷新");
            MelraLia.M_TrajRecoveryParam param = new MelraLia.M_TrajRecoveryParam();
            var ret = ReadTrajRecoveryParam(out param, true);
            // The view is overwritten only on a successful read, so a failed read keeps the values
            // the user sees.
            if (ret == (int)BLL.Core.ErrorCode.NO_ERROR)
            {
                base.View.ViewParam = param;
                View.ViewShowRefresh(null, 0);
            }
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            AddShowRefresh(this);

            RefreshData(null, null);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }

        public int ReadTrajRecoveryParam(out MelraLia.M_TrajRecoveryParam param, bool isPrintMsg)
        {
            int retVal = (int)BLL.Core.ErrorCode.NO_ERROR;
            // param is assigned first, so callers get a default-constructed value when no
            // trajectory recovery object exists. RefreshData then shows those defaults because the
            // result is still NO_ERROR.
            param = new MelraLia.M_TrajRecoveryParam();
            MelraLia.MTrajectoryRecovery trajctRecovery = MelraLia.MController.GetInstance().GetTrajectoryRecovery();
            if (trajctRecovery == null)
            {
                return retVal;
            }
            retVal = trajctRecovery.ReadTrajRecoveryParam(ref param);
            // isPrintMsg controls only the error message; the code is returned either way.
            if (retVal != (int)BLL.Core.ErrorCode.NO_ERROR && isPrintMsg)
            {
                Logger.PrintTranslatedError("轨迹恢复阈值参数读取失败");
            }
            return retVal;
        }

        public int WriteTrajRecoveryParam(MelraLia.M_TrajRecoveryParam param)
        {
            int retVal = (int)BLL.Core.ErrorCode.NO_ERROR;
            MelraLia.MTrajectoryRecovery trajctRecovery = MelraLia.MController.GetInstance().GetTrajectoryRecovery();
            if (trajctRecovery == null)
            {
                return retVal;
            }
            retVal = trajctRecovery.WriteTrajRecoveryParam(ref param);
            if (retVal != (int)BLL.Core.ErrorCode.NO_ERROR)
            {
                Logger.PrintTranslatedError("轨迹恢复阈值参数下发失败");
                return retVal;
            }
            // Success and failure each print one message, and the write result is returned to the
            // caller.
            Logger.PrintTranslatedMessage("轨迹恢复阈值参数下发成功");

            return retVal;
        }

        /// <summary>
        /// 验证设定的轨迹恢复范围是否满足范围
        /// </summary>
        /// <param name="editType">轨迹恢复设置编辑字段</param>
        /// <param name="editValue">输入的值</param>
        /// <returns>true表示满足范围，false表示超出范围</returns>
        public bool CheckActionValueValid(TrajRecoveryEditType editType, double editValue)
        {
            string name = string.Empty;
            double valueMinRang = 0;
            double valueMaxRang = 0;
            string unit = "mm";
            // Position limits are 0 to 20000 mm and rotation limits 0 to 360 °. Any other edit
            // type keeps both limits at 0, so only 0 passes. For example, a rotation of 360.5
            // shows the range message and returns false, while 360 is accepted.
            if (editType == TrajRecoveryEditType.POSITION)
            {
                name = "TCP位置/外部轴直线位移";
                valueMinRang = 0;
                valueMaxRang = 20000;
                unit = "mm";
            }
            else if (editType == TrajRecoveryEditType.ROTATION)
            {
                name = "TCP姿态/外部轴旋转角度";
                valueMinRang = 0;
                valueMaxRang = 360;
                unit = "°";
            }

            // Both ends of the range are inclusive.
            if (editValue > valueMaxRang || editValue < valueMinRang)
            {
                XtraMessageBox.Show("参数范围：{0}-{1}{2}".GTR().Replace("{0}", valueMinRang.ToString()).Replace("{1}", valueMaxRang.ToString()).Replace("{2}", unit), "警告".GTR(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

    }
}
