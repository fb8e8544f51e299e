/*
 * Declares a view that receives an M_ECatPdoLostInfo value through a set-only property, so the
 * presenter can push it but never read it back.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMonitorCommunicationStatusView : IView
    {
        void InitControls();

        MelraLia.M_ECatPdoLostInfo ECatPdoLostInfo { set; }

    }
}
