using System.Net.Sockets;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// 枚举Telnet操作的状态
    /// </summary>
    public enum TelnetState
    {
        /// <summary>
        /// 正常状态
        /// </summary>
        OK = 0,
        /// <summary>
        /// 与控制器 失去连接状态
        /// </summary>
        DISCONNECT = 1,
        /// <summary>
        /// 超时状态
        /// </summary>
        TIMEOUT = 2
    }
}
