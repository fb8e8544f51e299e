namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Joint torque protection page; its presenter redraws it through ViewShowRefresh after each read.
    /// </summary>
    public interface ITorqueProtectionView : IParamSettingsChildView, IView
    {
    }
}
