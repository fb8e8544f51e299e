using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Presenter for the default axis count page (offline only): the robot's axis count kept in
    /// the IDE configuration, used from the next start.
    /// </summary>
    public class RobotJointSettingPresenter : Presenter<IRobotJointSettingView>
    {
        /// <summary>显示文本 → 轴数 (与单选框文本一致)</summary>
        public static readonly Dictionary<string, int> JointDict = new Dictionary<string, int>
        {
            { DTOTools.GTR("4 轴"), 4 },
            { DTOTools.GTR("6 轴"), 6 },
        };

        public RobotJointSettingPresenter(IRobotJointSettingView view) : base(view)
        {
        }

        /// <summary>
        /// 显示配置中的默认轴数
        /// </summary>
        public void GetRadioChecked()
        {
            View.RobotName = IdeConfig.Data.RobotName;
            View.SelectedItem = IdeConfig.Data.AxisCount;
            View.IsSelected = true;
        }

        /// <summary>
        /// Timer tick: tells whether the page may save (offline only) and whether the saved count
        /// waits for a restart.
        /// </summary>
        public void ActTimer()
        {
            string tip;
            if (View.Controller != null && View.Controller.IsConnected())
                tip = DTOTools.GTR("已连接状态下，不允许进行该操作");
            else if (View.Controller != null && View.Controller.AxisCount != IdeConfig.Data.AxisCount)
                tip = DTOTools.GTR("重启后生效");
            else
                tip = string.Empty;
            if (View.StrLabelStateTip != tip) View.StrLabelStateTip = tip;
        }

        /// <summary>
        /// 保存：sender为最后选中的单选框
        /// </summary>
        public void OnRadioCheckedChange(object sender, EventArgs e)
        {
            if (View.Controller != null && View.Controller.IsConnected())
            {
                View.StrLabelStateTip = DTOTools.GTR("已连接状态下，不允许进行该操作");
                return;
            }
            int axisCount;
            RadioButton radio = sender as RadioButton;
            if (radio == null || !radio.Checked || !JointDict.TryGetValue(radio.Text, out axisCount))
                axisCount = IdeConfig.Data.AxisCount;
            IdeConfig.Data.AxisCount = axisCount;
            IdeConfig.Save();
            View.SelectedItem = axisCount;
            View.StrLabelStateTip = DTOTools.GTR("保存成功，重启后生效");
        }
    }
}
