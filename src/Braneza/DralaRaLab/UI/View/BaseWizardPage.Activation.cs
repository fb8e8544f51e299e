namespace Braneza.DralaRaLab.UI.View
{
    public partial class BaseWizardPage
    {
        /// <summary>
        /// Runs when the wizard makes this page the current one; a page overrides it to load what
        /// it shows.
        /// </summary>
        public virtual void OnActivated()
        {
        }
    }
}
