/*
 * Settings child view for control authority. The current authority name is write-only, while the
 * selected M_CTL_AUTHORITY and a speed value are read-write. A waiting frame can be shown and
 * closed.
 */
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IControlAuthorityView : IParamSettingsChildView, IView
    {
        string CtrlAuthorityNameCurrent { set; }
        M_CTL_AUTHORITY CtrlAuthoritySelected { get; set; }
        int SpeedValue { get; set; }

        void ShowFrameWaiting(string caption, string description);
        void CloseFrameWaiting();

        void CloseView();

        string ParenFormCaption { get; }
    }
}
