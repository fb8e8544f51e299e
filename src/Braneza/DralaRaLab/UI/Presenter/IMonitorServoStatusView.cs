/*
 * Declares a servo status view that reports its selected axis as an int.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMonitorServoStatusView:IView
    {
        void InitControls();

        int CurrentSelectedAxis();

        void UpdateDataShow();
    }
}
