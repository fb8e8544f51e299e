/*
 * Edits the current robot's absolute zero point through a one-entry parameter grid. RefreshData
 * reads the parameter collection from the controller and makes it entry 0 of ParameterCollect. The
 * value-fetching methods then change that entry in place and redraw the grid, so they need a
 * refresh to have run first. SaveData writes the entry back only after the controller passes the
 * enable and emergency-stop checks.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class AbsoluteZeroPointSettingsPresenter : SimpleParamPresenter<IAbsoluteZeroPointSettingsView>
    {
        public Controller Controller { get; set; }

        public AbsoluteZeroPointSettingsPresenter(IAbsoluteZeroPointSettingsView view) : base(view)
        {
        }

        #region 控件事件

        public override void SaveData(object sender, EventArgs e)
        {
            // A refused save is signalled by throwing a bare Exception after the warning, so
            // nothing is written and the save is not logged.
            if (Controller.EnableState)
            {
                Logger.PrintTranslatedWarning("请在非使能状态下设置绝对零点，本次操作无效");
                throw new Exception();
            }

            if (Controller != null)
                //   检查控制器是否处于急停状态
                if (Controller.GetEmergenceState() != 1)
                {
                    Logger.PrintTranslatedWarning("请在急停状态下设置绝对零点，本次操作无效");
                    throw new Exception();
                }

            foreach (var paramCollection in ParameterCollect)
            {
                paramCollection.SetParameter();
            }

            Logger.LogTranslatedOperation("控制器参数配置->零点设置->绝对零点->保存");
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            ClearParameters();
            ParameterCollect.Add(GetAbsZeroPointParam());
            LoadParamToDataTable();

            Logger.LogTranslatedOperation("控制器参数配置->零点设置->绝对零点->刷新");
        }

        public void GetCurrentValue()
        {
            if (Controller.RunMode() == (int)RobotControllerRunMode.Auto)
            {
                Logger.PrintTranslatedMessage("自动模式下，不允许取绝对零点");
                return;
            }

            // Entry 0 is the one collection RefreshData added; if it is null or of another type,
            // the call does nothing.
            var param = ParameterCollect[0] as AbsZeroPointParam;
            if (param == null)
            {
                return;
            }

            param.SetCurrentValue();
            RefreshGrid();
        }

        public void GetCurrentValueSingleAxis(int axisIndex)
        {
            if (Controller.RunMode() == (int)RobotControllerRunMode.Auto)
            {
                Logger.PrintTranslatedMessage("自动模式下，不允许取绝对零点");
                return;
            }

            var param = ParameterCollect[0] as AbsZeroPointParam;
            if (param == null)
                return;

            param.SetCurrentValueSingleAxis(axisIndex);
            RefreshGrid();
        }

        /// <summary>
        /// Unlike the two fetch methods, restoring defaults has no run-mode check, so it also works
        /// in Auto mode.
        /// </summary>
        public void GetDefaultValue()
        {
            var param = ParameterCollect[0] as AbsZeroPointParam;
            if (param == null)
            {
                return;
            }

            param.SetDefaultValue();
            RefreshGrid();
        }

        #endregion

        #region 处理事件

        public ParameterCollection GetAbsZeroPointParam()
        {
            var usedRobot = Controller.RobotCollect.CurrentRobot;
            var absZeroPoint = usedRobot.GetAbsZeroPointParam();

            absZeroPoint?.GetParameter();

            return absZeroPoint;
        }

        #endregion
    }
}
