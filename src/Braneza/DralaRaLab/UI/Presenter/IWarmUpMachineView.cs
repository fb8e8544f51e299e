/*
 * Warm-up view that exchanges its whole parameter set as one M_WarmUpMachineParam.
 */
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{

    public interface IWarmUpMachineView : IParamSettingsChildView, IView
    {
        M_WarmUpMachineParam ViewParam { get; set; }
    }
}
