/*
 * Declares a task list view bound from a DataTable with a read-write Controller. It reports the
 * focused task id and type string, maps an rcPathCode to a file name, and shows and closes a
 * waiting frame. Start and stop button enablement is write-only, and it exposes its
 * SynchronizationContext.
 */
using System.Data;
using System.Threading;
using Braneza.DralaRaLab.BLL.ControllerManager;


namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ITaskManagerView : IView
    {
        string GetFileNameFromView(string rcPathCode);

        Controller Controller { get; set; }

        void BindDt(DataTable dt);

        void InitControls();

        void InitGridView();

        int FocusTaskId { get; }

        string FocusTypeStr { get; }

        void ShowFrameWaiting(string caption, string description);

        void CloseFrameWaiting();

        SynchronizationContext SyncContext { get; }

        bool BtnStartEnable { set; }
        bool BtnStopEnable { set; }
    }
}
