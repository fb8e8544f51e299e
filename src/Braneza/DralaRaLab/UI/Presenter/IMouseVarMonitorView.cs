/*
 * Declares a variable view whose SynchronizationContext is settable. RefreshVarStr identifies a
 * variable by name, type, scope, model, task id and function name, and returns a bool.
 */
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMouseVarMonitorView : IView
    {
        System.Threading.SynchronizationContext SyncContext { get; set; }

        void BindDataToTreeList(DataTable dt);

        bool RefreshVarStr(string varName, int varType, int varScopeType, string modelName, int taskID, string funcName);

        void RefreshVisibleNodeValue();

        bool IsSelected { get; set; }

    }
}
