/*
 * Describes the connected controller. A Controller is set and read back, and the connection flag
 * and FTP port can be changed. The other members are checks on mode, program, authority, emergency
 * and debug state, and the IP address.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService
{
    public interface IControllerInfo
    {
        bool IsConnected { get; set; }
        int FtpPort { get; set; }
        void SetController(Controller controller);

        Controller GetController();

        string GetControllerVersion();

        /// <summary>
        /// Turns a version string, such as one from GetControllerVersion, into an int.
        /// </summary>
        int GetNumFromVersion(string verison);

        bool CheckOperationIsAutoMode();

        bool CheckProgramIsRuning();

        bool ConfirmUserAuthority();


        bool ConfirmCtrlAuthority();


        int GetEmergenceState();

        bool CheckIsDebugState();

        string GetIPAddress();
    }
}
