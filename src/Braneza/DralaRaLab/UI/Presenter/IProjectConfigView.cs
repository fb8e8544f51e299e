/*
 * Declares a settings child view that adds only Initial.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IProjectConfigView : IParamSettingsChildView, IView
    {
        void Initial();
    }
}
