/*
 * Turns service calls into host calls and sends the replies. OnGetDeviceInfo and GetWorkDirectory
 * ask the IFusionServerCallback for data and answer the client passed in. The Client property,
 * which the service overwrites on each request, names the one client that NotifyExit reaches. The
 * _exit flag links NotifyExit with OnClose, so a channel that closes after an announced exit is
 * not reported to the host as an error.
 */
using System.Collections.Generic;
using System.Linq;
using FusionService;

namespace FusionServer
{
    /// <summary>
    /// Bridges the service calls to the host callback and keeps the single current client, which
    /// receives the exit notice; replies go to the client passed in.
    /// </summary>
    class Handler
    {

        private IFusionServerCallback _interactor;
        private IFusionServiceCallback _client;
        /// <summary>
        /// Set by NotifyExit and cleared by each device-info request; while it is set, a closing
        /// channel counts as expected.
        /// </summary>
        private bool _exit;

        public Handler(IFusionServerCallback interactor)
        {
            _interactor = interactor;
        }

        /// <summary>
        /// Holds only the latest caller, so an exit notice reaches that caller and no earlier one.
        /// </summary>
        public IFusionServiceCallback Client
        { 
            get { return _client; } 
            set { _client = value; }
        }

        public void OnGetDeviceInfo(IFusionServiceCallback client)
        {
            // A new device-info request starts afresh, so a later close without an exit notice is
            // again reported through OnError.
            _exit = false;
            global::FusionService.Data.DeviceInfoMsg message = null;
            if (_interactor != null)
            {
                // The host must return a non-null Devices, because BuildDeviceInfoMsg reads its
                // size directly; without a host callback, no reply is sent.
                Model.Devices devices = _interactor.OnGetDeviceInfo();
                message = BuildDeviceInfoMsg(devices);
            }
            if (client != null && message != null)
            {
                client.OnGetDeviceInfo(message);
            }
        }

        public void GetWorkDirectory(IFusionServiceCallback client)
        {
            string path = null;
            if (_interactor != null)
            {
                path = _interactor.OnGetWorkDirectory();
            }
            // A null path from the host, or a null client, means no reply at all, not an empty
            // string.
            if (client != null && path != null)
            {
                client.OnGetWorkDirectory(path);
            }
        }

        public void NotifyExit()
        {
            // The flag is set before the notice goes out, so a client that closes its channel in
            // response does not trigger OnError.
            _exit = true;
            if (_client != null)
            {
                _client.NotifyExit();
            }
        }

        public void OnClose()
        {
            // Only a close that NotifyExit did not precede counts as a failure; after an exit
            // notice, the close is silent.
            if (!_exit)
            {
                if (_interactor != null)
                {
                    _interactor.OnError();
                }
            }
        }
 
        /// <summary>
        /// Copies the host model into the wire message, with one DeviceDetail per Device and its
        /// shafts' Name and Enable, keeping list order.
        /// </summary>
        private global::FusionService.Data.DeviceInfoMsg BuildDeviceInfoMsg(Model.Devices devices)
        {
            global::FusionService.Data.DeviceInfoMsg message = new global::FusionService.Data.DeviceInfoMsg();
            message.Header = new global::FusionService.Data.MsgHeader();
            message.Content = new global::FusionService.Data.DeviceInfoContent();
            IList<global::FusionService.Data.DeviceDetail> items = new List<global::FusionService.Data.DeviceDetail>();
            int numDevice = devices.Size();
            if (numDevice > 0)
            {
                for (int i = 0; i < numDevice; i++)
                {
                    Model.Device device = devices.GetAt(i);
                    global::FusionService.Data.DeviceDetail detail = new global::FusionService.Data.DeviceDetail();
                    detail.IP = device.IP;
                    detail.Port = device.Port;
                    IList<global::FusionService.Data.ShaftDetail> shafts = new List<global::FusionService.Data.ShaftDetail>();
                    int numShaft = device.Size();
                    for (int j = 0; j < numShaft; j++)
                    {
                        Model.Shaft shaft = device.GetAt(j);
                        global::FusionService.Data.ShaftDetail shaftInfo = new global::FusionService.Data.ShaftDetail();
                        shaftInfo.Name = shaft.Name;
                        shaftInfo.Enable = shaft.Enable;
                        shafts.Add(shaftInfo);
                    }
                    detail.Shafts = shafts.ToArray();
                    items.Add(detail);
                }
            }
            // NUM is the device count cast to ushort, so it wraps above 65535: 65536 devices give
            // NUM 0 while Devices still holds all 65536 entries. With no devices, NUM is 0 and
            // Devices is an empty array.
            message.Content.NUM = (ushort)numDevice;
            message.Content.Devices = items.ToArray();
            return message;
        }       
    }
}
