namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Basic point teach page of the vision calibration wizard.
    /// </summary>
    public interface IBasicPointTeachPage : IView
    {
    }
}
