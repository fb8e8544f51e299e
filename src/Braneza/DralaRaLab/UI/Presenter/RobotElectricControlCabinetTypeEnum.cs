namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Cabinet kinds compared with Controller.ElectricControlCabinetType.
    /// </summary>
    public enum RobotElectricControlCabinetTypeEnum
    {
        /// <summary>
        /// Its number is not in the code; 9 follows CabinetType.PlsCabinet (8).
        /// </summary>
        HS580 = 9
    }
}
