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
