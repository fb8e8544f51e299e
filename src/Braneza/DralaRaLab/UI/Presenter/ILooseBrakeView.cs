/*
 * Settings child view that adds only a settable Controller reference.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ILooseBrakeView : IParamSettingsChildView, IView
    {
        Controller Controller { get; set; }

    }
}
