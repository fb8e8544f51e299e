/*
 * Declares a log view that also inherits IComSystemDiagnoseView. It pops up a calendar for a
 * sender, binds an untyped data object and selects a row by index. It carries a read-write
 * SystemDiagnoseFileInfo and exposes its SynchronizationContext.
 */
using Braneza.DralaRaLab.BLL.Core;
using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter
{
   public interface IOperationLogSystemView : IComSystemDiagnoseView, IView
    {
        void InitControls();

        void ShowCalendarView(object sender);
        System.Threading.SynchronizationContext SyncContext { get; }

        void BindDataList(object dt);

        void SetSelectRow(int rowIndex);

        SystemDiagnoseFileInfo SystempDiagnoseLogFile { get; set; }
    }
}
