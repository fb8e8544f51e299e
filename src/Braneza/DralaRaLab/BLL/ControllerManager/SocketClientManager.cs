/*
 * Declares two parameterless void callback delegate types that carry no data.
 */
using System.Net.Sockets;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public delegate void SocketClientRequestHandler();
    public delegate void SocketErrorHandler();
}
