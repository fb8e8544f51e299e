using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Child types and parameter ids of the robot's parameter nodes on the data-item bus
    /// (Command.GetItemPathCode / GetData / SetData) that automatic homing reads and writes: the controller's
    /// SYS_CONFIG > ROBOT_CONFIG > MACHINEZERO node and the data that node answers.
    /// </summary>
    public interface IPathCode
    {
        public enum EPathCodeRobotAllParams : uint
        {
            PC_ROBOT_JOINT_PARAM = NodeItemType.SYS_CONFIG,
            PC_ROBOT_MACHINE_PARAM = NodeItemType.ROBOT_CONFIG
        }

        public enum EPathCodeMachineParam : uint
        {
            PC_MACHINE_ZERO = NodeItemType.MACHINEZERO
        }

        public enum EPathCodeMachineZero : uint
        {
            PC_MACHINEZERO_REFERENCE_ZERO_POINT = MachineZeroParametersParaType.ABS_ZERO_POINT,
            PC_MACHINEZERO_READ_ABS_ENCODER = MachineZeroParametersParaType.ENCODER_MULTI_CIRCLE,
            PC_MACHINEZERO_HOMING_RESULT = MachineZeroParametersParaType.HOMING_RESULT,
            PC_MACHINEZERO_HOMING_CONTROL = MachineZeroParametersParaType.HOMING_OPT,
            PC_MACHINEZERO_HOME_OFFSETS = MachineZeroParametersParaType.HOME_OFFSET,
            PC_MACHINEZERO_RECORD_FLAG = MachineZeroParametersParaType.HOME_RECORD_FLAG
        }
    }
}
