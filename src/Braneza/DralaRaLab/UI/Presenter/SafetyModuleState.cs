namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>The emergency-stop state as Controller.GetEmergenceState reports it: 1 while the stop is on.</summary>
    public enum SafetyModuleState
    {
        Emergency = 1
    }
}
