/*
 * Contract for a settings child view whose offset mode is read and written as a single byte.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IArmOffsetModeView : IParamSettingsChildView, IView
    {
        byte GetArmOffsetMode();

        void SetArmOffsetMode(byte mode);

        void SetArmOffsetRadioVisible(bool state);
    }
}
