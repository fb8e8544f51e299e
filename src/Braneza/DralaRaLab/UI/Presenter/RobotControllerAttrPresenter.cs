/*
 * Backs the controller attribute document. On load it shows whether the view's controller is
 * connected and fills the IP field from the controller's stored IP_ADDR parameter, falling back to
 * a fixed address when that read fails. Save writes the edited IP back through Command.SetData,
 * and Disconnect clears the static virtual-controller state when it succeeds. Connect, run from
 * the button or from OnConnectEvent, checks the IP and then either connects directly on the fixed
 * Port or, for a loopback address in developer mode, redirects to a locally running controller
 * process as a virtual controller. The IDocument members keep name and title on the view and route
 * close and rename through DocumentManager.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class RobotControllerAttrPresenter : Presenter<IRobotControllerAttrView>, IDocument
    {
        #region 公开变量
        /// <summary>
        /// Fixed controller port, used for the view's port on load, by GetIpPort and in the
        /// parameters of a direct connection; the virtual path reads View.Port instead.
        /// </summary>
        public const int Port = 3333;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="view">视图界面</param>
        public RobotControllerAttrPresenter(IRobotControllerAttrView view) : base(view)
        {

        }
        #endregion

        #region 事件
        public void OnViewLoad(object sender, EventArgs e)
        {
            base.View.Msg = "";
            // Connection state is read from the controller once at load; nothing in this presenter
            // updates IsConnected afterwards.
            base.View.IsConnected = base.View.Controller.IsConnected();
            InitIpPort();
        }

        public void OnViewHandleDistroyed(object sender, EventArgs e)
        {

        }

        private void InitIpPort()
        {
            object dataObj = new object();
            if (dataObj == null || View.Controller == null) return;
            // Reads the stored IP into dataObj. A negative return or a null result falls back to
            // the default address, and both branches set the port to the Port constant. A
            // non-string result makes the cast below throw InvalidCastException.
            int ret = BLL.Core.Command.GetData(View.Controller.PathCode, (uint)RobotControllerParaType.IP_ADDR, ref dataObj);
            if (ret < 0 || dataObj == null)
            {
                View.Ip = "10.44.97.95";
                View.Port = RobotControllerAttrPresenter.Port;
            }
            else
            {
                View.Ip = (string)dataObj;
                View.Port = RobotControllerAttrPresenter.Port;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnSaveBtnClick(object sender, EventArgs e)
        {
            // The view's IP is written with no format check, and only a negative return is
            // reported.
            int nRet = BLL.Core.Command.SetData(View.Controller.PathCode, (uint)RobotControllerParaType.IP_ADDR, View.Ip);
            if (nRet < 0)
                Logger.PrintTranslatedError("IP地址保存失败，设置失败");
        }

        public void OnConnectBtnClick(object sender, EventArgs e)
        {
            Connect();
        }

        /// <summary>
        /// 断开连接请求
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnDisconnectBtnClick(object sender, EventArgs e)
        {
            // The static virtual-controller flags are cleared only when the disconnect reports
            // success; otherwise they keep the current virtual controller.
            bool isDisconn = View.Controller.DisConnectByUser();
            if (isDisconn)
            {
                RobotController.IsVritualController = false;
                RobotController.CurrentVirtualController = null;
            }
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// 连接
        /// </summary>
        private async void Connect()
        {
            // Connect is async void, so callers get no task and do not observe exceptions thrown
            // after the await. The checks run in order: already connected, empty IP, then the
            // loopback tests.
            if (View.Controller != null && View.Controller.IsConnected())
            {
                Logger.PrintTranslatedMessage("已连接控制器，本次操作无效");
                return;
            }
            // Only the empty string is rejected here; a null Ip passes this check and throws at
            // Split below.
            if (View.Ip == string.Empty)
            {
                Logger.PrintTranslatedMessage("IP地址为空，本次操作无效");
                return;
            }

            string prefix = View.Ip.Split('.')[0];
            if (prefix == "127" && !BLL.Core.DralaRaLabBllCore.DeveloperMode)
            {
                Logger.PrintMessage(DTO.Core.DTOTools.GTR("IP地址非法，本次操作无效"));
                return;
            }

            if (prefix == "127" && BLL.Core.DralaRaLabBllCore.DeveloperMode)
            {
                // Redirect2VirController is itself async void, so Connect returns before the
                // redirect finishes.
                Redirect2VirController();
                return;
            }

            //记录控制器类型
            MelraLia.MController.GetInstance().MSetControllerType(0);
            // Records controller type 0 and an empty virtual-controller root before a direct
            // connection; Redirect2VirController records type 1 and the system path instead.
            MelraLia.MController.GetInstance().MSetVCRootLocation("");

            ConnectParameters connectPara = new ConnectParameters()
            {
                Port = Port,
                Ip = View.Ip
            };
            // The virtual flags are cleared after the await whatever Connect returns, so even a
            // failed direct connection leaves no virtual controller selected.
            await View.Controller.Connect(connectPara);
            RobotController.IsVritualController = false;
            RobotController.CurrentVirtualController = null;
        }

        /// <summary>
        /// 获取当前控制器Ip地址 
        /// </summary>
        /// <returns>成功返回0 失败返回-1</returns>
        public int GetIpPort(ref string ip, ref int port)
        {
            object dataObj = new object();
            // Returns -1 without touching ip or port when PathCode is null or empty. If the read
            // fails, only ip gets the fallback address and port keeps the caller's value. On
            // success ip is the stored string and port is the Port constant.
            if (string.IsNullOrEmpty(View.Controller.PathCode) || dataObj == null)
            {
                return -1;
            }
            int ret = BLL.Core.Command.GetData(View.Controller.PathCode, (uint)RobotControllerParaType.IP_ADDR, ref dataObj);
            if (ret < 0)
            {
                ip = "10.44.99.95";
                return -1;
            }

            ip = (string)dataObj;
            port = RobotControllerAttrPresenter.Port;
            return 0;

        }

        #region 接口函数

        /// <summary>
        /// 获取或设置Document名称
        /// </summary>
        public string Name
        {
            // Name and Text live on the view; Close and Rename use View.Name as the document key.
            get
            {
                return View.Name;
            }
            set
            {
                View.Name = value;
            }
        }
        /// <summary>
        /// 获取或设置Document标题
        /// </summary>
        public string Text
        {
            get
            {
                return View.Text;
            }
            set
            {
                View.Text = value;
            }
        }
        /// <summary>
        /// 获取或设置文档是否是只读的
        /// </summary>
        public bool ReadOnly { get; set; }
        /// <summary>
        /// 关闭时回调
        /// </summary>
        public bool Close()
        {
            try
            {
                // Returns true even when CloseDocument throws; that failure is only logged.
                BLL.ControllerManager.DocumentManager.CloseDocument(View.Name);
                return true;
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("点位编辑文档关闭错误");
                Logger.LogException(ex);
            }
            return true;
        }
        public bool Rename(string newName)
        {
            try
            {
                string oldName = View.Name;
                // The current view name is the source name; View.Name is not changed here. A
                // failure is logged and returns false.
                DTO.Core.Rename rename = new DTO.Core.Rename() { SourceName = oldName, DestName = newName };
                BLL.ControllerManager.DocumentManager.RenameDocument(rename);
                return true;
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("文档重命名失败");
                Logger.LogException(ex);
            }
            return false;
        }
        public bool Copy()
        {
            return true;
        }
        public bool CopyAll()
        {
            return true;
        }
        public bool Cut()
        {
            return true;
        }
        public bool Paste()
        {
            return true;
        }
        public bool Save()
        {
            return true;
        }
        public bool Undo()
        {
            return true;
        }
        public bool Redo()
        {
            return true;
        }
        public bool Find()
        {
            return true;
        }
        public bool Replace()
        {
            return true;
        }
        public bool Forward()
        {
            return true;
        }
        public bool Backward()
        {
            return true;
        }
        /// <summary>
        /// 文档是否已修改
        /// </summary>
        public bool Modified
        {
            get;
            private set;
        }
        /// <summary>
        /// 关闭文档
        /// </summary>
        public bool AboutToClose()
        {
            // DocumentOperator.DocumentAboutToClose decides, given this document, whether closing
            // may proceed.
            return BLL.Common.DocumentOperator.DocumentAboutToClose(this);
        }

        public void SetValue(object objHeader, object objContent)
        {
        }
        // 示教器关闭页面调用
        public void CloseEditors()
        {
        }

        #endregion
        #endregion

        public void OnConnectEvent(object sender, EventArgs e)
        {
            // Takes the same path as the Connect button, with the same checks.
            Connect();
        }

        private async void Redirect2VirController()
        {
            // Matches processes named "controller" in any case; ProcessName carries no extension.
            // Zero or several matches abort the redirect.
            var controllers = Process.GetProcesses().Where(p => p.ProcessName.Equals("controller", StringComparison.OrdinalIgnoreCase));
            if (controllers == null || controllers.Count() != 1)
            {
                Logger.PrintError("fail to redirect to a virtualController.");
                return;
            }

            // MainModule can throw for a process this one cannot inspect, and the exception leaves
            // this async void method.
            string controllerPath = controllers.FirstOrDefault().MainModule.FileName;
            if (!File.Exists(controllerPath))
            {
                Logger.PrintError("fail to redirect to a virtualController. cant find controller.exe path.");
                return;
            }

            if (!controllerPath.EndsWith(@"\usr\lib\controller.exe"))
            {
                Logger.PrintError("error controller path, exit.");
                return;
            }
            string sysPath = controllerPath.Substring(0, controllerPath.Length - @"\usr\lib\controller.exe".Length);
            if (!Directory.Exists(sysPath))
            {
                Logger.PrintError("fail to redirect to a virtualController. cant find controller.exe sysPath.");
                return;
            }

            // Nothing changes unless the user answers Yes.
            DialogResult res = XtraMessageBox.Show("Redirect to a virtualController, Confirm? \npath: " + controllerPath, DTO.Core.DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res != DialogResult.Yes) return;

            // An existing virtual controller only triggers a warning and is then replaced.
            if (RobotController.CurrentVirtualController != null)
            {
                Logger.PrintWarning("Reset VirtualController content in DralaRaLab, this will lead to unpredictable behavior.");
            }

            // Convert.ToUInt16 throws OverflowException if View.Port is outside 0–65535. Apart
            // from Ip, Port, the executable name and SystemPath, the paths start empty.
            VirtualController dt = new VirtualController()
            {
                Ip = View.Ip,
                Port = Convert.ToUInt16(View.Port),
                IsConnected = false,
                DeviceCommand = null,
                ControllerExeName = "controller.exe",
                MotioncfgPath = "",
                RobotParamsPath = "",
                StorePath = "",
                VersionPath = "",
            };
            dt.SystemPath = sysPath;
            // The static state is switched before connecting, so it stays on the virtual
            // controller even if the connect below returns false.
            RobotController.CurrentVirtualController = dt;
            RobotController.IsVritualController = true;
            //记录控制器类型
            MelraLia.MController.GetInstance().MSetControllerType(1);
            MelraLia.MController.GetInstance().MSetVCRootLocation(((VirtualController)RobotController.CurrentVirtualController).SystemPath);

            // A false result is reported as the virtual system still initialising, and the user is
            // asked to try again later.
            bool result = await View.Controller.Connect(new ConnectParameters() { Ip = View.Ip, Port = Convert.ToUInt16(View.Port) });
            if (!result) Logger.PrintMessage("虚拟控制器系统正在初始化中，连接命令未能响应，请稍后尝试连接");
        }
    }
}
