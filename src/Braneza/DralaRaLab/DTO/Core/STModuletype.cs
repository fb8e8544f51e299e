using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// Nodes on the way to the absolute zero points and the interference regions (the
    /// data-item tree: system configuration, robot configuration, then the machine-zero or motion
    /// parameter node).
    /// </summary>
    public enum STModuletype : uint
    {
        A2RobotData_CLASSID = NodeItemType.SYS_CONFIG,
        A3RobotAxis_CLASSID = NodeItemType.ROBOT_CONFIG,
        A4AxisAbsZeroPointSet_CLASSID = NodeItemType.MACHINEZERO,
        A4AxisInteRgion_CLASSID = NodeItemType.MOTION,
    }

    /// <summary>
    /// Data of those nodes; the recorded zero-point list, which no node answers, is numbered 1.
    /// </summary>
    public enum STMemberItem : uint
    {
        A4AxisAbsZeroPointSet_dbValue = MachineZeroParametersParaType.ABS_ZERO_POINT,
        A3RobotAxis_LstAbsZeroPointSet = 1,
        A4AxisInteRgion_bActEnabled = MotionParametersParaType.INTERFERENCE_REGION_UFLAG,
        A4AxisInteRgion_axisInterferenceRegion = MotionParametersParaType.INTERFERENCE_REGION_SET,
    }
}
