/*
 * Settings child view that exposes a single M_LOGSWITCH_COLLECT value for reading and writing.
 */
using MelraLia;


namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IControllerDebugView : IParamSettingsChildView, IView
    {
        M_LOGSWITCH_COLLECT LogSwitchs { get; set; }
    }
}
