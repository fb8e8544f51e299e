/*
 * Base diagnostic view contract whose only member refreshes controls from an untyped object.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IComSystemDiagnoseView:IView
    {
        void RefreshControls(object obj);
    }
}
