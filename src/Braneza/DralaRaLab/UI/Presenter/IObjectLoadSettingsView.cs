/*
 * Declares a settings child view that shows a picture named by a string, expands its groups and
 * initialises a wizard.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IObjectLoadSettingsView:IParamSettingsChildView,IView
    {
        void ShowImage(string picture);

        void ExpandAllGroups();

        void InitWizardControl();
    }
}
