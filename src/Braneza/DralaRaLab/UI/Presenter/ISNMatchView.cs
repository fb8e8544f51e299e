/*
 * Declares a settings child view that gets and sets a MatchSwitch. It can toggle refreshing of
 * reset progress and set that progress from a ResetSts.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISNMatchView : IParamSettingsChildView, IView
    {
        MatchSwitch GetSwitchSelection();
        void SetSwitch(MatchSwitch switchSts);
        void EnableResetProgressRefresh(bool enable);
        void SetProgress(ResetSts sts);
    }
}
