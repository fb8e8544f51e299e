namespace Braneza.DralaRaLab.UI.View
{
    public partial class DataView
    {
        /// <summary>
        /// Shows the wizard panel and its splitter again after HideWizardPanel.
        /// </summary>
        public void ShowWizardPanel()
        {
            panelWizard.Show();
            splitter.Show();
        }
    }
}
