/*
 * Public entry point for hosting the device-information service. The constructor builds the inner
 * Server around the host's callback. Start opens it and reports whether it succeeded, Stop closes
 * it, and NotifyExit tells the current client that the host is exiting.
 */
namespace FusionServer
{
    public class FServer
    {
        private Server _server;

        public FServer(IFusionServerCallback interactor)
        {
            _server = new Server(interactor);         
        }

        public bool Start()
        {
            bool success = false;
            if (_server != null)
            {
                success = _server.Start();
            }
            return success;
        }

        public void Stop()
        {
            if (_server != null)
            {
                _server.Stop();
            }
        }

        public void NotifyExit()
        {
            if (_server != null)
            {
                _server.NotifyExit();
            }
        }
    }
}
