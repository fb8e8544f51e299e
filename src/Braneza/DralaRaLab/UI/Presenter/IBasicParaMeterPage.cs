/*
 * Contract for a camera communication page. It holds the IP and port, the camera name and trigger
 * type, the IO trigger input and signal type, and the text fields for sending and receiving.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IBasicParaMeterPage : IView
    {
        string IP { get; set; }
        int Port { get; set; }

        string CameraName { get; set; }
        TriggerType CameraTriggerWay { get; set; }

        int InPutIO { get; set; }
        IOSigalType TriggerWay { get; set; }

        string SendStr { get; set; }
        List<string> ListReceiveData { get; set; }

        string TestReceiveStr { get; set; }
        string BtnConnectText { get; set; }
        string RichTextDataReceive { get; set; }
    }
}
