/*
 * Declares a settings child view whose one member, SetCheckState, takes a bool.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISelfLearningVibrationControlView : IParamSettingsChildView, IView
    {
        void SetCheckState(bool visible);
    }
}
