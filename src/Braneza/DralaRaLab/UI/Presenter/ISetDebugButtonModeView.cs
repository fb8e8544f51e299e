/*
 * Declares a settings child view that gets and sets a DebugButtonMode.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISetDebugButtonModeView : IParamSettingsChildView, IView
    {
        DebugButtonMode GetTypeSelection();
        void SetMode(DebugButtonMode debugButtonMode);
    }
}
