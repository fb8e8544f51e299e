namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The controller's test mode (Controller.RobotTestMode; 0 outside any test mode).
    /// </summary>
    public enum RobotTestModes
    {
        TestModeFactory = 1
    }
}
