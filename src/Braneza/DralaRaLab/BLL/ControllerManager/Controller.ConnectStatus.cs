using System;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public partial class Controller
    {
        private EventHandler _connectedStatusChanged;

        private Action<bool> _controllerIsConnectedDelegate;

        private bool _connectStatusWatched;

        /// <summary>
        /// Raised when the connection to the controller comes or goes; the sender is the new state
        /// (bool, true when connected).
        /// </summary>
        public event EventHandler ConnectedStatusChanged
        {
            add { WatchConnectStatus(); _connectedStatusChanged += value; }
            remove { _connectedStatusChanged -= value; }
        }

        /// <summary>
        /// Told the new connection state before ConnectedStatusChanged is raised.
        /// </summary>
        public Action<bool> ControllerIsConnectedDelegate
        {
            get { return _controllerIsConnectedDelegate; }
            set { WatchConnectStatus(); _controllerIsConnectedDelegate = value; }
        }

        /// <summary>
        /// Listens, once, to the connection status the controller item on PathCode reports.
        /// </summary>
        private void WatchConnectStatus()
        {
            if (_connectStatusWatched) return;
            _connectStatusWatched = true;
            Command.RegisterItemCallback(PathCode, (uint)CallbackID.CONNECT_STATUS, (sender, e) =>
            {
                bool connected = Convert.ToUInt32(e.ObjArg) == (uint)ICore.ConnectStatus.Connected;
                _controllerIsConnectedDelegate?.Invoke(connected);
                _connectedStatusChanged?.Invoke(connected, System.EventArgs.Empty);
            });
        }
    }
}
