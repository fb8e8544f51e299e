/*
 * IO label view contract. A row is picked by LabelType, IODirection, DataSize and index, while
 * tree nodes are focused and expanded by uint id.
 */
using DralaRa.Business.Model.Project;
using DralaRa.Model;


namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IIoLabelView : IView
    {
        void InitControls();

        void SetFocusNode(uint id);

        void Expand(uint nodeId);

        bool ReadOnly { get; set; }

        void CloseEditors();

        void SelectRow(LabelType labelType, IODirection ioDirection,DataSize dataSize, int indexValue);
    }
}
