/*
 * On a warning callback, takes the warning id from the event, fetches the controller's warning
 * text, logs both with the id in hex, and refreshes the warning flag in the status view. A failed
 * text query ends handling without a log line.
 */
using System;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class WarningEventHandler : BusinessEventHandler 
    {
        public WarningEventHandler(Controller controller) : base(controller) 
        {
        }

        private int WarningId
        {
            get;
            set;
        }

        private string Info
        {
            get;
            set;
        }

        public override void Handle(object eventParam)
        {
            try
            {
                // The event value must be a boxed int; another type throws and is logged.
                WarningId = (int)eventParam;
                if (!GetWarningInfo()) return;
                // {0:X} prints the id in hex without a prefix, e.g. 255 as FF.
                Logger.PrintMessage(string.Format("ErrorStop:{0:X}, {1}", WarningId, Info));
                UpdateToStateView();
            }
            catch (Exception exp)
            {
                Logger.PrintTranslatedError("警告信息获取失败");
                Logger.LogException(exp);
            }
        }

        private bool GetWarningInfo()
        {
            object objValue = new object();
            int dataSize = Command.GetData(Controller.PathCode, CommandConstants.GetCommandsWarningString, ref objValue);

            if (dataSize < 0)
            {
                return false;
            }
               
            Info = (string)objValue;
            return true;
        }

        private void UpdateToStateView()
        {
            var rcStateService = ServiceLocator.Instance().GetService<IRCStateViewPresenterService>();
            // Any nonzero id sets the warning flag; 0 clears it.
            rcStateService.RefreshErrorStop(new RobotControllerState { Warning = WarningId != 0 });
        }
    }
}
