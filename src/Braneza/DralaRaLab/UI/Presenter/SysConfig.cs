using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The data of the system configuration node (Command.GetData / SetData) that the system
    /// setting pages read and write: each takes the parameter type the node answers it under.
    /// </summary>
    public enum SysConfig : uint
    {
        ClearConfiguration = SystemConfigParaType.CLEAR_PLC_CONFIG,
        DynamicBreakingSwitch = SystemConfigParaType.DYN_BRAKE,
        EmgStopType = SystemConfigParaType.EMG_STOP_TYPE,
        EmgTrigType = SystemConfigParaType.EMG_TRIG_TYPE,
        ExIoFlyShot = SystemConfigParaType.FLY_SHOT_IO,
        NoDifferenceSwitch = SystemConfigParaType.AXISNUMNODIFFERENCE,
        SysTimeRead = SystemConfigParaType.CONTROLLER_TIME,
        SysTimeSet = SystemConfigParaType.CONTROLLER_TIME,
    }

    /// <summary>
    /// The nodes of the data-item tree under a controller that the system setting pages address
    /// (Command.GetItemPathCode).
    /// </summary>
    public static class DTOPathLib
    {
        public const uint pathSystemConfig = (uint)NodeItemType.SYS_CONFIG;
    }
}
