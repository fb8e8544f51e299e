/*
 * On an enable callback, reads the enable state from the controller, stores it on the controller,
 * logs it and refreshes the status view; the callback parameter is not used.
 */
using System;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class EnableStatusChangeHandler : BusinessEventHandler 
    {
        public EnableStatusChangeHandler(Controller controller) : base(controller) 
        {
        }

        private bool Enable
        {
            get;
            set;
        }

        public override void Handle(object eventParam)
        {
            try
            {
                Enable = Controller.IsEnabled();
                // Stored on the controller before logging and the view refresh, so the
                // controller's copy is current even if the refresh throws.
                Controller.EnableState = Enable;
                PrintMsg();
                UpdateToStateView();
            }
            catch (Exception exp)
            {
                Logger.PrintTranslatedError("使能信息获取失败");
                Logger.LogException(exp);
            }
        }

        private void PrintMsg()
        {
            Logger.PrintTranslatedMessage(!Enable?"控制器下使能":"控制器上使能");
        }

        private void UpdateToStateView()
        {
            var rcStateService = ServiceLocator.Instance().GetService<IRCStateViewPresenterService>();
            // Only the Enable field of the new state object is set.
            rcStateService.RefreshEnableState(new RobotControllerState {Enable = Enable});
        }
    }
}
