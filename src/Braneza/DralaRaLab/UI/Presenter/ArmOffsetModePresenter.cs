/*
 * Shows and saves the controller's arm offset mode, and shows or hides the view's mode selector on
 * a 200 ms timer. The mode is read and written through the MController singleton. Saving also
 * needs the Controller property and user-management authority, while refreshes and controller
 * change notifications only read. OnViewDestroyed stops the timer, so it has to be wired to the
 * view's teardown.
 */
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Timers;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.ShowingStrategy;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ArmOffsetModePresenter : SimpleParamPresenter<IArmOffsetModeView>
    {
        private IArmOffsetModeView _view;
        /// <summary>
        /// Re-evaluates selector visibility every 200 ms from construction until OnViewDestroyed
        /// stops it.
        /// </summary>
        private Timer _timer;
        
        public BLL.ControllerManager.Controller Controller { get; set; }
       
        public ArmOffsetModePresenter(IArmOffsetModeView view) : base(view)
        {
            _view = view;

            MRobotControllerEvents controllerEvents = MController.GetInstance().GetRobotControllerEvents();
            // When the controller reports a mode change, RefreshMonitoringData updates the view
            // without any user action.
            controllerEvents.SignalArmOffsetModeChanged += OnUpdateArmOffsetMode;

            _timer = new Timer();
            _timer.Interval = 200;
            _timer.Elapsed += OnTimer;
            _timer.Start();
           
        }
        private void OnTimer(object sender, ElapsedEventArgs e)
        {
            // The radio buttons are hidden whenever IsInMonitoring returns true and shown
            // otherwise, checked again on every tick.
            if (IsInMonitoring())
            {
                _view.SetArmOffsetRadioVisible(false);
            }
            else
            {
                _view.SetArmOffsetRadioVisible(true);
            }
        }
        private string GetPathCode()
        {
            if (Controller == null)
            {
                return null;
            }

            return BLL.Core.Command.GetItemPathCode(Controller.PathCode, (uint)BLL.Core.NodeItemType.ROBOT_CONFIG);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            _timer.Stop();
            _timer.Close();
        }
        public override void SaveData(object sender, EventArgs e)
        {
            BLL.Log.Logger.LogOperation(DTOTools.GTR("控制器参数配置->系统设置->臂参数偏移模式->保存"));
            // The operation is logged before the checks, so an attempt without a Controller or
            // without USER_MANAGE authority is still recorded.
            if (Controller == null || !CheckOperationPromission())
            {
                return;
            }
            byte armOffsetMode = _view.GetArmOffsetMode();

            bool setResult = MController.GetInstance().SetArmOffsetMode(armOffsetMode);
            if (!setResult)
            {
                BLL.Log.Logger.PrintError(DTOTools.GTR("保存臂参数偏移模式失败，请确认连接状态或控制器版本是否匹配！"));
                return;
            }
            // Echoes the saved value back into the view only after the controller accepted it; on
            // failure the view keeps the user's selection.
            _view.SetArmOffsetMode(armOffsetMode);
        }
        public override void RefreshData(object sender, EventArgs e)
        {
            BLL.Log.Logger.LogOperation(DTOTools.GTR("控制器参数配置->系统设置->臂参数偏移模式->刷新"));
            byte armOffsetMode = 0;
            bool setResult = MController.GetInstance().GetArmOffsetMode(ref armOffsetMode);
            if (!setResult)
            {
                BLL.Log.Logger.PrintError(DTOTools.GTR("获取臂参数偏移模式失败，请确认连接状态或控制器版本是否匹配！"));
                return;
            }
            _view.SetArmOffsetMode(armOffsetMode);
        }
        private bool CheckOperationPromission()
        {
            if (!Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_MANAGE))
                return false;
            return true;
        }

        private void RefreshMonitoringData()
        {
            byte armOffsetMode = 0;
            // The return value is ignored here, so the view receives whatever the call leaves in
            // armOffsetMode, which starts at 0.
            MController.GetInstance().GetArmOffsetMode(ref armOffsetMode);
            _view.SetArmOffsetMode(armOffsetMode);
        }

        private void OnUpdateArmOffsetMode(object sender, EventArgs e)
        {
            RefreshMonitoringData();
        }
        private bool IsInMonitoring()
        {
            // True when the MController instance exists and its run status is STOP or PAUSE, or
            // when teach-pad control authority cannot be confirmed. When the instance is null,
            // only the authority check decides.
            if (!(MController.GetInstance() == null || (MController.GetInstance().GetRunStatus() != MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP
                    && MController.GetInstance().GetRunStatus() != MControllerRunStatus.CONTROLLER_RUN_STATUS_PAUSE))
                    || !Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, false))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
