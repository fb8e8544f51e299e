/*
 * Lets the user pick how the robot arm is mounted, and stores that choice in two places: as three
 * angles in the controller's compensation parameters, and as a separate install-monitoring flag.
 * SaveData reads the chosen mounting type from the view, replaces the view's angles with the fixed
 * triple for that type, and writes the angles and the flag. RefreshData reads the angles back,
 * maps them to a mounting type through GetInstallType, and shows both. The six readonly triples
 * serve both directions, so a save followed by a refresh lands on the same type. Angles are only
 * read or written for RBTYPE_DELTA_A robots, and the Controller property has to be assigned before
 * either handler runs.
 */
using Braneza.DralaRaLab.DTO.Core;
using System;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.RobotConfig;
using Braneza.DralaRaLab.UI.ShowingStrategy;
using MelraLia;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ArmInstallTypeViewPresenter : SimpleParamPresenter<IArmInstallTypeSettingView>
    {
        private IArmInstallTypeSettingView _view;

        /// <summary>
        /// Must be set by the owner after construction, because the angle helpers and the
        /// monitor-state read call its methods directly.
        /// </summary>
        public BLL.ControllerManager.Controller Controller { get; set; }
       
        /// <summary>
        /// Fixed angle triples for each mounting type, in the order alpha, beta, gamma, matching
        /// the slot order of _gravIndexInComp. SaveData writes them and GetInstallType compares
        /// against them, so changing one value changes both what is saved and how stored data is
        /// recognised.
        /// </summary>
        private readonly double[] _normalPara = new double[3] { 0, 0, 0 };
        private readonly double[] _revertPara = new double[3] { 180, 0, 0 };
        private readonly double[] _sideUpPara = new double[3] { 0, -90, 0 };
        private readonly double[] _sideDownPara = new double[3] { 0, 90, 0 };
        private readonly double[] _sideInPara = new double[3] { 90, 0, 0 };
        private readonly double[] _sideOutPara = new double[3] { -90, 0, 0 };
        /// <summary>
        /// Positions inside the dCompensationParameters array that hold alpha, beta and gamma, in
        /// that order.
        /// </summary>
        private readonly int[] _gravIndexInComp = new int[3] { 10, 11, 12 };

        public ArmInstallTypeViewPresenter(IArmInstallTypeSettingView view) : base(view)
        {
            _view = view;

            // Starts the view on the Normal type with its zero angles until RefreshData loads the
            // controller's real values.
            _view.SetInstallPara(_normalPara[0], _normalPara[1], _normalPara[2], InstallType.Normal);
            // Builds a multi-line notice from translated strings and shows it in the view's
            // message area.
            string msg = DTOTools.GTR("注意：\n")
                + DTOTools.GTR("1、选择除正装外的安装形态，机器人的性能与精度可能下降；\n")
                + DTOTools.GTR("2、请确保机器人实际的安装方式与设置相同。");
            base.View.SetMsg(msg);
           
        }
        public override void SaveData(object sender, EventArgs e)
        {
            double alpha = 0d;
            double beta = 0d;
            double gamma = 0d;
            InstallType installType = InstallType.Normal;
            ushort state = 0;
            // The view supplies both the selected type and the angles it currently shows. For a
            // known type the angles are overwritten below, so only the type matters.
            base.View.GetInstallPara(ref alpha, ref beta, ref gamma, ref installType);
            base.View.GetInstallMonitorToggleState(ref state);

            // Example: choosing SideDown yields (0, 90, 0). InstallType.Other matches no branch,
            // so the angles read from the view are saved unchanged.
            if (installType == InstallType.Normal)
            {
                alpha = _normalPara[0];
                beta = _normalPara[1];
                gamma = _normalPara[2];
            }
            else if (installType == InstallType.Revert)
            {
                alpha = _revertPara[0];
                beta = _revertPara[1];
                gamma = _revertPara[2];
            }
            else if (installType == InstallType.SideUp)
            {
                alpha = _sideUpPara[0];
                beta = _sideUpPara[1];
                gamma = _sideUpPara[2];
            }
            else if (installType == InstallType.SideDown)
            {
                alpha = _sideDownPara[0];
                beta = _sideDownPara[1];
                gamma = _sideDownPara[2];
            }
            else if (installType == InstallType.SideIn)
            {
                alpha = _sideInPara[0];
                beta = _sideInPara[1];
                gamma = _sideInPara[2];
            }
            else if (installType == InstallType.SideOut)
            {
                alpha = _sideOutPara[0];
                beta = _sideOutPara[1];
                gamma = _sideOutPara[2];
            }

            // Angles are written before the monitor flag. The angle write does nothing when the
            // controller is disconnected or the robot is not RBTYPE_DELTA_A, while the flag write
            // is sent in every case.
            SetInstallPara(alpha, beta, gamma);
            SetInstallMonitorState(state);

            // Logs the operation, then a translated warning that the controller needs a power
            // cycle after these settings change, and the zero point set again if the mounting type
            // changed.
            BLL.Log.Logger.LogTranslatedOperation("控制器参数配置->安装形态->保存");
            BLL.Log.Logger.PrintTranslatedWarning("安装形态设置或安装形态检测修改后，请对控制器重新上电。若安装形态设置发生变更，上电后请重新设置零点！");

        }
        public override void RefreshData(object sender, EventArgs e)
        {
            double alpha = 0d;
            double beta = 0d;
            double gamma = 0d;
            ushort state = 0;
            // If the read returns early, the three angles keep their zero starting values and
            // GetInstallType then reports Normal.
            GetInstallPara(ref alpha, ref beta, ref gamma);
            InstallType installType = GetInstallType(alpha, beta, gamma);
            GetInstallMonitorState(ref state);

            // Shows the raw stored angles alongside the recognised type, so an Other type still
            // displays the actual numbers.
            base.View.SetInstallPara(alpha, beta, gamma, installType);
            base.View.SetInstallMonitorState(state);

            BLL.Log.Logger.LogTranslatedOperation("控制器参数配置->安装形态->刷新");
        }
        private void SetInstallMonitorState(ushort state)
        {
            // Goes straight to the MController singleton rather than through the Controller
            // property.
            MelraLia.MController.GetInstance().MWriteInstallMonitoringState(state);
        }
        private void SetInstallPara(double grvaAlpha, double grvaBeta, double grvaGamma)
        {
            if (!Controller.IsConnected())
            {
                return;
            }
            // Builds the configuration path in three steps: controller path to robot, robot to
            // parameter root, parameter root to the configuration group.
            string robotPath = BLL.Core.Command.GetItemPathCode(Controller.PathCode, BLL.Core.CoreParam.RobotPath);
            string paramRootPath = BLL.Core.Command.GetItemPathCode(robotPath, MarsScriptPathCode.ROBOT_PARAM);
            string configPath = BLL.Core.Command.GetItemPathCode(paramRootPath, MarsScriptPathCode.ROBOT_CONFIG_PARAM);
            // Placeholder that GetData replaces with the current compensation parameter block.
            object tempValObj = new object();

            // Only RBTYPE_DELTA_A robots are handled; for any other robot type nothing is written.
            if (Controller.RobotCollect.CurrentRobot.RobotType == M_RBTTYPE_E.RBTYPE_DELTA_A)
            {
                BLL.Core.Command.GetData(configPath, (uint)M_Config_Param_Index.COMPENSATION_PARAMSRTERS, ref tempValObj);
            }
            else
            {
                return;
            }
            // Read-modify-write: the whole block is fetched, only the three angle slots change,
            // and the full block is sent back so the other compensation values stay as they were.
            M_COMPENSATIONPARAMETERS arrangeAxial = (M_COMPENSATIONPARAMETERS)tempValObj;
            arrangeAxial.dCompensationParameters[_gravIndexInComp[0]] = grvaAlpha;
            arrangeAxial.dCompensationParameters[_gravIndexInComp[1]] = grvaBeta;
            arrangeAxial.dCompensationParameters[_gravIndexInComp[2]] = grvaGamma;

            BLL.Core.Command.SetData(configPath, (uint)M_Config_Param_Index.COMPENSATION_PARAMSRTERS, arrangeAxial);
        }
        /// <summary>
        /// Mirror of SetInstallPara. It zeroes the angles when disconnected, leaves the caller's
        /// values untouched for robot types other than RBTYPE_DELTA_A, and otherwise copies the
        /// three slots named in _gravIndexInComp.
        /// </summary>
        private void GetInstallPara(ref double grvaAlpha, ref double grvaBeta, ref double grvaGamma)
        {
            if (!Controller.IsConnected())
            {
                grvaAlpha = 0;
                grvaBeta = 0;
                grvaGamma = 0;
                return;
            }
            string robotPath = BLL.Core.Command.GetItemPathCode(Controller.PathCode, BLL.Core.CoreParam.RobotPath);
            string paramRootPath = BLL.Core.Command.GetItemPathCode(robotPath, MarsScriptPathCode.ROBOT_PARAM);
            string configPath = BLL.Core.Command.GetItemPathCode(paramRootPath, MarsScriptPathCode.ROBOT_CONFIG_PARAM);
            object tempValObj = new object();

            if (Controller.RobotCollect.CurrentRobot.RobotType == M_RBTTYPE_E.RBTYPE_DELTA_A)
            {
                BLL.Core.Command.GetData(configPath, (uint)M_Config_Param_Index.COMPENSATION_PARAMSRTERS, ref tempValObj);
            }
            else
            {
                return;
            }

            M_COMPENSATIONPARAMETERS arrangeAxial = (M_COMPENSATIONPARAMETERS)tempValObj;
            grvaAlpha = Convert.ToDouble(arrangeAxial.dCompensationParameters[_gravIndexInComp[0]]);
            grvaBeta = Convert.ToDouble(arrangeAxial.dCompensationParameters[_gravIndexInComp[1]]);
            grvaGamma = Convert.ToDouble(arrangeAxial.dCompensationParameters[_gravIndexInComp[2]]);
        }

        /// <summary>
        /// Compares the angles with each preset in turn using
        /// NumberHelper.IsDoubleEqualWithPrecision, and the first full match wins. Example: (180,
        /// 0, 0) gives Revert, (0, -90, 0) gives SideUp, and (45, 0, 0) matches nothing and stays
        /// Other.
        /// </summary>
        private InstallType GetInstallType(double grvaAlpha, double grvaBeta, double grvaGamma)
        {
            InstallType installType = InstallType.Other;
            if (NumberHelper.IsDoubleEqualWithPrecision(grvaAlpha, _normalPara[0])
                && NumberHelper.IsDoubleEqualWithPrecision(grvaBeta, _normalPara[1])
                && NumberHelper.IsDoubleEqualWithPrecision(grvaGamma, _normalPara[2]))
            {
                installType = InstallType.Normal;
            }
            else if(NumberHelper.IsDoubleEqualWithPrecision(grvaAlpha, _revertPara[0])
                && NumberHelper.IsDoubleEqualWithPrecision(grvaBeta, _revertPara[1])
                && NumberHelper.IsDoubleEqualWithPrecision(grvaGamma, _revertPara[2]))
            {
                installType = InstallType.Revert;
            }
            else if (NumberHelper.IsDoubleEqualWithPrecision(grvaAlpha, _sideUpPara[0])
                && NumberHelper.IsDoubleEqualWithPrecision(grvaBeta, _sideUpPara[1])
                && NumberHelper.IsDoubleEqualWithPrecision(grvaGamma, _sideUpPara[2]))
            {
                installType = InstallType.SideUp;
            }
            else if (NumberHelper.IsDoubleEqualWithPrecision(grvaAlpha, _sideDownPara[0])
                && NumberHelper.IsDoubleEqualWithPrecision(grvaBeta, _sideDownPara[1])
                && NumberHelper.IsDoubleEqualWithPrecision(grvaGamma, _sideDownPara[2]))
            {
                installType = InstallType.SideDown;
            }
            else if (NumberHelper.IsDoubleEqualWithPrecision(grvaAlpha, _sideInPara[0])
               && NumberHelper.IsDoubleEqualWithPrecision(grvaBeta, _sideInPara[1])
               && NumberHelper.IsDoubleEqualWithPrecision(grvaGamma, _sideInPara[2]))
            {
                installType = InstallType.SideIn;
            }
            else if (NumberHelper.IsDoubleEqualWithPrecision(grvaAlpha, _sideOutPara[0])
               && NumberHelper.IsDoubleEqualWithPrecision(grvaBeta, _sideOutPara[1])
               && NumberHelper.IsDoubleEqualWithPrecision(grvaGamma, _sideOutPara[2]))
            {
                installType = InstallType.SideOut;
            }

            return installType;
        }

        /// <summary>
        /// Reports 0 when disconnected; otherwise the flag comes from the MController singleton.
        /// </summary>
        private void GetInstallMonitorState(ref ushort state)
        {
            if (!Controller.IsConnected())
            {
                state = 0;
                return;
            }
            MelraLia.MController.GetInstance().MGetInstallMonitoringState(ref state);
        }
    }
}
