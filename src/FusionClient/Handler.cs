/*
 * Converts service messages into the client model and passes them, together with exit and error
 * signals, to the interactor supplied by the program. Every method skips the call when that
 * interactor is null.
 */
using FusionClient.Model;
using FusionService.Data;

namespace FusionClient
{
    public interface IFusionClientCallback
    {
        void OnGetDeviceInfo(Devices devices);
        void OnGetWorkDirectory(string strWorkDirectory);
        void OnExitNotification();
        void OnError();
    }
    class Handler
    {
        private IFusionClientCallback _interactor;
        public Handler(IFusionClientCallback interactor)
        {
            _interactor = interactor;
        }
        /// <summary>
        /// For example, NUM of 2 with 3 shafts on the first device gives two Device objects, and
        /// the first holds 3 Shaft entries with their Name and Enable copied.
        /// </summary>
        public void OnGetDeviceInfo(DeviceInfoMsg deviceInfo)
        {
            Devices devices = new Devices();
            int size;
            // The loop uses NUM rather than the array length. A NUM larger than the Devices array,
            // or a null Shafts array, throws before the interactor is called.
            size = deviceInfo.Content.NUM;
            for (int i = 0; i < size; i++)
            {
                Device device = new Device();
                var detail = deviceInfo.Content.Devices[i];
                device.IP = detail.IP;
                device.Port = detail.Port;
                int shaftCount = detail.Shafts.Length;
                for (int j = 0; j < shaftCount; j++)
                {
                    Shaft shaft = new Shaft ();
                    shaft.Name = detail.Shafts[j].Name;
                    shaft.Enable = detail.Shafts[j].Enable;
                    device.Add(shaft);
                }
                devices.Add(device);
            }
            if (_interactor != null)
            {
                _interactor.OnGetDeviceInfo(devices);
            }
        }
        public void OnGetWorkDirectory(string strWorkDirectory)
        {
            if (_interactor != null)
            {
                _interactor.OnGetWorkDirectory(strWorkDirectory);
            }
        }
        public void NotifyExit()
        {
            if (_interactor != null)
            {
                _interactor.OnExitNotification();
            }
        }
        public void OnError()
        {
            if (_interactor != null)
            {
                _interactor.OnError();
            }
        }
    }
}
