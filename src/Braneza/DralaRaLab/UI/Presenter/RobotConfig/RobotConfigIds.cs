using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.Presenter.RobotConfig
{
    /// <summary>Nodes under the robot node on the way to the robot configuration parameters.</summary>
    public static class MarsScriptPathCode
    {
        public const uint ROBOT_PARAM = (uint)NodeItemType.ROBOT_CONFIG;
        public const uint ROBOT_CONFIG_PARAM = (uint)NodeItemType.MACHINE_PARAMETER;
    }

    /// <summary>Data of the robot configuration parameter node.</summary>
    public enum M_Config_Param_Index : uint
    {
        COMPENSATION_PARAMSRTERS = MachineParametersParaType.COMPENSATION_PARAMETERS,
    }
}
