/*
 * Declares a tree-list view bound from a DataTable whose nodes are keyed by Guid. Its
 * SynchronizationContext lets callers post work to the view's thread. The presenter can ask which
 * nodes are visible or focused, and whether an editor is open or an expand or collapse is under
 * way. It can also record and restore the top index and focus a node by id.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMonitorGlobalVarView : IView
    {
        void InitControls();

        void BindDataToTreeList(DataTable dt);

        System.Threading.SynchronizationContext SyncContext { get; }

        List<Guid> GetVisibleNodes();

        Guid FocusNodeId { get; }

        /// <summary>
        /// Both dialog factories hand back business-layer tool dialogs. One takes a caption and
        /// item choices, the other a caption and an edit mask.
        /// </summary>
        BLL.Core.IDiscreteInputToolDlg CreateDiscreteInputView(string caption, object[] items);

        BLL.Core.IStringInputToolDlg CreateStringInputToolDlg(string caption, string editMask);

        void RefreshDataShow();

        bool IsShowingEditor { get; }

        bool IsExpandingOrCollapsing { get; }

        void RecordTopIndex();

        void RestoreTopIndex();

        void SetNodeFocus(Guid id);
    }
}
