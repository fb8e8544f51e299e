/*
 * Declares a wizard page holding a read-write software package path.
 */
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IVersionSelectPageView : IWizardPage
    {
        string SoftPackagePath { get; set; }

        void PageCompleted();
    }
}
