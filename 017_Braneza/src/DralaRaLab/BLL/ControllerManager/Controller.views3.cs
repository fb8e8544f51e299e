using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using MelraLia;
using System;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public partial class Controller
    {
        private EventHandler _connectedStatusChanged;
        private bool _connectionHooked;

        /// <summary>
        /// Raised when the connection to the controller comes up or goes down (the native
        /// connection event); the sender is the boxed new state (true when connected).
        /// </summary>
        public event EventHandler ConnectedStatusChanged
        {
            add
            {
                HookConnection();
                _connectedStatusChanged += value;
            }
            remove { _connectedStatusChanged -= value; }
        }

        private void HookConnection()
        {
            if (_connectionHooked) return;
            MConnection connection = MController.GetInstance().GetConnection();
            if (connection == null) return;
            connection.ConnectionStatusChanged += (sender, e) => _connectedStatusChanged?.Invoke(IsConnected(), System.EventArgs.Empty);
            _connectionHooked = true;
        }

        /// <summary>
        /// True when the controller is not busy saving (its save flag is not 1..10); the busy
        /// message is shown only when asked for, so a caller can poll quietly.
        /// </summary>
        public bool ConfirmCanWriteAndSaveParamFlag(bool showMessage)
        {
            int flag = ReadValue<int>(RobotControllerParaType.WriteAndSaveParamFlag);
            if (flag < 1 || flag > 10) return true;
            if (showMessage) Logger.PrintTranslatedMessage("控制器正在保存参数，请稍后");
            return false;
        }
    }
}
