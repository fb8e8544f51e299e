using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// A robot controller of the workstation, known by the path code of its tree node
    /// (ControllerManager.RobotControllers). Connection and address come from the core's
    /// RobotController item on that path; authority is checked against the controller.
    /// Holds only what the field-bus pages use so far.
    /// </summary>
    public class Controller
    {
        public Controller(string pathCode)
        {
            PathCode = pathCode;
            RobotCollect = new RobotCollect(this);
            CraftManager = new CraftManager(this);
            UserAuthority = new UserAuthority(this);
            CtrlAuthority = new CtrlAuthority(this);
        }

        public string PathCode { get; private set; }

        /// <summary>
        /// Set from the IDE configuration when the robot type is refreshed (Robot.RefreshRobotTypeName).
        /// </summary>
        public string RobotName { get; set; }

        public int AxisCount { get; set; }

        public RobotCollect RobotCollect { get; private set; }

        public CraftManager CraftManager { get; private set; }

        public UserAuthority UserAuthority { get; private set; }

        public CtrlAuthority CtrlAuthority { get; private set; }

        public bool IsConnected()
        {
            RobotController item = RobotController.GetControllerItemOnPath(PathCode);
            return item != null && item.IsConnected();
        }

        /// <summary>
        /// The address the controller was connected with; empty when there is no controller item.
        /// </summary>
        public string Ip()
        {
            RobotController item = RobotController.GetControllerItemOnPath(PathCode);
            return item == null ? string.Empty : item.GetCurIpAddr();
        }

        /// <summary>
        /// True when the logged-in user mode is at least the one asked for; otherwise the refusal is
        /// logged when showTips is set.
        /// </summary>
        public bool ConfirmUserAuthority(M_EUSER_MODE authority, bool showTips = true)
        {
            if (UserAuthority.Authority >= authority) return true;
            if (showTips) Logger.PrintTranslatedMessage("用户权限不足");
            return false;
        }

        /// <summary>
        /// True when the controller reports the asked control authority; otherwise the refusal is
        /// logged when showTips is set.
        /// </summary>
        public bool ConfirmCtrlAuthority(M_CTL_AUTHORITY authority, bool showTips = true)
        {
            if (CtrlAuthority.GetAuthority() == authority) return true;
            if (showTips) Logger.PrintTranslatedMessage("控制权不符");
            return false;
        }
    }
}
