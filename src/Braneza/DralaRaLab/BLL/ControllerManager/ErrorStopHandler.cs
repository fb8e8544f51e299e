/*
 * On an error-stop callback, takes the stop id from the event and, when the id is not negative,
 * logs it in hex together with the controller's error text. It then sets the error-stop flag in
 * the status view.
 */
using System;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class ErrorStopHandler : BusinessEventHandler 
    {
        public ErrorStopHandler(Controller controller) : base(controller) 
        {
        }

        private int StopId
        {
            get;
            set;
        }

        private string StopInfo
        {
            get;
            set;
        }

        public override void Handle(object eventParam)
        {
            try
            {
                // The event value must be a boxed int; anything else throws and is logged by the
                // catch.
                StopId = (int)eventParam;
                // A negative id skips the text lookup, and empty text prints nothing, but the view
                // refresh below still runs.
                if (StopId >= 0)
                {
                    if (GetStopInfo() && StopInfo.Length > 0)
                    {
                        // {0:X} formats in hex, e.g. id 4097 prints as 0x1001.
                        Logger.PrintError(string.Format("0x{0:X}, {1}", StopId, StopInfo));
                    }
                }
                UpDateToStateView();
            }
            catch (Exception exp)
            {
                Logger.PrintTranslatedError("错误停止信息获取失败");
                Logger.LogException(exp);
            }
        }

        private bool GetStopInfo()
        {
            object objValue = new object();
            int dataSize = Command.GetData(Controller.PathCode, CommandConstants.GetCommandsErrorStopString, ref objValue);

            if (dataSize < 0)
            {
                ErrorAnalyser.Parse(Controller.PathCode, DTOTools.GTR("错误停止信息获取失败"));
                return false;
            }
            StopInfo = (string)objValue;
            return true;
        }

        private void UpDateToStateView()
        {
            var rcStateService = ServiceLocator.Instance().GetService<IRCStateViewPresenterService>();
            // Any nonzero id, negative ones included, shows as an error stop; 0 clears it.
            rcStateService.RefreshErrorStop(new RobotControllerState {ErrorStop = StopId != 0});
        }
    }
}
