/*
 * Contract for a virtual controller attribute view. It holds a Controller, an IP address, a ushort
 * port (0 to 65535), a store path and the connection flags. Msg is write-only.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IVirtaulControllerAttrView : IView
    {
        Controller Controller { get; set; }

        string Ip { get; set; }
        ushort Port { get; set; }

        bool IsConnected { get; set; }

        string Msg { set; }

        string StorePath { get; set; }

        bool IsConnecteError { get; set; }

        void ConnectInterrupt();
    }
}
