/*
 * Final wizard page contract that exposes its synchronization context and a call to close the
 * wizard.
 */
using System.Threading;
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IFinishPageView : IWizardPage
    {
        SynchronizationContext SyncContext { get; }
        void CloseWizard();
    }
}
