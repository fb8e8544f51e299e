namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>Child nodes of the controller on the data-item bus (Command.GetItemPathCode).</summary>
    public enum CommandControllerDataItemIndex : uint
    {
        ControllerInstallParam = 1,
        MechUnits = 2
    }

    /// <summary>Child nodes of a mechanical unit on the data-item bus.</summary>
    public enum CommandMechUnitDataItemIndex : uint
    {
        AutoWarmUpMachine = 1,
        TemperatrueCalib = 2
    }

    /// <summary>Data items of a mechanical unit's automatic warm-up node.</summary>
    public enum CommandMechUnitWarmUpMachineDataIndex : uint
    {
        IsOpen = 1,
        WarmUpMachineSupport = 2
    }

    /// <summary>Data items of a mechanical unit's temperature-calibration node.</summary>
    public enum CommandMechUnitTemperatrueCalibIndex : uint
    {
        TemperatrueCalibFlag = 1
    }
}

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>Child nodes on the data-item bus below the controller: its model, the model's motion parameters and their torque-rectify node
    /// (the item tree's system-configuration, robot-configuration and motion nodes, NodeItemType).</summary>
    public enum DataItem : uint
    {
        机器人控制器模型 = 0x12000000,
        Robot_Motion_Para = 0x12010000,
        Robot_Motion_Para_TorqueRectify = 0x12010300
    }

    /// <summary>Data items of the torque-rectify node: the coefficients and the auto-learn record (MotionParametersParaType).</summary>
    public enum MDataItemMapping : uint
    {
        para_TorqueRectify = 0xD3,
        para_TorqueRectifyAutoLearn = 0xD2
    }
}
