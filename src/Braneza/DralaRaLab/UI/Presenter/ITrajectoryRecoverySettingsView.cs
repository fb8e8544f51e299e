/*
 * Declares a settings child view holding a read-write M_TrajRecoveryParam.
 */
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ITrajectoryRecoverySettingsView : IParamSettingsChildView, IView
    {
        M_TrajRecoveryParam ViewParam { get; set; }
    }
}
