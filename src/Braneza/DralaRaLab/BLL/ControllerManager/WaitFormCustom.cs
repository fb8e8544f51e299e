using System;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using Braneza.DralaRaLab.UI.View;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 等待框：长时操作期间在所属窗体上显示标题与进度描述
    /// </summary>
    public class WaitFormCustom : IDisposable
    {
        private readonly SplashScreenManager _splashScreenMgr;

        public WaitFormCustom(Form parentForm = null)
        {
            _splashScreenMgr = new SplashScreenManager(parentForm, typeof(FrameWaiting), true, true);
        }

        /// <summary>
        /// 显示等待框
        /// </summary>
        public void ShowForm(string caption, string description)
        {
            if (!_splashScreenMgr.IsSplashFormVisible)
                _splashScreenMgr.ShowWaitForm();
            _splashScreenMgr.SetWaitFormCaption(caption);
            _splashScreenMgr.SetWaitFormDescription(description);
        }

        /// <summary>
        /// 更新描述
        /// </summary>
        public void UpdateDescription(string description)
        {
            _splashScreenMgr.SetWaitFormDescription(description);
        }

        /// <summary>
        /// 关闭等待框
        /// </summary>
        public void CloseForm()
        {
            _splashScreenMgr.CloseWaitForm();
        }

        public void Dispose()
        {
            CloseForm();
            _splashScreenMgr.Dispose();
        }
    }
}
