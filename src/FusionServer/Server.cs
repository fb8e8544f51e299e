/*
 * Hosts the FusionService singleton over net.tcp with a reliable session and a metadata exchange
 * endpoint. The constructor builds one Handler and shares it with the service, so service calls
 * and NotifyExit use the same current client and exit flag. Start returns false and keeps no host
 * if any setup step or Open throws.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using FusionService;

namespace FusionServer
{
    class Server
    {
        private ServiceHost _serviceHost;
        private FusionService _service;
        private Handler _handler;

        public Server(IFusionServerCallback interactor)
        {
            _handler = new Handler(interactor);
            _service = new FusionService(_handler);
            _serviceHost = null;        
        }

        public bool Start()
        {
            try
            {
                NetTcpBinding binding = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = Int32.MaxValue, MaxBufferPoolSize = Int32.MaxValue, MaxBufferSize = Int32.MaxValue };
                binding.Security.Transport.ClientCredentialType = TcpClientCredentialType.Certificate;
                binding.ReliableSession.Enabled = true;
                // A session that carries no messages for 7 seconds is ended; ReceiveTimeout is set
                // to its maximum so that the receive timeout does not end an idle connection.
                binding.ReliableSession.InactivityTimeout = TimeSpan.FromSeconds(7);
                binding.ReceiveTimeout = TimeSpan.MaxValue;
                string url = string.Format("net.tcp://{0}:{1}/monitor", "127.0.0.1", 11111);
                // Passing the object rather than its type makes WCF host this one instance, which
                // requires the InstanceContextMode.Single that FusionService declares.
                _serviceHost = new ServiceHost(_service, new Uri(url));
                _serviceHost.AddServiceEndpoint(typeof(IFusionService), binding, String.Empty);
                ServiceMetadataBehavior serviceMetadataBehavior = _serviceHost.Description.Behaviors.Find<ServiceMetadataBehavior>();
                if (serviceMetadataBehavior == null)
                {
                    serviceMetadataBehavior = new ServiceMetadataBehavior();
                    serviceMetadataBehavior.HttpGetEnabled = false;
                    _serviceHost.Description.Behaviors.Add(serviceMetadataBehavior);
                }
                else
                {
                    serviceMetadataBehavior.HttpGetEnabled = false;
                }
                _serviceHost.AddServiceEndpoint(typeof(IMetadataExchange), MetadataExchangeBindings.CreateMexTcpBinding(), "mex");
                _serviceHost.Open();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // Dropping the half-built host leaves Stop with nothing to close.
                _serviceHost = null;
                return false;
            }

            // Returns true only when the host opened.
            return true;
        }

        public void Stop()
        {
            try
            {
                if (_serviceHost != null)
                {
                    // If Close throws, the reference is kept and the error is only printed.
                    _serviceHost.Close();
                    _serviceHost = null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public void NotifyExit()
        {
            if (_handler != null)
            {
                _handler.NotifyExit();
            }
        }
    }
}
