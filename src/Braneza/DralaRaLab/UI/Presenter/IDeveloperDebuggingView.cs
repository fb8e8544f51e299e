/*
 * Settings child view with two toggles, each set from a DeveloperSwitchSts. Their getters return
 * int and sbyte rather than the enum.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IDeveloperDebuggingView : IParamSettingsChildView, IView
    {
        int GetAxisNumNoDiffernceToggle();
        void SetAxisNumNoDiffernceToggle(DeveloperSwitchSts toggleSwitchStatus);

        sbyte GetOSDiagnosisToggle();
        void SetOSDiagnosisToggle(DeveloperSwitchSts toggleSwitchStatus);
    }
}
