/*
 * Declares a wizard page holding RcIp as a string, with a completion call.
 */
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISafeHardwareView : IWizardPage
    {
        string RcIp { get; set; }

        void PageCompleted();
    }
}
