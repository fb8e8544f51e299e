namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Servo heartbeat page; its presenter redraws it through ViewShowRefresh.
    /// </summary>
    public interface IServoHeartView : IParamSettingsChildView, IView
    {
    }
}
