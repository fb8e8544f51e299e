/*
 * Declares a variable monitor tree bound from a DataTable whose nodes are keyed by Guid. The
 * presenter can check whether a node is expanded, list visible nodes, delete or focus a node and
 * clear the monitored variables. It can also record and restore the top index and ask whether an
 * editor or an expand or collapse is active. MonitorEnable is write-only.
 */
using System;
using System.Data;
using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IVariateMonitorView : IView
    {
        SynchronizationContext SyncContext { get; }

        bool MonitorEnable { set; }

        void InitControls();

        bool IsNodeExpanded(Guid nodeId);

        System.Collections.Generic.List<Guid> GetVisibleNodes();

        void DeleteNode(Guid nodeId);

        void BindDataToTreeList(DataTable dt);

        void ClearMonitorVars();

        void RefreshDataShow();

        bool IsShowingEditor { get; }

        bool IsExpandingOrCollapsing { get; }

        void RecordTopIndex();

        void RestoreTopIndex();

        void SetNodeFocus(Guid id);
    }
}
