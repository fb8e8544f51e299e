namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The drive's emergency-stop state as Controller.GetEmergenceState reports it (0 while the
    /// stop is off, 1 while it is on).
    /// </summary>
    public enum EmergencyStopState
    {
        DRIVER_STOP_STATE_NOT_STOP = 0,
        DRIVER_STOP_STATE_NORMAL_STOP = 1
    }
}
