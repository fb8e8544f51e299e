/*
 * Loads and saves two motion parameters on the controller: the vibration suppression mode and the
 * alarm sensitivity class. Both are read and written through the motion node path that GetPathCode
 * builds from the controller's path code. Each parameter is handled on its own, so one failing
 * does not stop the other, and the view is only set to values the controller accepted or returned.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class VibrationSuppressionPresenter : SimpleParamPresenter<IVibrationSuppressionView>
    {
        private IVibrationSuppressionView _view;

        public Controller Controller { get; set; }

        public VibrationSuppressionPresenter(IVibrationSuppressionView view) : base(view)
        {
            _view = view;
        }

        /// <summary>
        /// Descends from the controller node through system config and robot config to the motion
        /// node.
        /// </summary>
        private string GetPathCode()
        {
            string path_code = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            path_code = Command.GetItemPathCode(path_code, (uint)NodeItemType.ROBOT_CONFIG);
            path_code = Command.GetItemPathCode(path_code, (uint)NodeItemType.MOTION);
            return path_code;
        }

        /// <summary>
        /// While the robot is enabled the save is refused: a warning is logged and an exception is
        /// thrown. Both selections must be known, otherwise a warning is logged and nothing is
        /// written. After the two writes the controller is asked to persist its data, even if a
        /// write failed.
        /// </summary>
        public override void SaveData(object sender, EventArgs e)
        {
            if (Controller.EnableState)
            {
                Logger.PrintTranslatedWarning("请在非使能状态下设置振动抑制参数，本次操作无效");
                throw new Exception();
            }
            VibCtrlSwitch vibrationSuppressionSwitch = View.GetSwitchSelection();
            if (vibrationSuppressionSwitch == VibCtrlSwitch.Unknown)
            {
                Logger.PrintTranslatedWarning("请选择一种振动抑制方式");
                return;
            }
            GryoErrSenClass sen = View.GetSenClassSelection();
            if (sen == GryoErrSenClass.Unknown)
            {
                Logger.PrintTranslatedWarning("请选择一种报警灵敏度等级");
                return;
            }

            if (null == Controller)
                return;

            // 写到控制器
            ushort value = Convert.ToUInt16(vibrationSuppressionSwitch.GetHashCode());
            // The enum's hash code, converted to ushort, is the value written. The view is set
            // only when the write returns 0; any other return code is logged.
            int nResult = Command.SetData(GetPathCode(), (uint)MotionParametersParaType.VIB_CTRL_MODE, value, null);
            if (0 != nResult)
                Logger.PrintWarning(DTOTools.GTR("保存振动抑制开关状态失败，返回值={0}").Replace("{0}", nResult.ToString()));
            else
            {
                View.SetSwitch(vibrationSuppressionSwitch);
                Logger.PrintTranslatedMessage("保存振动抑制开关状态成功");
            }

            // Reuses value for the sensitivity class, converted the same way.
            value = Convert.ToUInt16(sen.GetHashCode());
            nResult = Command.SetData(GetPathCode(), (uint)MotionParametersParaType.GRYO_ERR_SEN_MODE, value, null);
            if (0 != nResult)
                Logger.PrintWarning(DTOTools.GTR("保存数据采集板报警等级失败，返回值={0}").Replace("{0}", nResult.ToString()));
            else
            {
                View.SetSenClass(sen);
                Logger.PrintTranslatedMessage("保存数据采集板报警等级成功");
            }

            // 刷掉数据
            Controller.SaveFlieCommand();
            Logger.LogTranslatedOperation("控制器参数配置->运动参数->振动抑制->保存");
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData(object sender, EventArgs e)
        {
            // Skipped when there is no controller or no connection. Each read is done separately,
            // and the raw value is unboxed as ushort and mapped to the enum before the view is
            // set.
            if (null == Controller || !Controller.IsConnected())
                return;

            object switchdata = new object();
            int result = Command.GetData(GetPathCode(), (uint)MotionParametersParaType.VIB_CTRL_MODE, ref switchdata, null);
            if (0 != result)
                Logger.PrintWarning(DTOTools.GTR("读取振动抑制开关状态失败，返回值={0}").Replace("{0}", result.ToString()));
            else
                View.SetSwitch((VibCtrlSwitch)Enum.ToObject(typeof(VibCtrlSwitch), (ushort)switchdata));

            object senData = new object();
            result = Command.GetData(GetPathCode(), (uint)MotionParametersParaType.GRYO_ERR_SEN_MODE, ref senData, null);
            if (0 != result)
                Logger.PrintWarning(DTOTools.GTR("读取报警灵敏度等级失败，返回值={0}").Replace("{0}", result.ToString()));
            else
                View.SetSenClass((GryoErrSenClass)Enum.ToObject(typeof(GryoErrSenClass), (ushort)senData));

            Logger.LogTranslatedOperation("控制器参数配置->运动参数->振动抑制->刷新");
        }
    }
}
