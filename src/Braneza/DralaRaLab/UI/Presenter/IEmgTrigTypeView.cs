/*
 * Settings child view that reads and writes a single EmgTrigType selection.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IEmgTrigTypeView : IParamSettingsChildView, IView
    {
        EmgTrigType GetTypeSelection();
        void SetType(EmgTrigType trigType);
    }
}
