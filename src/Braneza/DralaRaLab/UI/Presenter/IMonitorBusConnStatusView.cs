/*
 * Declares a view whose current node type, a uint, the presenter can both read and write.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMonitorBusConnStatusView : IView
    {
        void InitControls();

        uint CurNodeType { get; set; }

        void RowsVisibleChange();
    }
}
