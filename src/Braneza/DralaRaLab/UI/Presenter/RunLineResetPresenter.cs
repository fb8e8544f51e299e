/*
 * Lets a user read and change the controller's run-line reset strategy. RefreshData reads the mode
 * through the control-authority object of the MController singleton and shows it in the view.
 * SaveData needs a Controller and a passing permission check before it writes the mode the view
 * holds. A failed read or write leaves the view showing NO. A successful write is followed by the
 * controller's file-save command, and then the view is set to the saved mode.
 */
using System;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 本类用于运行行号重置View的逻辑处理
    /// </summary>
    public class RunLineResetPresenter : SimpleParamPresenter<IRunLineResetView>
    {
        private IRunLineResetView _view;

        public Controller Controller { get; set; }

        public RunLineResetPresenter(IRunLineResetView view) : base(view)
        {
            _view = view;
        }
        private string GetPathCode()
        {
            if (Controller == null)
            {
                return null;
            }
            return Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
        }

        public override void SaveData(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数配置->系统设置->行号重置策略->保存"));
            // Controller is tested first because CheckOperationPromission dereferences it with no
            // null test of its own.
            if (Controller == null || !CheckOperationPromission())
            {
                return;
            }

            MRunLineResetMode selection = _view.GetMode();
            int ret = MController.GetInstance().GetControlAuthorityObject().MWriteRunLineResetMode(selection);
            if (ret != 0)
            {
                Logger.PrintError("下发行号重置策略参数失败");
                _view.SetMode(MRunLineResetMode.NO);
                return;
            }

            // Runs only after the write returned 0, so a rejected mode is never followed by a file
            // save.
            Controller.SaveFlieCommand();
            _view.SetMode(selection);
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数配置->系统设置->行号重置策略->刷新"));
            // NO is the starting value and also what the view shows when the read fails.
            MRunLineResetMode mode = MRunLineResetMode.NO;
            int ret = MController.GetInstance().GetControlAuthorityObject().MReadRunLineResetMode(ref mode);
            if (ret != 0)
            {
                Logger.PrintError("获取行号重置策略信息失败");
                _view.SetMode(MRunLineResetMode.NO);
                return;
            }
           _view.SetMode(mode);
        }

        /// <summary>
        /// 判断下发行号重置策略的操作权限
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckOperationPromission()
        {
            // The checks run in this order: connection, teach-pendant control authority,
            // manage-level user, teach run mode, then the debugging and enable checks with false.
            // The first one that fails returns false, and the save is dropped.
            if (!Controller.ConfirmConnected())
                return false;

            if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, true))
                return false;

            if (!Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_MANAGE))
                return false;

            if (!Controller.ConfirmRunMode(M_RunMode.RUN_MODE_TEACH))
                return false;

            if (!Controller.ConfirmDebugging(false))
                return false;

            if (!Controller.ConfirmEnable(false))
                return false;

            return true;
        }
    }
}
