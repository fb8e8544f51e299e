/*
 * Declares a view whose refresh takes two DataTables in a single call.
 */
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMonitorCurrentWorkingConditionView : IView
    {
        void InitialControls();

        void RefreshDataOnView(DataTable dt,DataTable dt1);
    }
}
