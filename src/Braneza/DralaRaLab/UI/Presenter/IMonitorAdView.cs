/*
 * Monitor view contract that exposes the current node id and type, the focused column name and
 * DataRow, an editing flag and the last click time.
 */
using System;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMonitorAdView : IView
    {
        void InitControls();

        uint CurrentNodeId { get; set; }
        uint CurNodeType { get; }

        string FocusColName { get; }
        DataRow FocusRow { get; }
        bool IsEditing { get; }
        DateTime ClickDateTime { get; }
    }
}
