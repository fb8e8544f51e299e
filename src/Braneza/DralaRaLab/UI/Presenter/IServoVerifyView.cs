/*
 * Declares a settings child view that gets and sets a ServoVerifySwitchSts.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IServoVerifyView : IParamSettingsChildView, IView
    {
        ServoVerifySwitchSts GetTypeSelection();
        void SetType(ServoVerifySwitchSts switchSts);
    }
}
