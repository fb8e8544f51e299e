/*
 * Contract for a communication manager view. It holds server and client port settings, a remote
 * server endpoint and a selection type, plus a grid whose focused DataRow can be read.
 */
using System.Data;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ICommunicationManagerView : IView
    {
        Controller Controller { get; set; }

        bool IsServerViewSelected { get; }
        int ServerPort { get; set; }
        int CurrentServerPort { get; set; }
        string RemoteServerIp { get; set; }
        int RemoteServerPort { get; set; }
        int ClientPort { get; set; }

        void InitControls();

        void SetLoseFocus();
        void SetFocusRowIndex(int index);

        /// <summary>
        /// FocusDataRow is read-only; focus is moved by index through SetFocusRowIndex.
        /// </summary>
        DataRow FocusDataRow { get; }

        int SelectTypeInfo { get; set; }
    }
}
