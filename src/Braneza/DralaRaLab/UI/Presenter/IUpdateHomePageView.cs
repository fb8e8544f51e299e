/*
 * Declares a wizard page with a completion call and its SynchronizationContext.
 */
using System.Threading;
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IUpdateHomePageView : IWizardPage
    {
        void PageCompleted();

        System.Threading.SynchronizationContext SyncContext { get; }
    }
}
