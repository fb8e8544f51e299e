namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Torque model rectification page.
    /// </summary>
    public interface ITorqueModelRectifyView : IParamSettingsChildView, IView
    {
    }
}
