/*
 * Shows and drives the controller's communication service settings. It reads the connection status
 * list and the client/server mode from the active controller's system-settings item, fills a
 * five-column DataTable for the view's list, and sends connect, disconnect, open and close
 * requests back to that same item. Each change request is followed by RefreshData, which re-reads
 * the status, rebuilds the rows and refocuses the previously focused row. A row's Index column is
 * its position in _commInfos, and the row handlers use it to pick the entry to act on, so the rows
 * and the array must come from the same refresh. _serverStatus, set on each refresh, is read as 0
 * for an open server and 1 for a closed one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 工作站->工具->通讯服务管理
    /// </summary>
    public class CommunicationManagerPresenter : Presenter<ICommunicationManagerView>, IViewShowRefresh
    {
        #region 成员变量
        /// <summary>
        /// 列表栏序列号名称
        /// </summary>
        public static string IndexName = DTOTools.GTR("序号");
        /// <summary>
        /// 列表栏编号名称
        /// </summary>
        public static string PortNumName = DTOTools.GTR("编号");
        /// <summary>
        /// 列表栏控制器信息名称
        /// </summary>
        public static string ControllerInfoName = DTOTools.GTR("控制器");

        /// <summary>
        /// 列表栏远端设备名称
        /// </summary>
        public static string RemoteInfoName = DTOTools.GTR("远端设备");
        
        /// <summary>
        /// 列表栏连接状态名称
        /// </summary>
        public static string ConnStatusName = DTOTools.GTR("连接状态");
        
        /// <summary>
        /// 通讯服务状态信息
        /// </summary>
        private M_CommonNetStatus[] _commInfos;
        
        /// <summary>
        /// 激活的控制器
        /// </summary>
        public Controller Controller
        {
            get;
            set;
        }

        /// <summary>
        /// 列表栏绑订的对象，这个参数是明细列表的数据源
        /// </summary>
        public DataTable Dt = new DataTable();        

        /// <summary>
        /// 服务器状态
        /// </summary>
        private ushort _serverStatus = 0;
        #endregion //成员变量

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="view">对应的界面</param>
        public CommunicationManagerPresenter(ICommunicationManagerView view)
            : base(view)
        {            
            // Columns must exist before any rows are added. Their names are the translated static
            // strings, which also serve as the keys for reading values from the focused row.
            InitDt();
            GetController();
        }
        
        /// <summary>
        /// Finds the controller of the active AUXILIARY-type node in the workstation tree by its
        /// path code. The result backs Controller, which is used for the connection check, the
        /// remembered remote IP and saving. The settings path itself is built from View.Controller
        /// instead.
        /// </summary>
        private void GetController()
        {
            IWorkstationViewPresenterService svc = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            WorkstationNodeData nodeData = svc.GetActivedRcOrSubNodeData((uint)WorkstationNodeData.RcRootType.AUXILIARY);
            Controller = ControllerManager.GetController(nodeData.PathCode);
        }
        #endregion //构造函数


        #region 界面事件
        /// <summary> 
        /// 界面切换事件
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">调用事件</param>
        public void OnChangeShowView(object sender, EventArgs e)
        {
            // Only the rows are cleared and _commInfos keeps its last contents. With an empty
            // table, the next RefreshData has no focused row to restore.
            Dt.Rows.Clear();
        }
        /// <summary>
        /// 刷新服务器列表
        /// </summary>
        public void OnRefreshData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("点击 工作站->工具->通讯服务管理->刷新列表");
            RefreshData();
        }

        /// <summary>
        /// 刷新数据列表
        /// </summary>
        private void RefreshData()
        {
            // Command.GetData fills getData. On success it is read as a two-element object array:
            // the M_CommonNetStatus array, then the server status as a ushort.
            object getData = new object();
            // Reset before the read, so a failed or malformed reply leaves the server status at 0.
            _serverStatus = 0; //服务器打开状态

            int Ret = Command.GetData(GetSysConfigPath(), M_SysConfigID.M_SystemServerInfoGet, ref getData);
            // GetData reports success with 0. Any other value ends the refresh and leaves the rows
            // and _commInfos as they were. The failure message is only printed while the
            // controller is connected.
            if (Ret != 0)
            {
                if (Controller.IsConnected())
                    Logger.PrintTranslatedMessage("获取网络连接信息失败");
                return;
            }
            else
            {
                object[] arrObject = (object[])getData;

                // A reply without exactly two elements is dropped without a message.
                if (arrObject.Length != 2)
                {                    
                    return;
                }

                _commInfos = (M_CommonNetStatus[])arrObject[0];
                _serverStatus = (ushort)arrObject[1];

                // The hidden index of the focused row is kept so the same row can be focused again
                // after the rebuild. It stays -1 when the table is empty.
                int selectIndex = -1;
                if (Dt.Rows.Count > 0)
                {
                    selectIndex = (int)View.FocusDataRow[IndexName];
                }

                Dt.Rows.Clear();

                ushort visionPort = 0;
                ushort serverPort = 0;
                // Client or server mode comes from a second read. If that read fails, the mode
                // fields in the view are left as they are, but the rows below are still rebuilt.
                if (ReadCommCfg(ref visionPort, ref serverPort))
                {
                    string visonName = visionPort == 0 ? DTOTools.GTR("客户端") : DTOTools.GTR("服务器");                    
                    // This branch is taken exactly when visionPort is non-zero, because the name
                    // was chosen from that value. In server mode, both the edited port and
                    // CurrentServerPort get the stored port. OnServerOpen later compares the two
                    // to notice a port change.
                    if (visonName == DTOTools.GTR("服务器"))
                    {
                        View.ServerPort = serverPort;
                        View.CurrentServerPort = serverPort;//当前实际在用的服务器端口
                    }
                    else
                    {
                        // In client mode, the IP that SetClient last recorded on the controller is
                        // put back into the editor.
                        View.RemoteServerIp = Controller.RemoteServerIp;
                    }

                    // 0 selects client and 1 selects server in the view, following visionPort
                    // being zero or non-zero.
                    View.SelectTypeInfo = visionPort == 0 ? 0 : 1;
                }

                int i = 0;
                // One row is added per status entry, in array order, so the row with Index i
                // refers to _commInfos[i].
                foreach (var c in _commInfos)
                {
                    // nLocalNetType 0 is shown as client and any other value as server. The local
                    // column joins that label, the local IP and the local port with colons.
                    string localInfo = c.nLocalNetType == 0 ? DTOTools.GTR("客户端") : DTOTools.GTR("服务器");
                    string localIdentify = localInfo + ":" + StringHelper.SByteArrToString(c.stLocalAddrInfo.sIP) + ":" + c.stLocalAddrInfo.nPort.ToString();
                    string remoteInfo = StringHelper.SByteArrToString(c.stPeerAddrInfo.sIP) + ":" + c.stPeerAddrInfo.nPort.ToString();
                    // nNetStatus 0 is shown as disconnected and any other value as connected.
                    string connInfo = c.nNetStatus == 0 ? DTOTools.GTR("断开") : DTOTools.GTR("连接");

                    // A server entry is shown as closed whenever the server status is 1, whatever
                    // its own nNetStatus says.
                    if (c.nLocalNetType == 1 && _serverStatus == 1)
                    {
                        connInfo = DTOTools.GTR("已关闭");
                    }
                    //如果有服务器被断开了，直接修改名称
                    Dt.Rows.Add(
                            i,
                            String.Format("#{0}", i + 2),
                            localIdentify,
                            remoteInfo,
                            connInfo);
                    // i counts from 0, so the number column built above as "#" plus i + 2 starts
                    // at "#2". For example, the third entry is labelled "#4".
                    i++;
                }

                // The old focus is restored only if it still fits the new row count. For example,
                // focused index 3 is restored only when at least 4 rows were rebuilt.
                if (Dt.Rows.Count > 0 && selectIndex < Dt.Rows.Count)
                {
                    View.SetFocusRowIndex(selectIndex);
                }
            }
        }

        /// <summary>
        /// Reads the communication type setting. On success, visionPort holds the mode (0 client,
        /// otherwise server) and serverPort holds the stored server port. Returns false and leaves
        /// both refs unchanged when the read fails or the reply is not a two-element array.
        /// </summary>
        private bool ReadCommCfg(ref ushort visionPort, ref ushort serverPort)
        {
            object ret = new object();
            int ret1 = Command.GetData(GetSysConfigPath(), M_SysConfigID.M_SystemCommuTypeGet, ref ret);
            if (ret1 != 0)
            {
                Logger.PrintTranslatedMessage("获取通讯服务配置失败");
                return false;
            }
            object[] dtRet = ret as object[];
            if (dtRet.Length != 2)
            {
                Logger.PrintTranslatedMessage("获取通讯服务配置返回类型错误");
                return false;
            }
            visionPort = (ushort)(dtRet[0]);
            serverPort = (ushort)(dtRet[1]);
            return true;
        }

        /// <summary>
        /// Every get and set in this presenter targets the system-settings item under the view
        /// controller's path code, and the path is rebuilt on each call.
        /// </summary>
        private string GetSysConfigPath()
        {
            return Command.GetItemPathCode(View.Controller.PathCode, M_RouterID.M_RouterSystemSet);
        }

        /// <summary>
        /// 界面装载
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">调用事件</param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            // Data is loaded before InitControls runs. The AddShowRefresh registration is undone
            // by RemoveShowRefresh in OnViewDestroyed.
            RefreshData();
            View.InitControls();
            //注册界面刷新回调函数
            AddShowRefresh(this);
        }
        #endregion //界面事件

        #region 加载界面

        /// <summary>
        /// 初始化程序列表绑定数据
        /// </summary>
        private void InitDt()
        {
            // Index holds the int position in _commInfos and is the only column the handlers read
            // back. The other four columns are display strings.
            Dt.Columns.Add(IndexName, typeof(int));
            Dt.Columns.Add(PortNumName, typeof(string));
            Dt.Columns.Add(ControllerInfoName, typeof(string));
            Dt.Columns.Add(RemoteInfoName, typeof(string));
            Dt.Columns.Add(ConnStatusName, typeof(string));
        }
        #endregion //加载界面
       
        /// <summary>
        /// 连接远端服务器
        /// </summary>      
        public void OnClientNewConn(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("点击 工作站->工具->通讯服务管理->客户端->新建连接");       
            // The IP is checked here, while a bad client port is rejected inside SetClient. The
            // list is refreshed in either case.
            if (!StringHelper.IsValidIpAddress(View.RemoteServerIp))
            {
                Logger.PrintTranslatedMessage("IP地址非法，请输入有效的IP地址");
                return;
            }
            SetClient();
            RefreshData();
        }

        /// <summary>
        /// 打开客户端
        /// </summary>
        public void OpenClient()
        {
            Logger.LogTranslatedOperation("点击 工作站->工具->通讯服务管理->客户端");

            // Type value 0 switches the controller to client mode. SetData reports failure with a
            // negative return, unlike the non-zero check used for GetData.
            int Ret = Command.SetData(GetSysConfigPath(), M_SysConfigID.M_SystemCommuTypeSet, 0);
            if (Ret < 0)
                Logger.PrintTranslatedMessage("切换为客户端失败");
            // The calling thread pauses 300 ms before the list is re-read.
            System.Threading.Thread.Sleep(300);
            RefreshData();
        }

        /// <summary>
        /// 打开服务器
        /// </summary>
        public void OpenServer()
        {
            Logger.LogTranslatedOperation("点击 工作站->工具->通讯服务管理->服务器");

            // 添加逻辑：防止用户没有点击“应用”，servicePort依然是初始值 或 之前设定而未关闭是端口
            ushort visionPort = 0;
            ushort serverPort = 0;
            // The stored server port is read back first, and a non-zero value replaces whatever is
            // in the port editor. If the read fails, serverPort stays 0 and the editor value is
            // used.
            ReadCommCfg(ref visionPort, ref serverPort);

            if (serverPort != 0)
                View.ServerPort = serverPort;
            // The port is sent as the type value, where OpenClient sends 0. This matches
            // ReadCommCfg, which reads 0 as client and any non-zero value as server.
            int Ret = Command.SetData(GetSysConfigPath(),M_SysConfigID.M_SystemCommuTypeSet, View.ServerPort);
            if (Ret < 0)
                Logger.PrintTranslatedMessage("切换为服务器失败");
            System.Threading.Thread.Sleep(300);
            RefreshData();
        }

        /// <summary>
        /// 作为客户端工作
        /// </summary>
        private void SetClient()
        {
            //客户端连接远端服务器
            if (!CheckAsClient_ClientPort(View.ClientPort))
            {
                Logger.PrintTranslatedWarning("输入的客户端端口号不合法，请核查");
                return;
            }
            // The peer IP is converted to an sbyte array sized to the existing sIP field.
            // nNetStatus 1 requests a connection and nLocalNetType 0 marks the local side as
            // client.
            M_CommonNetStatus serverinfo = new M_CommonNetStatus();
            serverinfo.stPeerAddrInfo.sIP = StringHelper.StringToSByteArr(View.RemoteServerIp, serverinfo.stPeerAddrInfo.sIP.Length);
            // The IP is stored on the controller before the request is sent, so RefreshData shows
            // it again in client mode even if the connect fails.
            Controller.RemoteServerIp = View.RemoteServerIp;//记录IP地址
            serverinfo.stPeerAddrInfo.nPort = View.RemoteServerPort;
            serverinfo.stLocalAddrInfo.nPort = View.ClientPort;
            serverinfo.nNetStatus = 1;
            serverinfo.nLocalNetType = 0;

            int Ret = Command.SetData(GetSysConfigPath(), M_SysConfigID.M_SystemConnectInfoSet, serverinfo);
            if (Ret < 0)
                Logger.PrintTranslatedMessage("连接远端服务器失败");
        }

        /// <summary>
        /// 客户端-打开/断开连接命令响应
        /// </summary>        
        public void OnClientCloseEvent(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("点击 工作站->工具->通讯服务管理->客户端->断开/连接");

            // With no focused row the handler does nothing.
            if (View.FocusDataRow == null)
                return;

            // The hidden Index maps the focused row to its _commInfos entry. This relies on the
            // rows and the array both coming from the latest refresh.
            int index = (int)View.FocusDataRow[IndexName];
            M_CommonNetStatus info = _commInfos[index];

            // Only an entry whose nNetStatus is not 0 can be disconnected.
            if (info.nNetStatus == 0)
            {
                Logger.PrintTranslatedMessage("所选栏无连接，操作无效");
                return;
            }

            // The entry is sent back with nNetStatus 0 to ask the controller to drop that
            // connection.
            info.nNetStatus = 0;
            int Ret = Command.SetData(GetSysConfigPath(), M_SysConfigID.M_SystemConnectInfoSet, info);
            if (Ret < 0)
                Logger.PrintTranslatedMessage("断开连接操作失败");

            RefreshData();
        }

        /// <summary>
        /// 打开服务器
        /// </summary>        
        public void OnServerOpen(object sender, EventArgs e)
        {
            // 判断端口是否合法
            if (!CheckAsServer_Port(View.ServerPort))
            {
                Logger.PrintTranslatedWarning("输入的端口号不合法，请核查");
                return;
            }

            // 如果当前服务器是打开状态，且当前打开的端口监听不是想要设置的端口，提示并提供关闭当前连接的选择
            if (_serverStatus == 0 && !(View.CurrentServerPort == View.ServerPort))
            {
                // _serverStatus 0 means a server is open. If its port from the last refresh
                // differs from the edited port (for example 6000 open and 6001 entered), the user
                // must confirm closing the old server first. Answering No leaves everything
                // unchanged, and an equal port skips the prompt.
                DialogResult dResult
                    = MessageBox.Show(DTOTools.GTR("当前已打开服务器端口与即将新建服务器端口不一致，将关闭当前连接，是否继续操作？"),
                    DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dResult == DialogResult.No)
                    return;
                else CloseCurrentServer(); // 先关闭当前连接
            }

            // The operation is logged only after validation and confirmation have passed.
            Logger.LogTranslatedOperation("点击 工作站->工具->通讯服务管理->服务器->打开服务器");
            SetServerInfo();
            RefreshData();
        }

        private void CloseCurrentServer()
        {
            // Type 1 with nNetStatus 2 asks to close the server on the given port. This uses the
            // port that was open at the last refresh, not the edited one.
            M_CommonNetStatus info = new M_CommonNetStatus()
            {
                nLocalNetType = 1,
                nNetStatus = 2,
                stLocalAddrInfo =
                {
                    nPort = View.CurrentServerPort
                }
            };

            int Ret = Command.SetData(GetSysConfigPath(), M_SysConfigID.M_SystemConnectInfoSet, info);
        }

        /// <summary>
        /// 设置本地作为服务器
        /// </summary>
        private void SetServerInfo()
        {
            // Type 1 with nNetStatus 1 asks to open a server listening on the edited port.
            M_CommonNetStatus info = new M_CommonNetStatus()
            {
                nLocalNetType = 1,
                nNetStatus = 1,
                stLocalAddrInfo =
                {
                    nPort = View.ServerPort
                }
            };

            int Ret = Command.SetData(GetSysConfigPath(), M_SysConfigID.M_SystemConnectInfoSet, info);
            if (Ret < 0)
                Logger.PrintTranslatedMessage("打开服务器操作失败");
            //本地作为服务器，保存一下文件，阻止切换程序时自动连接回默认的cj文件
            Controller.SaveFlieCommand();
        }

        /// <summary>
        /// 关闭服务器连接
        /// </summary>        
        public void OnServerClose(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("点击 工作站->工具->通讯服务管理->服务器->关闭服务器");
            // Closes using the edited port in View.ServerPort. That value can differ from
            // CurrentServerPort if the editor was changed since the last refresh.
            M_CommonNetStatus info = new M_CommonNetStatus()
            {
                nLocalNetType = 1,
                nNetStatus = 2,
                stLocalAddrInfo = 
                {  
                    nPort = View.ServerPort
                }
            };

            int Ret = Command.SetData(GetSysConfigPath(), M_SysConfigID.M_SystemConnectInfoSet, info);
            if (Ret < 0)
                Logger.PrintTranslatedMessage("关闭服务器操作失败");

            RefreshData();
        }

        /// <summary>
        /// 断开所选的服务器连接
        /// </summary>        
        public void OnServerDisconnEvent(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("点击 工作站->工具->通讯服务管理->服务器->断开连接");

            if (View.FocusDataRow == null)
                return;

            int index = (int)View.FocusDataRow[IndexName];
            M_CommonNetStatus info = _commInfos[index];

            // _serverStatus 1 is read as the server being closed, so no client connection can be
            // dropped.
            if (_serverStatus == 1)
            {
                Logger.PrintTranslatedMessage("服务器未打开，操作无效");
                return;
            }

            if (info.nNetStatus == 0)
            {
                Logger.PrintTranslatedMessage("所选栏无连接，操作无效");
                return;
            }

            //断开其中一个客户端
            info.nNetStatus = 0;
            // The focused entry is sent back with nNetStatus 0 to drop just that one client
            // connection.
            int Ret = Command.SetData(GetSysConfigPath(), M_SysConfigID.M_SystemConnectInfoSet, info);
            if (Ret < 0)
                Logger.PrintTranslatedMessage("断开连接失败");

            RefreshData();
        }
        #region 字段合法性检查
        /// <summary>
        /// Supplies the message the editor shows when one of the Validating handlers below cancels.
        /// </summary>
        public void OnEditorInvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = DTOTools.GTR("输入了不恰当的端口号，请输入其他端口号");
        }

        /// <summary>
        /// Empty text passes. Otherwise the text is parsed as an int and checked with the server
        /// port rules, and setting Cancel keeps focus in the editor.
        /// </summary>
        public void OnAsServer_PortEditorValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var editorInfo = sender as TextEdit;
            //内容为空时，直接允许
            if (String.IsNullOrWhiteSpace(editorInfo.Text))
                return;

            var port = Convert.ToInt32(editorInfo.Text);
            if (!CheckAsServer_Port(port))
                e.Cancel = true;
            else
                e.Cancel = false;
        }

        /// <summary>
        /// Same pattern as the server port handler, but using the client port rules.
        /// </summary>
        public void OnAsClient_ClientPortEditorValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var editorInfo = sender as TextEdit;
            //内容为空时，直接允许
            if (String.IsNullOrWhiteSpace(editorInfo.Text))
                return;

            var port = Convert.ToInt32(editorInfo.Text);
            if (!CheckAsClient_ClientPort(port))
                e.Cancel = true;
            else
                e.Cancel = false;
        }

        /// <summary>
        /// Same pattern again, checking only the 1 to 65535 remote port range.
        /// </summary>
        public void OnAsClient_ServerPortEditorValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var editorInfo = sender as TextEdit;
            //内容为空时，直接允许
            if (String.IsNullOrWhiteSpace(editorInfo.Text))
                return;

            var port = Convert.ToInt32(editorInfo.Text);
            if (!CheckAsClient_ServerPort(port))
                e.Cancel = true;
            else
                e.Cancel = false;
        }

        /// <summary>
        /// 检查作为服务器的端口是否合法
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        private bool CheckAsServer_Port(int port)
        {
            // Server ports must lie in 1024 to 65535 and must not be in the reserved list. For
            // example, 5000 passes, while 8080 and 80 fail.
            if (port < 1024 || port > 65535)
            {
                return false;
            }
            else if (IsSpecialPort(port))
            {
                return false;
            }
            else return true;
        }

        /// <summary>
        /// 检查作为客户端时，端口值是否合法
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        private bool CheckAsClient_ClientPort(int port)
        {
            // Ports 2 to 17 are accepted before any other check. Outside that range the rules
            // match the server port check: for example, 10 passes, 100 and 4444 fail, and 20000
            // passes.
            if (port >= 2 && port <= 17)
            {
                // 更方便作为客户端进入，所以放开校准为2开始的判断
                return true;
            }
            else if (IsSpecialPort(port))
            {
                return false;
            }
            else if (port < 1024 || port > 65535)
            {
                return false;
            }
            else return true;
        }

        /// <summary>
        /// 检查作为远端服务器时，端口值是否合法
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        private bool CheckAsClient_ServerPort(int port)
        {
            // Any port from 1 to 65535 is accepted for the remote server, and the reserved list
            // does not apply.
            if (port < 1 || port > 65535)
            {
                return false;
            }
            else return true;
        }
        #endregion
        /// <summary>
        /// 回车确认修改
        /// </summary>        
        public void OnEditorKeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter moves focus out of the editor through the view.
            if (e.KeyCode == Keys.Return)
                View.SetLoseFocus();
        }
        private bool IsSpecialPort(int port)
        {
            // A fixed list of fourteen ports, refused both as a server port and as a client port.
            if (port == 1111 ||
                port == 2222 ||
                port == 3333 ||
                port == 4444 ||
                port == 5555 ||
                port == 6666 ||
                port == 7777 ||
                port == 8888 ||
                port == 9999 ||
                port == 1217 ||
                port == 8080 ||
                port == 11740 ||
                port == 4003 ||
                port == 44818)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// 是否有打开的服务器
        /// </summary>
        /// <returns></returns>
        public bool HaveConnectedNet()
        {
            // Needs _commInfos to have been filled by a successful RefreshData. Returns true as
            // soon as any entry has nNetStatus 1, and false for an empty array.
            bool haveConnect = false;
            foreach (var item in _commInfos)
            {
                if (item.nNetStatus == 1) // 判断当前状态为已经连接
                {
                    haveConnect = true;
                    break;
                }
            }
            return haveConnect;
        }

        /// <summary>
        /// 界面销毁
        /// </summary>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }
    }
}
