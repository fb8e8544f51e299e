/*
 * Declares a log list view that pops up a calendar for a sender and binds an untyped data object.
 * It selects a row by index and exposes its SynchronizationContext.
 */
using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IOperationLogView : IView
    {
        void InitControls();

        void ShowCalendarView(object sender);
        System.Threading.SynchronizationContext SyncContext { get; }

        void BindDataList(object dt);

        void SetSelectRow(int rowIndex);
    }
}
