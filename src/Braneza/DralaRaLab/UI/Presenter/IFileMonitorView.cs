/*
 * View contract that holds a connection IP, port and timeout, an MSampleConfig, and a uint sample
 * mode.
 */
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IFileMonitorView : IView
    {
        string Ip { get; set; }
        int Port { get; set; }
        int Timeout { get; set; }

        MSampleConfig ViewSampleConfig { get; set; }
        uint DataSampleMode { get; set; }
    }
}
