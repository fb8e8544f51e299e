/*
 * Connects to a local duplex WCF service over net.tcp and passes its replies, notifications and
 * failures to one Handler. Connect builds the binding and channel. GetDevices and GetWorkDirectory
 * then send requests, and FusionServiceCallback forwards the results to that Handler. Call
 * failures and channel faults reach the same Handler as OnError. Until Connect succeeds, the
 * request methods do nothing because _service is null.
 */
using System;
using System.ServiceModel;
using FusionService;
using FusionService.Data;

namespace FusionClient
{
    /// <summary>
    /// Multiple lets the service's callbacks run on several threads at once and alongside outgoing
    /// calls, so Handler and the interactor may be entered concurrently.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
    class FusionServiceCallback : IFusionServiceCallback
    {
        private Handler _handler;
        public FusionServiceCallback(Handler handler)
        {
            _handler = handler;
        }
        public void OnGetDeviceInfo(DeviceInfoMsg deviceInfo)
        {
            Console.WriteLine("Notify OnGetDeviceInfo");
            // The handler may be null, and then the notification is only logged.
            if (_handler != null)
            {
                _handler.OnGetDeviceInfo(deviceInfo);
            }
        }
        public void OnGetWorkDirectory(string strWorkDirectory)
        {
            if (_handler != null)
            {
                _handler.OnGetWorkDirectory(strWorkDirectory);
            }
        }
        public void NotifyExit()
        {
            Console.WriteLine("Notify Exit");
            if (_handler != null)
            {
                _handler.NotifyExit();
            }
        }
    }

    class Client
    {
        private IFusionService _service;
        private IFusionServiceCallback _serviceCallback;
        private DuplexChannelFactory<IFusionService> _channelFactory;
        private Handler _handler;
        public Client(IFusionClientCallback interactor)
        {
            _service = null;
            _serviceCallback = null;
            _channelFactory = null;
            _handler = new Handler(interactor);
        }
        public void GetDevices()
        {
            try
            {
                // Nothing is read back here; the device data arrives later through the callback's
                // OnGetDeviceInfo.
                if (_service != null)
                {
                    _service.GetDeviceInfo();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // Any failure, such as a faulted or unreachable channel, is logged and reported as
                // a general error instead of being thrown to the caller.
                if (_handler != null)
                {
                    _handler.OnError();
                }
            }
        }
        public void GetWorkDirectory()
        {
            try
            {
                if (_service != null)
                {
                    _service.GetWorkDirectory();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                if (_handler != null)
                {
                    _handler.OnError();
                }
            }
        }

        public bool Connect()
        {
            try
            {
                string remoteAddress = string.Format("net.tcp://{0}:{1}/monitor", "127.0.0.1", 11111);
                var endpoint = new EndpointAddress(remoteAddress);

                // 1-Setup the binding
                NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
                // All three limits are raised to int.MaxValue so large replies are not rejected by
                // the default quotas.
                binding.MaxReceivedMessageSize = int.MaxValue;
                binding.MaxBufferPoolSize = int.MaxValue;
                binding.MaxBufferSize = int.MaxValue;
                binding.Security.Transport.ClientCredentialType = TcpClientCredentialType.Certificate;
                binding.ReliableSession.Enabled = true;
                // With the reliable session, 7 seconds without traffic faults the channel, which
                // reaches OnFault. ReceiveTimeout at MaxValue keeps an idle duplex channel from
                // timing out while it waits for service messages.
                binding.ReliableSession.InactivityTimeout = TimeSpan.FromSeconds(7.0);
                binding.ReceiveTimeout = TimeSpan.MaxValue;

                // 2- Configure and open the proxy
                _serviceCallback = new FusionServiceCallback(_handler);
                var instanceContext = new InstanceContext(_serviceCallback);
                _channelFactory = new DuplexChannelFactory<IFusionService>(instanceContext, binding);
                // The channel is created but not explicitly opened; WCF opens it on the first
                // call.
                _service = _channelFactory.CreateChannel(endpoint);
                ((IClientChannel)_service).Faulted += OnFault;
            }
            catch (Exception e)
            {
                _service = null;
                Console.WriteLine(e.Message);
            }
            return _service != null;
        }
        public void Close()
        {
            try
            {
                if (_service != null)
                {
                    ((ICommunicationObject)_service).Close();
                }
                if (_channelFactory != null)
                {
                    _channelFactory.Close();
                }
            }
            catch (Exception e)
            {
                // Close can throw on a faulted channel, so both objects are aborted to release
                // them without the graceful shutdown.
                if (_service != null)
                {
                    ((ICommunicationObject)_service).Abort();
                }
                if (_channelFactory != null)
                {
                    _channelFactory.Abort();
                }
                _service = null;
                Console.WriteLine(e.Message);
            }
        }
        public void OnFault(object sender, EventArgs e)
        {
            if (_handler != null)
            {
                _handler.OnError();
            }
        }
        public void GetDeviceInfo()
        {
            GetDevices();
        }
    }
}
