/*
 * Launches an external servo debugging program for one robot controller and tracks its lifetime
 * through a TCP server that the program talks to. Start first refreshes NetParam.ini, then
 * collects the controller's servo buses and axes into a device list for the shared interactor,
 * then starts the TCP server and finally launches the executable. Launching alone does not mark
 * the program as working: the interactor's client-request event sets that flag, its socket-error
 * event clears it, and both update the workstation tree node. CloseOscilloscope asks the program
 * to exit, waits, kills it if needed and stops the server; it is also wired to the socket-close
 * event and runs from the finalizer.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MelraLia;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using FusionServer;
using FusionServer.Model;
using System.Diagnostics;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class OscilloscopeManager
    {
        private Controller _controller;             //关联的机器人控制器
        private InteractorForIds _interactor;       //TCP服务辅助结构
        private FusionServer.FServer _fServ;        //TCP服务对象
        private Process _hIdsHandle;           //伺服调试子程序进程句柄
        private bool _isTcpServerWorking;           //TCP服务启动状态
        /// <summary>
        /// Set only by the interactor callbacks and by CloseOscilloscope, not by starting the
        /// process; Start uses it to refuse a second launch.
        /// </summary>
        private bool _isOscilloscopeWorking;        //伺服调试程序启动状态
        private bool _isSystemDiagnoseRunning;      //是否正在系统诊断

        /// <summary>
        /// A fixed location under the application startup folder; StartOscilloscope refuses to
        /// launch if the file is missing.
        /// </summary>
        public string OscilloscopePath
        {
            get
            {
                return Application.StartupPath + "\\RobotServo\\InoDriverShop.exe";
            }
        }

        /// <summary>
        /// 伺服调试是否已经启动
        /// </summary>
        public bool IsOscilloscopeWorking
        {
            get
            {
                return _isOscilloscopeWorking;
            }
        }

        /// <summary>
        /// 是否正在执行系统诊断
        /// </summary>
        public bool IsSystemDiagnoseRunning
        {
            get
            {
                return _isSystemDiagnoseRunning;
            }
            set
            {
                _isSystemDiagnoseRunning = value;
            }
        }

        /// <summary>
        /// 获取伺服调试软件的进程句柄
        /// </summary>
        public Process ProcessHandle
        {
            get
            {
                return _hIdsHandle;
            }
        }

        /// <summary>
        /// 构造析构函数
        /// </summary>
        public OscilloscopeManager(Controller controller)
        {
            _controller = controller;
            // The interactor is created once and handed to every server that StartTcpServer
            // creates, so these subscriptions stay in effect across server restarts.
            _interactor = new InteractorForIds();
            _interactor.ClientRequestEvent += OnOscilloscopeRequestMessage;
            _interactor.SocketErrorEvent += OnOscilloscopeCloseMessage;
            _interactor.SocketCloseEvent += CloseOscilloscope;
            _isTcpServerWorking = false;
            _isOscilloscopeWorking = false;
            _isSystemDiagnoseRunning = false;
        }
        ~OscilloscopeManager()
        {
            CloseOscilloscope();
        }

        /// <summary>
        /// 关闭伺服调试
        /// </summary>
        public void CloseOscilloscope(bool forceFlag = false)
        {
            try
            {
                // 系统正在关闭或者伺服调试软件已经正常启动，都会被关闭
                if (_isOscilloscopeWorking | forceFlag)
                {
                    // 以防伺服调试软件启动过程或运行中对_fServ的访问冲突
                    if (_fServ != null && _isTcpServerWorking)
                    {
                        // With forceFlag set, no exit notice is sent, so the process only gets the
                        // two-second wait below before it is killed.
                        if (!forceFlag)
                            _fServ?.NotifyExit();
                        if (_hIdsHandle != null)
                        {
                            // WaitForExit(2000) waits up to two seconds for the program to end on
                            // its own; if it is still running, it is killed. In both cases Close
                            // then releases the handle.
                            if (_hIdsHandle.WaitForExit(2000))
                            {
                                //NothingToDo
                            }
                            else
                            {
                                _hIdsHandle.Kill();
                            }
                            _hIdsHandle.Close();
                        }
                        // The server is stopped and its flag cleared only inside this check; if no
                        // server is running, only the working flag below is cleared.
                        _fServ.Stop();
                        _isTcpServerWorking = false;
                    }
                    _isOscilloscopeWorking = false;
                }
            }
            catch (Exception orgEx)
            {
                // Any failure while closing is logged and swallowed, so callers never see an
                // exception from this method.
                Logger.LogException(orgEx);
            }
        }

        /// <summary>
        /// 启动伺服调试软件
        /// </summary>
        public void Start()
        {
            // Both checks come before any file is touched, so a disconnected controller or a
            // running diagnosis leaves NetParam.ini unchanged.
            if (!_controller.IsConnected())
            {
                Logger.PrintTranslatedMessage("控制器尚未连接，本次操作无效");
                return;
            }

            if (_isSystemDiagnoseRunning)
            {
                Logger.PrintTranslatedMessage("正在执行系统诊断，本次操作无效");
                return;
            }

            string txtPath = Path.Combine(MController.GetInstance().GetAppRootPath(), "RobotServo\\NetParam.ini");
            // Rewrites NetParam.ini in place with the current cabinet type and UI language. This
            // happens even when the program is already running, because the running check comes
            // after it.
            if (txtPath != null && txtPath.Length > 0 && File.Exists(txtPath))
            {
                StringBuilder sb = new StringBuilder();
                bool bEC = false;
                bool bLanguage = false;
                // Used when no current language code can be obtained.
                string iniLanguage = "ZH-CN";
                if (MController.GetInstance() != null
                    && MController.GetInstance().GetLanguage() != null)
                {
                    MLanguageInfo language = MController.GetInstance().GetLanguage().GetLanguage();
                    if (language != null && language.Current != null)
                    {
                        if (!string.IsNullOrEmpty(language.Current.Code))
                        {
                            iniLanguage = language.Current.Code;
                        }
                    }
                }
                using (StreamReader sr = new StreamReader(txtPath))
                {
                    string sLine = string.Empty;
                    while ((sLine = sr.ReadLine()) != null)
                    {
                        // Each line is trimmed and rewritten with a CRLF ending, and every line
                        // starting with a key prefix is replaced. For example, "  Language=EN "
                        // becomes "Language=ZH-CN" when no language code is set; the prefix test
                        // also matches longer keys that begin with "Language".
                        sLine = sLine.Trim();
                        if (sLine.StartsWith("ElectricCabinetType"))
                        {
                            sb.Append(string.Format("ElectricCabinetType={0}\r\n",
                                (int)MController.GetInstance().GetElectricControlCabinetType()));
                            bEC = true;
                        }
                        else if (sLine.StartsWith("Language"))
                        {
                            sb.Append("Language=" + iniLanguage + "\r\n");
                            bLanguage = true;
                        }
                        else
                        {
                            sb.Append(sLine + "\r\n");
                        }
                    }
                    // Keys missing from the file are appended at the end, so the output always
                    // contains both entries.
                    if (!bEC)
                    {
                        sb.Append(string.Format("ElectricCabinetType={0}\r\n",
                           (int)MController.GetInstance().GetElectricControlCabinetType()));
                    }
                    if (!bLanguage)
                    {
                        sb.Append("Language=" + iniLanguage + "\r\n");
                    }
                }//using
                // The reader is disposed before this point, so the file can be reopened here;
                // StreamWriter truncates it and writes the rebuilt text.
                using (StreamWriter sw = new StreamWriter(txtPath))
                {
                    sw.Write(sb.ToString());
                    sw.Close();
                }//using 
            }

            // Only a program that has connected back to the TCP server counts as running here.
            if (_isOscilloscopeWorking)
            {
                Logger.PrintTranslatedMessage("本控制器下的伺服调试软件已处于运行状态，不必重新启动");
                return;
            }
            Logger.PrintTranslatedMessage("伺服调试软件正在启动，请稍候...");

            //伺服调试软件使用的简易工程文件存储于工作站根目录下的RobotServoData文件夹，
            //保证本控制器下所有相关的伺服调试软件都可以访问到。
            string strCurProjPath = Path.Combine(Application.StartupPath, "RobotServoData");
            // This folder sits under the startup path, like the executable.
            if (!Directory.Exists(strCurProjPath))
            {
                Directory.CreateDirectory(strCurProjPath);
            }
            _interactor.StrCurProjectPath = strCurProjPath;

            //轴命名规则：控制器名|轴索引
            _interactor.DevList = GetDevicesInfoFromController();
            // GetDevicesInfoFromController returns null when axis names cannot be parsed. A null
            // or empty list ends the start here, before any server or process exists.
            if (_interactor.DevList == null || !(_interactor.DevList.Size() > 0))
            {
                Logger.PrintTranslatedError("获取底层设备信息为空，伺服调试软件启动失败");
                return;
            }

            //启动伺服调试配套的TCP服务
            _isTcpServerWorking = StartTcpServer();
            if (!_isTcpServerWorking)
            {
                return;
            }

            //启动伺服调试软件
            StartOscilloscope();

            return;
        }

        /// <summary>
        /// Builds the device list. The first entry is the controller itself at its IP on port 4003
        /// with no axes, followed by one entry per servo bus with its own address and port. Each
        /// axis name is the controller name plus one character of the axis index string, taken in
        /// order across all buses. With name "R1", index string "123456" and buses of 4 and 2 axes,
        /// the shafts are R11–R14 and then R15–R16.
        /// </summary>
        private FusionServer.Model.Devices GetDevicesInfoFromController()
        {
            Devices devs = new Devices();
            try
            {
                Device d = new Device();
                d.IP = _controller.Ip();
                d.Port = 4003;
                devs.Add(d);

                object data = new object();
                Command.GetData(_controller.PathCode, (uint)MelraLia.EnumParameterId.PRM_ID_ServoInformation, ref data);
                M_ALL_SERVO_INFO allServoInfo = data as M_ALL_SERVO_INFO;
                if (allServoInfo == null)
                {
                    // Without servo information, the list holds only the controller entry, which
                    // still passes Start's non-empty check.
                    return devs;
                }

                //提取控制器名
                byte[] ctrlerBytes = new byte[allServoInfo.axisName.Length];
                for (int i = 0; i < ctrlerBytes.Length; i++)
                {
                    ctrlerBytes[i] = (byte)allServoInfo.axisName[i];
                }
                string ctrlerName = System.Text.Encoding.Default.GetString(ctrlerBytes);
                if (ctrlerName.IndexOf("\0") >= 0)
                {
                    ctrlerName = ctrlerName.Substring(0, ctrlerName.IndexOf("\0"));
                }

                //提取轴索引
                byte[] axisIndexBytes = new byte[allServoInfo.axisNameIndex.Length];
                for (int i = 0; i < axisIndexBytes.Length; i++)
                {
                    axisIndexBytes[i] = (byte)allServoInfo.axisNameIndex[i];
                }
                string axisIndexString = System.Text.Encoding.Default.GetString(axisIndexBytes);
                if (axisIndexString.IndexOf("\0") >= 0)
                {
                    axisIndexString = axisIndexString.Substring(0, axisIndexString.IndexOf("\0"));
                }

                int axisIndexPos = 0;

                //伺服总线个数
                for (int num = 0; num < allServoInfo.nServoNum; num++)
                {
                    Device device_Other = new Device();

                    byte[] ipBytes = new byte[allServoInfo.arrayServoInfos[num].sAddress.Length];
                    for (int i = 0; i < ipBytes.Length; i++)
                    {
                        ipBytes[i] = (byte)allServoInfo.arrayServoInfos[num].sAddress[i];
                    }
                    device_Other.IP = System.Text.Encoding.Default.GetString(ipBytes);
                    if (device_Other.IP.IndexOf("\0") >= 0)
                    {
                        device_Other.IP = device_Other.IP.Substring(0, device_Other.IP.IndexOf("\0"));
                    }
                    device_Other.Port = allServoInfo.arrayServoInfos[num].nPort;

                    for (int r = 0; r < allServoInfo.arrayServoInfos[num].nAxisNum; r++)
                    {
                        Shaft shaft = new Shaft();
                        shaft.Enable = 1;
                        // The index string must hold at least as many characters as all buses have
                        // axes in total. If it runs short, the error is logged and null is
                        // returned, which makes Start fail.
                        if (axisIndexPos >= axisIndexString.Length)
                        {
                            Logger.PrintTranslatedError("解析底层数据出错");
                            devs = null;
                            return devs;
                        }
                        shaft.Name = ctrlerName + axisIndexString.Substring(axisIndexPos, 1);
                        axisIndexPos++;
                        device_Other.Collection.Add(shaft);
                    }

                    devs.Add(device_Other);
                }
            }
            catch (Exception orgEx)
            {
                // Any exception is logged and the list built up to that point is returned.
                Logger.PrintError(DTOTools.GTR("发生异常:{0}")
                    .Replace("{0}", orgEx.Message));
                Logger.LogException(orgEx);
            }

            return devs;
        }

        /// <summary>
        /// Tcp服务器启动处理过程
        /// </summary>
        private bool StartTcpServer()
        {
            bool ret = false;
            // Any earlier server is stopped and dropped, so _fServ always refers to the newest
            // server.
            if (_fServ != null)
            {
                _fServ.Stop();
                _fServ = null;
            }
            _fServ = new FusionServer.FServer(_interactor);
            if (_fServ.Start())
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 启动伺服调试软件处理过程
        /// </summary>
        private bool StartOscilloscope()
        {
            bool ret = false;
            string path = OscilloscopePath;
            if (!File.Exists(path))
            {
                Logger.PrintError(DTOTools.GTR("指定的可执行文件\"{0}\"不存在，伺服调试软件启动失败")
                    .Replace("{0}", path));
                return ret;
            }

            // Process.Close only releases the old handle; it does not end a process that is still
            // running.
            if (_hIdsHandle != null)
            {
                _hIdsHandle.Close();
                _hIdsHandle = null;
            }
            _hIdsHandle = new Process();
            _hIdsHandle.StartInfo.FileName = path;
            _hIdsHandle.StartInfo.Arguments = "";
            // Relative paths used by the program resolve to its own folder.
            _hIdsHandle.StartInfo.WorkingDirectory = Path.GetDirectoryName(path);
            if (_hIdsHandle.Start())
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 伺服调试软件发来的TCP连接请求（从未断开->已启动伺服tab页）
        /// </summary>
        private void OnOscilloscopeRequestMessage()
        {
            // Raised through the interactor when the program connects; this is the only place the
            // working flag becomes true.
            _isOscilloscopeWorking = true;
            SetUiStatusByOscilloscopeWorkingStatus(_isOscilloscopeWorking);
        }
        /// <summary>
        /// 伺服调试软件发来的TCP断开请求（从已启动伺服tab->未断开）
        /// </summary>
        private void OnOscilloscopeCloseMessage()
        {
            // Raised on a socket error. It clears the flag and resets the tree node, but does not
            // stop the server or the process.
            _isOscilloscopeWorking = false;
            SetUiStatusByOscilloscopeWorkingStatus(_isOscilloscopeWorking);
        }

        /// <summary>
        /// 根据伺服调试软件的启动状态变更UI状态
        /// </summary>
        /// <param name="isOscilloscopeWorking">启动状态</param>
        public void SetUiStatusByOscilloscopeWorkingStatus(bool isOscilloscopeWorking)
        {
            // The node name and image follow the manager's _isOscilloscopeWorking field. Nothing
            // changes when the node or the workstation service cannot be found.
            WorkstationNodeData orgNode = GetCorrespondScopeNodeInController();//控制器伺服调试节点
            if (orgNode == null)
            {
                return;
            }

            IWorkstationViewPresenterService workstation = ServiceLocator.Instance()
                        .GetService<IWorkstationViewPresenterService>();
            if (workstation == null)
            {
                return;
            }

            if (_isOscilloscopeWorking)
            {
                workstation.SetNodeName(orgNode.SelfId.Value, DTOTools.GTR("伺服调试(运行中)"));
                workstation.SetNodeImageByImageIndex(orgNode.SelfId.Value, 41);
                Logger.PrintTranslatedMessage("伺服调试软件已启动");
            }
            else
            {
                workstation.SetNodeName(orgNode.SelfId.Value, DTOTools.GTR("伺服调试"));
                workstation.SetNodeImageByImageIndex(orgNode.SelfId.Value, 30);
                Logger.PrintTranslatedMessage("伺服调试软件已关闭");
            }
        }
        /// <summary>
        /// 寻找当前控制器下的伺服调试节点
        /// </summary>
        /// <returns></returns>
        private WorkstationNodeData GetCorrespondScopeNodeInController()
        {
            IWorkstationViewPresenterService workstation = ServiceLocator.Instance()
                .GetService<IWorkstationViewPresenterService>();
            // A miss at any level returns null, which makes SetUiStatusByOscilloscopeWorkingStatus
            // do nothing.
            if (workstation == null) return null;
            // 当前控制器节点
            WorkstationNodeData ctrlerNodeData = workstation.GetNodeDataByPathCode(_controller.PathCode);
            if (ctrlerNodeData == null) return null;
            // 控制器节点下的子站节点
            WorkstationNodeData cSubStationNode = workstation.GetChildNodeDataBy(ctrlerNodeData, 402653184u);
            if (cSubStationNode == null) return null;
            // 控制器子站节点下的伺服调试节点
            WorkstationNodeData cSubStationScopeNode = workstation.GetChildNodeDataBy(cSubStationNode, 402980864u);
            return cSubStationScopeNode;
        }
    }
}
