/*
 * Work origin settings view: current zero point index, group expansion, row selection, top row, a
 * flag for focus changes made by code, and width resizing.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{

    public interface IWorkOriginSettingsView : IParamSettingsChildView, IView
    {
        int GetCurrentZeroPointIndex();
        void ExpandGroups();

        void SelectCurrentRow();

        int TopRowIndex { get; set; }

        bool IsFocusedRowChangedByCode { get; set; }

        void ResizeWidth();
    }
}
