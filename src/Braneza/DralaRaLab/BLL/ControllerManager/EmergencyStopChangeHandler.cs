/*
 * On an emergency-stop callback, queries the current emergency-stop state from the controller,
 * logs whether it was pressed or released, and pushes the state to the controller status view. The
 * callback's own parameter is not used, and a failed query ends handling once the error is
 * reported.
 */
using System;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class EmergencyStopChangeHandler : BusinessEventHandler 
    {
        public EmergencyStopChangeHandler(Controller controller) : base(controller) 
        {
        }

        private int EmergState
        {
            get;
            set;
        }

        public override void Handle(object eventParam)
        {
            try
            {
                if (!GetEmergenceState()) return;
                PrintMsg();
                UpdateToStateView();
            }
            catch (Exception exp)
            {
                Logger.PrintTranslatedError("急停变化信息获取失败");
                Logger.LogException(exp);
            }
        }

        private bool GetEmergenceState()
        {
            object objValue = new object();
            // A negative size means the query failed. The error goes through ErrorAnalyser, and
            // nothing is printed or refreshed.
            int dataSize = Command.GetData(Controller.PathCode, CommandConstants.GetCommandsEmergenceState, ref objValue);
            if (dataSize < 0)
            {
                ErrorAnalyser.Parse(Controller.PathCode, DTOTools.GTR("获取急停状态信息失败"));
                return false;
            }
            // Unboxing needs a boxed int; another type throws into Handle's catch.
            EmergState = (int)objValue;
            return true;
        }

        private void PrintMsg()
        {
            // Only 1 counts as pressed; any other value, e.g. 0 or 2, is logged as released and
            // shown as not stopped.
            Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedMessage((EmergState == 1)? "急停已按下" :"急停已松开");
        }

        private void UpdateToStateView()
        {
            var rcStateService = ServiceLocator.Instance().GetService<IRCStateViewPresenterService>();
            rcStateService.RefreshEmergency(new RobotControllerState
            {
                EmergencyStop = EmergState == 1
            });
        }
    }
}
