/*
 * Settings child view with two bools: the chosen switch value and the current switch status.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IDynBrakeView : IParamSettingsChildView, IView
    {
        bool DynBrakeSwitch { get; set; }
        bool CurrentSwitchStatus { get; set; }
    }
}
