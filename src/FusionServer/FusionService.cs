using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using FusionService;

namespace FusionServer
{
    /// <summary>
    /// One shared instance serves every client with concurrent calls, so all calls share the same
    /// Handler and its current client; each reply goes to the callback of the call that asked.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    class FusionService : IFusionService
    {
        private Handler _handler;

        public FusionService(Handler handler)
        {
            _handler = handler;
        }

        /// <summary>
        /// The closing handler is attached only here, so a client that never asks for device info
        /// is never reported when it drops.
        /// </summary>
        public void GetDeviceInfo()
        {
            IFusionServiceCallback callback = OperationContext.Current.GetCallbackChannel<IFusionServiceCallback>();
            // The handler is removed before it is added, so a channel used for several calls raises
            // OnClose only once.
            OperationContext.Current.Channel.Closed -= OnClose;
            OperationContext.Current.Channel.Closed += OnClose;
            if (_handler != null)
            {
                // The most recent caller becomes the client that receives the exit notice.
                _handler.Client = null;
                _handler.Client = callback;
                _handler.OnGetDeviceInfo(callback);
            }
        }

        public void GetWorkDirectory()
        {
            IFusionServiceCallback callback = OperationContext.Current.GetCallbackChannel<IFusionServiceCallback>();
            if (_handler != null)
            {
                _handler.Client = null;
                _handler.Client = callback;
                _handler.GetWorkDirectory(callback);
            }
        }

        private void OnClose(object sender, EventArgs e)
        {
            if (_handler != null)
            {
                _handler.OnClose();
            }
        } 
    }
}
