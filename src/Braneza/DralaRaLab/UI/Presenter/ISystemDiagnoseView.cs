/*
 * Declares a diagnose view with a read-write Controller. The presenter reads diagnose targets as
 * an int array and export scope and destination as ints, and reports diagnose and export
 * percentages. It drives a waiting display through show, update and close, and can post work to
 * the view through its SynchronizationContext.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISystemDiagnoseView : IParamSettingsChildView, IView
    {
        Controller Controller { get; set; }

        SynchronizationContext SyncContext { get; }

        void RefreshDiagnosePercent(int nDiagnosePercent);

        void RefreshExportPercent(int nExportPercent);

        int[] GetDiagnoseTarget();

        int GetExportScope();

        int GetExportDestination();

        void ShowWaiting(string str);

        void UpdateWaiting(string str);

        void CloseWaiting();

        void BindSystemDiagnosisItem();
    }
}
