/*
 * Implements a FusionServer callback that answers device-information and work-directory requests
 * from state held here, and passes errors on to handlers attached by the UI layer. OnGetDeviceInfo
 * raises ClientRequestEvent before returning _devList, so a handler can fill DevList first.
 * OnError raises SocketErrorEvent and then calls SocketCloseEvent with true.
 */
using FusionServer;
using FusionServer.Model;
using Braneza.DralaRaLab.BLL.Log;
using System;
using System.Net.Sockets;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 连接FusionServer后异步进行系统视觉软件与ids之间的交互触发函数注册的事件
    /// </summary>
    public class InteractorForIds : IFusionServerCallback
    {
        // 提供给UI层面的注册方法
        public event SocketErrorHandler SocketErrorEvent;
        public event SocketClientRequestHandler ClientRequestEvent;

        // 提供给UI层面的注册用的代理
        public Action<bool> SocketCloseEvent;

        // Ids设备信息
        private Devices _devList;
        public Devices DevList
        {
            get { return _devList; }
            set { _devList = value; }
        }

        // 工作路径
        private string _strCurProjectPath;
        public string StrCurProjectPath
        {
            get { return _strCurProjectPath; }
            set { _strCurProjectPath = value; }
        }

        public InteractorForIds()
        {
            _devList = new Devices();
            _strCurProjectPath = "";
        }


        public Devices OnGetDeviceInfo()
        {
            // A handler must be attached before the server calls this, because Invoke on an event
            // with no subscribers throws NullReferenceException.
            ClientRequestEvent.Invoke();

            // If DevList was set to null, an empty Devices is created and kept, so the callback
            // never returns null.
            if (_devList == null)
            {
                _devList = new Devices();
            }
            return _devList;
        }

        public string OnGetWorkDirectory()
        {
            // A null path is stored back as an empty string, so later reads also get "".
            if (_strCurProjectPath == null)
            {
                _strCurProjectPath = "";
            }
            return _strCurProjectPath;
        }

        public void OnError()
        {
            // SocketErrorEvent is raised before SocketCloseEvent. Both must be assigned, or Invoke
            // throws.
            SocketErrorEvent.Invoke();
            SocketCloseEvent.Invoke(true);
        }
    }
}
