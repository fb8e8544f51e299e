/*
 * Declares a maintenance child view with data binding and a progress display. ShowProgressView
 * takes a caption plus an optional msgInfo and totalTime, and position and message are updated by
 * separate calls.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IRobotMaintenanceView: IParamSettingsChildView, IView
   {
        void BindData();
        void ShowProgressView(string caption, string msgInfo = "", int totalTime = 0);
        void FinishProgressView();
        void UpdateProgressPosition(int position);
        void UpdateProgressMsgInfo(string msgInfo);
        void EndProgress();
        void SetProgressBarVisiable(bool isVisiable);

    }
}
