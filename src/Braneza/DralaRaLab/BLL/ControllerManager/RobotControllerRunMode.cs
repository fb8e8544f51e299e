using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// The controller's run modes as ModeSwitchHandler names them; the values are the controller's
    /// own (M_RunMode) that the RUNMODE parameter reports.
    /// </summary>
    public enum RobotControllerRunMode
    {
        Unknown = M_RunMode.RUN_MODE_UNKNOW,
        /// <summary>手动 (teach)</summary>
        Manual = M_RunMode.RUN_MODE_TEACH,
        /// <summary>自动 (play-back)</summary>
        Auto = M_RunMode.RUN_MODE_REAPPEAR,
        /// <summary>单步示教 (teach check)</summary>
        SingleStepTeach = M_RunMode.RUN_MODE_TEACH_CHECK,
        /// <summary>连续示教 (teach run)</summary>
        ContinousTeach = M_RunMode.RUN_MODE_TEACH_RUN,
        /// <summary>回零 (homing)</summary>
        Home = M_RunMode.RUN_MODE_HOMING
    }
}
