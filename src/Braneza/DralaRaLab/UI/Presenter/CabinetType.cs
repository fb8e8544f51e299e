namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Cabinet kinds the presenters compare Controller.ElectricControlCabinetType with.
    /// </summary>
    public enum CabinetType
    {
        /// <summary>
        /// Its number is not in the code; 8 follows the declared MElectricControlCabinetType values.
        /// </summary>
        PlsCabinet = 8
    }
}
