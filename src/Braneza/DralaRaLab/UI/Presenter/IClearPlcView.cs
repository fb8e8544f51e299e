/*
 * Settings child view that adds only a settable Controller reference to its base contracts.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IClearPlcView: IParamSettingsChildView, IView
    {
        Controller Controller { get; set; }
    }
}
