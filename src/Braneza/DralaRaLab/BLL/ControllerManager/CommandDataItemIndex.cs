using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>Child nodes of the controller on the data-item bus (Command.GetItemPathCode): the item tree's
    /// system-configuration and robot-configuration nodes.</summary>
    public enum CommandControllerDataItemIndex : uint
    {
        ControllerInstallParam = NodeItemType.SYS_CONFIG,
        MechUnits = NodeItemType.ROBOT_CONFIG
    }

    /// <summary>Child nodes of a mechanical unit on the data-item bus: the motion node (overheat data) and the
    /// machine-parameter node (ambient temperature and its calibration, the 环境参数 page's).</summary>
    public enum CommandMechUnitDataItemIndex : uint
    {
        AutoWarmUpMachine = NodeItemType.MOTION,
        TemperatrueCalib = NodeItemType.MACHINE_PARAMETER
    }

    /// <summary>Data items of a mechanical unit's automatic warm-up node: each axis's motor overheat ratio and the
    /// overheat support flag (which also decides whether the 环境参数 page is offered).</summary>
    public enum CommandMechUnitWarmUpMachineDataIndex : uint
    {
        IsOpen = MotionParametersParaType.ActualOverHeatRate,
        WarmUpMachineSupport = MotionParametersParaType.OVERHEAT_SUPPORT_FLAG
    }

    /// <summary>Data items of a mechanical unit's temperature-calibration node.</summary>
    public enum CommandMechUnitTemperatrueCalibIndex : uint
    {
        TemperatrueCalibFlag = MachineParametersParaType.AMBIENT_TEMPERATURE_PARAMETER
    }
}

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>Child nodes on the data-item bus below the controller: its model, the model's motion parameters and their torque-rectify node
    /// (the item tree's system-configuration, robot-configuration and motion nodes, NodeItemType).</summary>
    public enum DataItem : uint
    {
        机器人控制器模型 = NodeItemType.SYS_CONFIG,
        Robot_Motion_Para = NodeItemType.ROBOT_CONFIG,
        Robot_Motion_Para_TorqueRectify = NodeItemType.MOTION
    }

    /// <summary>Data items of the torque-rectify node: the coefficients and the auto-learn record (MotionParametersParaType).</summary>
    public enum MDataItemMapping : uint
    {
        para_TorqueRectify = MotionParametersParaType.TORQUE_MODEL_RECTIFY_PARA,
        para_TorqueRectifyAutoLearn = MotionParametersParaType.TORQUE_MODEL_RECTIFY_AUTO_LEARN
    }
}
