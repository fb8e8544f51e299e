/*
 * Declares a settings child view whose RefreshTail returns an int.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISafeIOSettingView : IParamSettingsChildView, IView
    {
        int RefreshTail();
    }
}
