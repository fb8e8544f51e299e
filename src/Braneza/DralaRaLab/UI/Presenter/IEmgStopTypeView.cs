/*
 * Settings child view that reads and writes a single EmgStopType selection.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IEmgStopTypeView : IParamSettingsChildView, IView
    {
        EmgStopType GetTypeSelection();
        void SetType(EmgStopType stopType);
    }
}
