namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>The emergency-stop state as Controller.GetEmergenceState reports it: 1 while the stop is on.</summary>
    public enum EemergencyModes : byte
    {
        ESConnected = 1
    }
}
