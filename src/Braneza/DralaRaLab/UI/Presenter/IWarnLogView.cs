/*
 * Warning log view: control setup, list data bound as an object, and a SynchronizationContext.
 */
using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IWarnLogView : IView
    {
        void InitControls();

        SynchronizationContext SyncContext { get; }
        void BindListData(object listData);
    }
}
