/*
 * Public entry point that wraps the internal Client and forwards connect, request and close calls
 * to it. Connect returns false when no client exists, and the other calls then do nothing.
 */
using FusionClient.Model;

namespace FusionClient
{
    public class FClient
    {
        private Client _client;
        public FClient(IFusionClientCallback interactor)
        {
            _client = new Client(interactor);
        }
        public bool Connect()
        {
            return _client != null ? _client.Connect() : false;
        }
        public void GetDevices()
        {
            if (_client != null)
            {
                _client.GetDevices();
            }
        }
        public void GetWorkDirectory()
        {
            if (_client != null)
            {
                _client.GetWorkDirectory();
            }
        }
        public void Close()
        {
            if (_client != null)
            {
                _client.Close();
            }
        }
    }
}
