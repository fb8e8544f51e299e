namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// Result of the module-activation service calls (ModuleActivate): 0 is success, any other
    /// value the controller's error.
    /// </summary>
    public enum ModuleActivateErr
    {
        Success = 0,
    }

    /// <summary>
    /// Activation status of one feature as the controller reports it: 0 not activated, 1 activated,
    /// 2 selected for activation, -2 unknown (-1, the controller itself not activated, has no member).
    /// </summary>
    public enum ObjectModuleActivateStatus
    {
        EOmActivateUnknow = -2,
        EOmActivateNot = 0,
        EOmActivateSuccess = 1,
        EOmActivateFunction = 2,
    }
}
