/*
 * Declares a settings child view that shows an image by name, expands its groups and initialises a
 * wizard.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IToolLoadSettingsView : IParamSettingsChildView, IView
    {
        void ShowImage(string imageName);

        void ExpandAllGroups();

        void InitWizardControl();
    }
}
