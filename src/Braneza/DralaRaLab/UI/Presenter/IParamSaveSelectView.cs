/*
 * Declares a tree view that reports each Guid node's check state as an int and can close itself.
 */
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IParamSaveSelectView : IView
    {
        void InitTreeList();

        int GetNodeCheckState(Guid nodeId);
        void CloseView();
    }
}
