using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Base of the pages of the update wizard. A page reports to the wizard's manager (the one
    /// WizardManager of the program) when it is complete, so the manager can offer the next page.
    /// </summary>
    public partial class BaseWizardPage : XtraUserControl
    {
        /// <summary>
        /// The manager of the wizard this page belongs to. After the wizard's data is cleared this
        /// is the fresh manager that replaces it.
        /// </summary>
        protected WizardManager WizardManager
        {
            get { return WizardManager.Instance; }
        }
    }
}
