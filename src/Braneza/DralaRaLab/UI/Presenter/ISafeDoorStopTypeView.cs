/*
 * Declares a settings child view that gets and sets a SafeDoorTrigedStopType and returns the label
 * of the current type.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISafeDoorStopTypeView : IParamSettingsChildView, IView
    {
        SafeDoorTrigedStopType GetTypeSelection();
        void SetType(SafeDoorTrigedStopType trigType);
        string GetCurTypeLabel();
    }
}
