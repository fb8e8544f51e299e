using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The commands and data of the controller node that the axis control panel sends and reads.
    /// The SCARA homing start, the joint go-to pair and the SCARA stop-state record have no
    /// command on the controller node: they are UNDEF, which the node refuses.
    /// </summary>
    public static class ECmdType
    {
        public const uint CMD_SET_TEACH_AXIS = (uint)CommandType.TEACH_AXIS;
        public const uint CMD_SET_PARAM_SCARA_HOME_START = (uint)CommandType.UNDEF;
        public const uint CMD_SET_JOINT_GO_TO = (uint)CommandType.UNDEF;
        public const uint CMD_GET_RUNMODE = (uint)RobotControllerParaType.RUNMODE;
        public const uint CMD_GET_PARAM_MOTION = (uint)RobotControllerParaType.MOTION_PARAM;
        public const uint CMD_SET_PARAM_MOTION_JOG_DISTANCE = (uint)RobotControllerParaType.SPEED_JOG_GRADE;
        public const uint CMD_SET_PARAM_MOTION_PARAM_JOG_DIS = (uint)RobotControllerParaType.JOG_PARAM;
        public const uint CMD_GET_PARAM_MOTION_PARAM_JOG_DIS = (uint)RobotControllerParaType.JOG_PARAM;
        public const uint CMD_SET_PARAM_MOTION_POINT_MOVE_SCALE = (uint)RobotControllerParaType.SPEED_GRADE;
        public const uint CMD_GET_PARAM_MOTION_POINT_MOVE_SCALE = (uint)RobotControllerParaType.SPEED_GRADE;
        public const uint CMD_GET_SCARA_STOP_STATE = (uint)CommandType.UNDEF;
        public const uint CMD_SET_SCARA_STOP_STATE = (uint)RobotControllerParaType.BRACK_RELIEVE_STS;
        public const uint CMD_SET_MOVE_TYPE = (uint)RobotControllerParaType.COORD_TYPE;
        public const uint CMD_SET_PARAM_MOTION_NUM_USR = (uint)RobotControllerParaType.WObj_ID;
        public const uint CMD_SET_PARAM_MOTION_NUM_TOOL = (uint)RobotControllerParaType.TOOL_ID;
        public const uint CMD_SET_MTION_CONTROL = (uint)RobotControllerParaType.CANCEL_STEP_MOVE;
    }
}
