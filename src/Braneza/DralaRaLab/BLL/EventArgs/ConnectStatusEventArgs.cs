/*
 * Event data reporting a controller connection status, fixed when the object is built.
 */
using Braneza.DralaRaLab.BLL.Core;
using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    public class ConnectStatusEventArgs
    {
        /// <summary>
        /// 连接状态
        /// </summary>
        public ControllerConnectStatus ConnectStatus { get; private set; }
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="connectStatus">连接状态</param>
        public ConnectStatusEventArgs(ControllerConnectStatus connectStatus)
        {
            // The private setter leaves the constructor as the only place that assigns the status.
            ConnectStatus = connectStatus;
        }

    }
}
