/*
 * Declares a view with a read-only Controller and a read-write Ip and Port. Connection state and
 * message are write-only, and a waiting frame is shown with a caption and description and then
 * closed.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IRobotControllerAttrView : IView
    {
        Controller Controller { get; }

        string Ip { get; set; }

        int Port { get; set; }

        bool IsConnected { set; }

        string Msg { set; }

        void ShowFrameWaiting(string caption, string description);

        void CloseFrameWaiting();
    }
}
