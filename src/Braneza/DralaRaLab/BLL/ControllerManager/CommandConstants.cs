using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// The parameter ids the status handlers read from the controller item (Command.GetData on the
    /// controller's path code), and the controller's default port.
    /// </summary>
    public static class CommandConstants
    {
        /// <summary>The port the controller listens on unless one was set.</summary>
        public const ushort DefaultPortNumber = 3333;

        public const uint GetCommandsConnCtrlIP = (uint)RobotControllerParaType.IP_ADDR;

        public const uint GetCommandsConnCtrlPort = (uint)RobotControllerParaType.PORT;

        public const uint GetCommandsRunMode = (uint)RobotControllerParaType.RUNMODE;

        public const uint GetCommandsEmergenceState = (uint)RobotControllerParaType.EMERGENCE;

        public const uint GetCommandsErrorStopString = (uint)RobotControllerParaType.ERROR_STRING;

        public const uint GetCommandsWarningString = (uint)RobotControllerParaType.WARNING_STRING;

        /// <summary>Run state of the program (RobotMaintenanceVars.GetRobotControllerRunStatus).</summary>
        public const uint GetCommandsProgramStartState = (uint)RobotControllerParaType.RUN_STATUS;

        /// <summary>1 while the project must be synchronised again (GetRobotControllerNeedSyncState).</summary>
        public const uint GetCommandsModify = (uint)RobotControllerParaType.NEED_SYNC;

        /// <summary>The controller's project home folder (LineNumberChangeHandler).</summary>
        public const uint GetCommandsProjectPath = (uint)RobotControllerParaType.SOLUTION_HOME_DIR;
    }
}
