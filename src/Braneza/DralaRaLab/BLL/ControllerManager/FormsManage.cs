/*
 * Shows and closes the workstation's waiting frame through the workstation view presenter service.
 * Each call looks the service up again and quietly does nothing when it is not registered.
 */
using Braneza.DralaRaLab.BLL.Framework;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 窗体管理
    /// </summary>
    public class FormsManage
    {
        public static void CreateWaitingForm(string caption, string description)
        {
            IWorkstationViewPresenterService service = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            if (service == null)
                return;

            service.ShowFrameWaiting(caption, description);
        }

        public static void CloseWaitingForm()
        {
            IWorkstationViewPresenterService service = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            if (service == null)
                return;

            service.CloseFrameWaiting();
        }
    }
}
