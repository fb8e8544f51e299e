/*
 * Shows and sets the controller's remote-stop line-reset state through the control-authority
 * object of the MController singleton. Refresh reads the state into the view and shows UNKNOWN if
 * the read fails. Save runs a chain of controller checks and then writes the state selected in the
 * view. On success it saves the file command, shows the new state, waits briefly and re-reads the
 * controller data. On a failed write the view shows UNKNOWN instead.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    ///功能: 远程停止后行号重置策略
    /// </summary>
    public class StopEnableStatePresenter : SimpleParamPresenter<IStopEnableStateView>
    {
        //视图
        private IStopEnableStateView _view;
        public Controller Controller { get; set; }

        //构造函数
        public StopEnableStatePresenter(IStopEnableStateView view) : base(view)
        {
            this._view = view;
        }

        /// <summary>
        /// 获取当前选中的模型树节点的节点路径
        /// </summary>
        /// <returns>选中的模型树节点的节点路径</returns>
        private string GetPathCode()
        {
            if (Controller == null)
            {
                return null;
            }
            // Returns null without a controller; otherwise it combines the controller's path code
            // with the StopEnableState node type.
            return Command.GetItemPathCode(Controller.PathCode, (uint)ParameterNodeType.StopEnableState);
        }

        /// <summary>
        /// 功能：保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {
            // The operation is logged before the checks, so refused saves are recorded too.
            Logger.LogOperation(DTOTools.GTR(@"控制器参数配置->系统设置->远程停止策略->保存"));
            // Save stops when no controller is set or when any permission check fails.
            if (Controller == null || !CheckOperationPromission())
            {
                return;
            }
            MStopEnableState stateNow = _view.GetState();

            //通信
            int errorIdNow = MelraLia.MController.GetInstance().GetControlAuthorityObject().WriteStopEnableState(stateNow);
            if (errorIdNow != 0)
            {
                Logger.PrintError(@"下发行号重置策略参数失败");
                // The view shows UNKNOWN rather than the attempted state, so it does not suggest
                // that the write took effect.
                _view.SetState(MStopEnableState.STOP_ENABLE_STATE_UNKNOWN);
            }
            else
            {
                Controller.SaveFlieCommand();
                _view.SetState(stateNow);
                // Sleep blocks the calling thread for 100 ms between saving and re-reading the
                // controller data.
                Thread.Sleep(100);
                //参数刷新，轨迹规划使用参数刷新
                MController.GetInstance().InitDataRead();
            }
        }

        /// <summary>
        /// 功能：刷新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR(@"控制器参数配置->系统设置->远程停止策略->刷新"));
            //获取参数
            MStopEnableState stopEnableState = MStopEnableState.STOP_ENABLE_STATE_UNKNOWN;
            int errorIdNow = MelraLia.MController.GetInstance().GetControlAuthorityObject().ReadStopEnableState(ref stopEnableState);
            if (errorIdNow != 0)
            {
                Logger.PrintError(@"获取行号重置策略信息失败");
                _view.SetState(MStopEnableState.STOP_ENABLE_STATE_UNKNOWN);
            }
            else
                _view.SetState(stopEnableState);
        }

        /// <summary>
        /// 检查是否允许编辑
        /// </summary>
        /// <returns>yes or not</returns>
        private bool CheckOperationPromission()
        {
            //检查通信
            if (!Controller.ConfirmConnected(true, true))
                return false;
            //检查权限
            if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, true))
                return false;
            //检查用户权限
            if (!Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_CUSTOMER, true))
                return false;
            //检查运行模式
            if (!Controller.ConfirmRunMode(M_RunMode.RUN_MODE_REAPPEAR, true))
                return false;
            //检查当前设备模式
            if (!Controller.ConfirmDebugging(false, true))
                return false;
            //检查当前设备使能
            if (!Controller.ConfirmEnable(false, true))
                return false;
            // This is reached only when all six Confirm checks pass, in order: connection,
            // teach-pad authority, customer user authority and reappear run mode, then the
            // debugging and enable checks, each called with false.
            return true;
        }
    }
}
