/*
 * Gives plugins a wait dialog by forwarding each call to the IWorkstationViewPresenterService. The
 * service is resolved once, in the constructor, and kept for the instance's lifetime.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public class WaitDialog : IWaitDialog
    {
        /// <summary>
        /// Created at type initialization, so the presenter service must already be registered with
        /// the ServiceLocator when WaitDialog is first touched.
        /// </summary>
        private static readonly WaitDialog Sigleton = new WaitDialog();
        private IWorkstationViewPresenterService GetWaitService { get; }
        public static WaitDialog GetInstance()
        {
            return Sigleton;
        }
        /// <summary>
        /// The constructor is public, so code can also create separate instances, each resolving
        /// the service again at that moment.
        /// </summary>
        public WaitDialog()
        {
            GetWaitService = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
        }

        /// <summary>
        /// 关闭等待提示框界面
        /// </summary>
        public void CloseFrameWaiting()
        {
            GetWaitService.CloseFrameWaiting();
        }

        /// <summary>
        /// 关闭等待提示框界面
        /// </summary>
        public void CloseWaittingView()
        {
            GetWaitService.CloseWaittingView();
        }

        /// <summary>
        /// 显示等待框
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="description"></param>
        public void ShowFrameWaiting(string caption, string description)
        {
            GetWaitService.ShowFrameWaiting(caption, description);
        }

        /// <summary>
        /// 显示等待框
        /// </summary>
        /// <param name="showWaitting">等待框参数</param>
        public void ShowWaittingView(ShowWaitting showWaitting)
        {
            GetWaitService.ShowWaittingView(showWaitting);
        }

        /// <summary>
        /// 更新等待框信息
        /// </summary>
        /// <param name="description"></param>
        public void UpdateWaittingViewDescription(string description)
        {
            GetWaitService.UpdateWaittingViewDescription(description);
        }
    }
}
