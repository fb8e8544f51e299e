namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Child types and parameter ids of the robot's parameter nodes on the data-item bus
    /// (Command.GetItemPathCode / GetData / SetData) that automatic homing reads and writes.
    /// </summary>
    public interface IPathCode
    {
        public enum EPathCodeRobotAllParams : uint
        {
            PC_ROBOT_JOINT_PARAM = 1,
            PC_ROBOT_MACHINE_PARAM = 2
        }

        public enum EPathCodeMachineParam : uint
        {
            PC_MACHINE_ZERO = 1
        }

        public enum EPathCodeMachineZero : uint
        {
            PC_MACHINEZERO_REFERENCE_ZERO_POINT = 1,
            PC_MACHINEZERO_READ_ABS_ENCODER = 2,
            PC_MACHINEZERO_HOMING_RESULT = 3,
            PC_MACHINEZERO_HOMING_CONTROL = 4,
            PC_MACHINEZERO_HOME_OFFSETS = 5,
            PC_MACHINEZERO_RECORD_FLAG = 6
        }
    }
}
