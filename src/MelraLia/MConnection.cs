using System;
using FennoRex;

namespace MelraLia
{
    /// <summary>
    /// 控制器连接：连接、断开、连接状态及其变化事件。
    /// </summary>
    public unsafe class MConnection : IDisposable
    {
        private IController* _controller;
        private MControllerEvents* _events;

        public event EventHandler ConnectionStatusChanged;

        public MConnection(IController* controller)
        {
            _controller = controller;
            _events = MControllerEvents.Create((name, value) =>
                OnConnectionStatusChange((bool)value
                    ? MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED
                    : MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CLOSED));
            _controller->ConnectionStatusChangedEvent.Register(_events);
        }

        /// <summary>
        /// The new status is passed as the sender and the EventArgs is null.
        /// </summary>
        public void OnConnectionStatusChange(MControllerConnectionStatus status)
        {
            EventHandler handler = ConnectionStatusChanged;
            if (handler != null)
            {
                handler(status, null);
            }
        }

        /// <summary>
        /// 连接控制器
        /// </summary>
        public bool Connect(string ip, int port)
        {
            sbyte* pIp = MConverter.sysStr_pChar(ip);
            return _controller->Connect(pIp, port) == 0;
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void Disconnect()
        {
            _controller->Disconnect();
        }

        public MControllerConnectionStatus GetConnectionStatus()
        {
            return _controller->IsConnected()
                ? MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED
                : MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CLOSED;
        }

        public string GetIp()
        {
            return _controller->GetIp();
        }

        public void Dispose()
        {
            if (_events != null)
            {
                _controller->ConnectionStatusChangedEvent.Unregister(_events);
                _events->DeletingDestructor(1u);
                _events = null;
            }
            _controller = null;
            GC.SuppressFinalize(this);
        }
    }
}
