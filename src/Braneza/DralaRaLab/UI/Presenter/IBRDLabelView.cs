/*
 * Label table view contract. Focus is set by Guid, a row is selected by LabelType and index, and
 * editing can be locked through ReadOnly.
 */
using System;
using DralaRa.Business.Model.Project;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IBRDLabelView : IView
    {
        void InitControls();

        void SetFocusNode(Guid id);

        bool ReadOnly { get; set; }

        void CloseEditors();

        void SelectRow(LabelType labelType, int indexValue);
    }
}
