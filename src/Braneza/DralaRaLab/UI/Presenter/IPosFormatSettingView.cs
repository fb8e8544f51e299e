/*
 * Declares a view that adds only InitControls to IView.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IPosFormatSettingView : IView
    {
        void InitControls();
    }
}
