namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The controller's independent-axis reset state (MIndAxisStatus.GetSystemStatusIndRes).
    /// </summary>
    public enum IND_AXIS_RESET_STATUS
    {
        /// <summary>No reset has been run.</summary>
        IND_AXIS_RESET_NONE = 0,
    }
}
