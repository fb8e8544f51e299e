/*
 * Declares a settings child view that gets and sets both a VibCtrlSwitch and a GryoErrSenClass.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IVibrationSuppressionView : IParamSettingsChildView, IView
    {
        VibCtrlSwitch GetSwitchSelection();
        void SetSwitch(VibCtrlSwitch trigType);

        GryoErrSenClass GetSenClassSelection();
        void SetSenClass(GryoErrSenClass trigType);
    }
}
