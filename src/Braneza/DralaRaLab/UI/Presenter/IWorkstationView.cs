/*
 * Contract for the workstation tree view. The presenter shows context menus, and deletes, expands,
 * collapses and hides nodes. It also starts node editing, refreshes the tree, and shows waiting
 * screens. Project and program text is fetched from a controller through this view.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{

    /// <summary>
    /// 工作站管理视图
    /// </summary>
    public interface IWorkstationView : IView
    {
        void ShowContextMenu(IList<ContextData> contextMenuData);

        void DeleteTreeListNode(WorkstationNodeData nodeData);

        void SetNodeExpanded(WorkstationNodeData nodeData);

        void SetNodeCollapse(WorkstationNodeData nodeData);

        void ShowFrameWaiting(string caption, string description);

        void CloseFrameWaiting();

        void SetNodeEditMode();

        /// <summary>
        /// Returns the entered string. The mask and text go to the input, and isShowRadioBtn
        /// defaults to false.
        /// </summary>
        string ShowStringInputView(string caption, string mask, string text = "", bool isShowRadioBtn = false);

        bool IsInterruptProFromShowStringInputView();

        bool IsStartProFromShowStringInputView();

        /// <summary>
        /// Takes a node Guid, unlike the node methods above, which take WorkstationNodeData, and
        /// returns a bool.
        /// </summary>
        bool SetNodeVisible(Guid nodeId, bool flag);

        int FocusRowIndex { get; }

        string GetPrjFromController(Controller controller);

        string GetProgramFormController(string controllerPathCode, string fileExt);

        ImageList ImageList { get; }

        void TreeListRefresh();

        /// <summary>
        /// On this view it is named SynContext, not SyncContext. Other threads can marshal tree
        /// updates through it.
        /// </summary>
        SynchronizationContext SynContext { get; }

        void RefreshEnter();

        void RefreshExit();

        void CloseEditor();

        /// <summary>
        /// A waiting view built from a ShowWaittingModel can have its description updated before it
        /// is closed.
        /// </summary>
        void ShowWaittingView(ShowWaittingModel showWaittingModel);

        void CloseWaittingView();

        void UpdateWaittingViewDescription(string description);
    }
}
