namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Simulator page.
    /// </summary>
    public interface ISimulatorView : IView
    {
    }
}
