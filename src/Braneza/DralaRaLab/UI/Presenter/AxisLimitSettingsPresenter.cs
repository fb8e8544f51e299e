/*
 * Shows and saves the current robot's axis limit parameters. RefreshData reads them from the
 * controller into a single grid entry. SaveData writes every collection back and then has the
 * MController instance reread its data, so its cached copy follows the new limits.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using System;
using MelraLia;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class AxisLimitSettingsPresenter : SimpleParamPresenter<IAxisLimitSettingsView>
    {
        public Controller Controller { get; set; }

        public AxisLimitSettingsPresenter(IAxisLimitSettingsView view) : base(view)
        {
        }

        #region 控件事件

        public override void SaveData(object sender, EventArgs e)
        {
            foreach (var paramCollection in ParameterCollect)
            {
                paramCollection.SetParameter();
            }

            //更新DLL缓存
            MController.GetInstance().InitDataRead();

            Logger.LogTranslatedOperation("控制器参数配置->工作空间->轴极限设置->保存");
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            ClearParameters();
            var paramCollect = GetAxisLimitParameter();
            ParameterCollect.Add(paramCollect);
            LoadParamToDataTable();

            Logger.LogTranslatedOperation("控制器参数配置->工作空间->轴极限设置->刷新");
        }

        #endregion

        #region 处理事件

        public ParameterCollection GetAxisLimitParameter()
        {
            var usedRobot = Controller.RobotCollect.CurrentRobot;
            var axisLimit = usedRobot.GetAxisLimitParameter();

            // A robot may return no collection; it is then not read, and the null still goes into
            // ParameterCollect.
            axisLimit?.GetParameter();

            return axisLimit;
        }

        #endregion
    }
}
