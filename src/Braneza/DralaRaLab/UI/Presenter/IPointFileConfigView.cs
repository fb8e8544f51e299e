/*
 * Declares a settings child view offering Initial and a message setter.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IPointFileConfigView : IParamSettingsChildView, IView
    {
        void Initial();

        void SetMsg(string msg);
    }
}
