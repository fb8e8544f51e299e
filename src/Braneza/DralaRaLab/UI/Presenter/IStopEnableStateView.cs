/*
 * Declares a settings child view that gets and sets an MStopEnableState.
 */
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IStopEnableStateView : IParamSettingsChildView, IView
    {
        MStopEnableState GetState();
        void SetState(MStopEnableState state);
    }
}
