namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Craft-follow monitor (R25): working data and vision data side by side.
    /// </summary>
    public interface IMonitorCraftFollowViewR25 : IView
    {
    }
}
