/*
 * Declares a backup and update child view with the same progress calls as the maintenance view. It
 * adds a bool safety parameter check and an asynchronous file check by full name that returns
 * Task<bool>. It also offers a scope dialog that returns an int.
 */
using System.Threading.Tasks;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISystemBackupAndUpdateView: IParamSettingsChildView, IView
    {
        void ShowProgressView(string caption, string msgInfo = "", int totalTime = 0);
        void FinishProgressView();
        void UpdateProgressPosition(int position);
        void UpdateProgressMsgInfo(string msgInfo);
        void EndProgress();
        void SetProgressBarVisiable(bool isVisiable);

        bool CheckSafePara();

        Task<bool> CheckSystemUpdateFile(string fullName);

        int ShowLoadScopeDialog();
    }
}
