/*
 * Declares a wizard page holding a read-write RobotInstallRange. It exposes its
 * SynchronizationContext so work can be posted to the page's thread.
 */
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IRangeSelectPageView : IWizardPage
    {
        RobotInstallRange Range { get; set; }

        void PageCompleted();

        System.Threading.SynchronizationContext SyncContext { get; }
    }
}
