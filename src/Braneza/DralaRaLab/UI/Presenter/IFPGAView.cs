/*
 * Wizard page contract that adds a controller IP string and a call that marks the page completed.
 */
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IFPGAView : IWizardPage
    {
        string RcIp { get; set; }
        void PageCompleted();
    }
}
