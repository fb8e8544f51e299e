/*
 * Declares a login dialog in which the Controller, the selected M_EUSER_MODE, the user mode text
 * and the current, old, backup, new and validation password strings are all read-write. It
 * refreshes login state, closes its frame, toggles the robot library button and shows an old
 * password.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IUserLoginView : IView
    {
        void UpdateUserLoginState();

        Controller Controller { get; set; }

        MelraLia.M_EUSER_MODE UserSelected { get; set; }

        string UserMode { get; set; }

        string PassWord { get; set; }

        string OldPassWord { get; set; }

        string backupPassword { get; set; }

        string NewPassWord { get; set; }
        string ValidPassWord { get; set; }
        void CloseFrame();

        void SetRobotLibButtonVisible(bool visible);

        void ShowOldPassword(string oldPassword);
    }
}
