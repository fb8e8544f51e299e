/*
 * View contract with a save-immediately flag, an action that shows the main page, and a settable
 * synchronization context.
 */
using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ICraftFollowView : IView
    {
        bool CanSaveImmediatly { get; set; }

        // 点击主页面按钮
        void ShowMainPage();
        SynchronizationContext SyncContext { get; set; }
    }
}
