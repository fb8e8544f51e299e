/*
 * Declares a settings child view that shows an image by name and has a write-only RobotName.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IRobotSettingsView:IParamSettingsChildView, IView
    {
        void ShowImage(string imageName);

        string RobotName { set; }
    }
}
