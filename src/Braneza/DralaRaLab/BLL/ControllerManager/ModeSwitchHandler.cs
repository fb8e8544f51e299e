/*
 * On a mode-switch callback, queries the controller's run mode. When the query succeeds, it logs a
 * translated message, refreshes the status view, switches the main menu strategy, and stores the
 * mode on the controller with debugging cleared. These steps run in that order and share the Mode
 * property set by the query. A failed query ends handling without any message.
 */
using System;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class ModeSwitchHandler : BusinessEventHandler 
    {
        public ModeSwitchHandler(Controller controller) : base(controller) 
        {
        }

        private int Mode
        {
            get;
            set;
        }

        public override void Handle(object eventParam)
        {
            try
            {
                if (!GetCurrentMode()) return;
                PrintMsg();
                UpdateToStateView();
                UpdateMenu();
                ResetDebugFlag();
            }
            catch (Exception exp)
            {
                Logger.PrintTranslatedError("获取当前模式失败");
                Logger.LogException(exp);
            }
        }

        private bool GetCurrentMode()
        {
            object objValue = new object();
            int dataSize = Command.GetData(Controller.PathCode, CommandConstants.GetCommandsRunMode, ref objValue);
            // A failed query reports nothing and skips all later steps.
            if (dataSize < 0)
            {
                return false;
            }
            // Unboxing needs a boxed int; another type throws into Handle's catch.
            Mode = (int)objValue;
            return true;
        }

        private void PrintMsg()
        {
            string msg;
            switch (Mode)
            {
                case (int)RobotControllerRunMode.Manual:
                    msg = DTOTools.GTR("已切换到手动模式");
                    break;
                case (int)RobotControllerRunMode.Auto:
                    msg = DTOTools.GTR("已切换到自动模式");
                    break;
                case (int)RobotControllerRunMode.SingleStepTeach:
                    msg = DTOTools.GTR("已切换到单步示教运行模式");
                    break;
                case (int)RobotControllerRunMode.ContinousTeach:
                    msg = DTOTools.GTR("已切换到连续示教运行模式");
                    break;
                case (int)RobotControllerRunMode.Home:
                    msg = DTOTools.GTR("已切换到回零模式");
                    break;
                // Any value outside the five listed modes, including Unknown, logs the
                // unknown-mode message.
                default:
                    msg = DTOTools.GTR("当前模式未知");
                    break;
            }
            Logger.PrintMessage(msg);
        }

        private void UpdateToStateView()
        {
            var rcStateService = ServiceLocator.Instance().GetService<IRCStateViewPresenterService>();
            rcStateService.RefreshRunMode(new RobotControllerState { RunMode = Mode });
        }

        private void UpdateMenu()
        {
            var mainViewService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            // A null service skips the menu update.
            if (mainViewService == null) return;
            int startStatus = RobotControllerStateReader.GetRobotControllerRunStatus(Controller.PathCode);
            if (Mode == (int) RobotControllerRunMode.Manual)
            {
                // Manual mode applies the teach menu strategy and, when the controller's run
                // status is start, applies the debug-start strategy after it.
                mainViewService.UpdateUiShowingStrategy("TeachModeMenuStrategy");
                if (RobotControllerStateReader.IsControllerStart(startStatus))
                {
                    mainViewService.UpdateUiShowingStrategy("DebugStartMenuStrategy");
                }
            }
            else if(Mode == (int)RobotControllerRunMode.Auto)
            {
                // Auto mode gets the reappear strategy; every other mode leaves the menu as it
                // was.
                mainViewService.UpdateUiShowingStrategy("ReappearModeMenuStrategy");
            }
        }

        private void ResetDebugFlag()
        {
            try
            {
                // Failures here are caught locally, so they log their own message rather than the
                // handler's general one.
                Controller.SetRunMode(Mode);
                Controller.IsDebugging = false;
            }
            catch (Exception exp)
            {
                Logger.PrintTranslatedError("调试标志设置失败");
                Logger.LogException(exp);
            }
        }
    }
}
