/*
 * Starts a virtual robot controller as local processes, connects to it and shuts it down again,
 * for the virtual controller attribute page. LodaData wires static RobotController callbacks and
 * subscribes to the view controller's connection event; OnViewHandleDistroyed unsubscribes. A
 * connect runs ConnecteController, which prefixes paths with the startup folder and offers to
 * close running controller processes. OpenVirtualControllerServiceAsync then starts the server and
 * controller executables, and ConnecteVirtualController retries the connection for up to 35
 * seconds. These steps share CurrentVirtualController and the view's IsConnected and
 * IsConnecteError flags, and each path closes the waiting view.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class RobotVirtualControllerAttrPresenter : Presenter<IVirtaulControllerAttrView>
    {
        /// <summary>
        /// Process names checked before a start. Any one of them running counts as an existing
        /// instance, and all of them are closed before the new start.
        /// </summary>
        public readonly string[] ExeCheckList = new string[] { "dsp_Scara",  "dsp_ScaraR", "dsp_Six","controller" };

        #region Public Member

        public VirtualController CurrentVirtualController { get; set; }

        #endregion Public Member

        #region Constructor

        public RobotVirtualControllerAttrPresenter(IVirtaulControllerAttrView view)
            : base(view)
        {
        }

        #endregion Constructor

        #region Interface Method

        /// <summary>
        /// Resolved from ServiceLocator on every access rather than stored.
        /// </summary>
        IWorkstationViewPresenterService service
        {
            get { return ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>(); }
        }

        #endregion Interface Method


        /// <summary>
        /// async void so it can serve as an event handler; sender must be a VirtualController or
        /// the cast throws.
        /// </summary>
        public async void OnConnecteAsync(object sender, EventArgs e)
        {
           await ConnecteController((VirtualController)sender);
        }


        public void Disconncete(object sender, EventArgs e)
        {
            // Sends the close command and, if it succeeds, closes the controller's processes.
            DisconncteController(sender);
        }

        public void OnBtnNetworkDisconnecte(object sender, EventArgs e)
        {
            // Same close as Disconncete, but a failure is not reported.
            NetworkErrorDisconncte(sender);
        }

        public void LodaData(object sender, EventArgs e)
        {
            // StorePath is the startup folder with the relative store path appended.
            base.View.StorePath = Application.StartupPath + VirtualController.RelativeStorePath;
            // Plain assignment replaces any handler set earlier.
            RobotController.VirtualControllerReConnectDelegate = new Action<object, bool>(OnNotitfyCloseVirtualControllerServiceAsync);
            // The tree's 断开 hands the current virtual controller here, to be closed as this page's 断开 closes it.
            RobotController.NotifyDeviceUpdateState = new Action<object>(DisconncteController);
            // Paired with the removal in OnViewHandleDistroyed; without that removal the handler
            // would stay attached after the page closes.
            if (base.View.Controller != null) base.View.Controller.ConnectedStatusChanged += OnConnectedChanged;
        }

        private void OnConnectedChanged(object sender, System.EventArgs e)
        {
            // Expects sender to be a boxed bool; any other sender makes the cast to bool throw. The page is
            // connected only while a virtual controller is, not the real one.
            var res = (bool)(sender as bool?) && RobotController.IsVritualController;
            base.View.IsConnected = res;
            if (CurrentVirtualController != null)
                CurrentVirtualController.IsConnected = res;
        }

        /// <summary>
        /// 关闭界面委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewHandleDistroyed(object sender, System.EventArgs e)
        {
            if (base.View.Controller != null) base.View.Controller.ConnectedStatusChanged -= OnConnectedChanged;
        }

        private void OnNotitfyCloseVirtualControllerServiceAsync(object item,bool res)
        {
            // IsActionFinishFlag is false while the view is set to a disconnected error state and
            // true again afterwards. res only decides whether the "still initialising" message is
            // printed.
            RobotController.IsActionFinishFlag = false;
            if (!(item is VirtualController virtualController)) return;
            if (base.View.Controller != null && base.View.Controller.IsConnected())
                base.View.Controller.Disconnect();
            base.View.IsConnected = false;
            base.View.IsConnecteError = true;
            RobotController.IsActionFinishFlag = true;
            if(res) Logger.PrintMessage(DTOTools.GTR("虚拟控制器系统正在初始化中，连接命令未能响应，请稍后尝试连接"));
            service.CloseWaittingView();
        }

        public async Task ConnecteController(object item)
        {
            VirtualController virtualController = item as VirtualController;
            // A path gets the startup folder prefix only when it does not already contain that
            // folder, so repeated connects never prefix twice. For example, "\VC\sys" becomes the
            // startup folder followed by "\VC\sys".
            if (!virtualController.SystemPath.Contains(Application.StartupPath))
                virtualController.SystemPath = Application.StartupPath + virtualController.SystemPath;
            if (!virtualController.VersionPath.Contains(Application.StartupPath))
                virtualController.VersionPath = Application.StartupPath + virtualController.VersionPath;
            if (!virtualController.StorePath.Contains(Application.StartupPath))
                virtualController.StorePath = Application.StartupPath + virtualController.StorePath;
            if (!virtualController.MotioncfgPath.Contains(Application.StartupPath))
                virtualController.MotioncfgPath = Application.StartupPath + virtualController.MotioncfgPath;
            if (!virtualController.RobotParamsPath.Contains(Application.StartupPath))
                virtualController.RobotParamsPath = Application.StartupPath + virtualController.RobotParamsPath;
            // Stored before the start so the process helpers and OnConnectedChanged act on this
            // controller.
            CurrentVirtualController = virtualController;
            base.View.IsConnecteError = false;
            service.ShowWaittingView(new ShowWaittingModel(DTOTools.GTR("控制器正在启动"), DTOTools.GTR("正在启动服务中..."), false, null));
            // The waiting view stays up for 2 s before any process work begins.
            await Task.Delay(2000);
            try
            {
                RobotController.VCRobotParamesPath = virtualController.RobotParamsPath;
                RobotController.VCSelfFtpPath = virtualController.SystemPath;
                Logger.PrintMessage(DTOTools.GTR("正在启动 {0} 虚拟控制器系统中...").Replace("{0}", CurrentVirtualController.DeviceName));

                var isServerIn = CheckVirControllerService(CurrentVirtualController);
                // Cancelling the prompt interrupts the connect on the view and leaves the existing
                // processes running.
                if (isServerIn == 1)
                {
                    if (DialogResult.OK != XtraMessageBox.Show(DTOTools.GTR("将关闭已存在的虚拟控制器进程, 是否继续?"),
                    DTOTools.GTR("提示"), MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Asterisk))
                    {
                        Logger.PrintMessage(DTOTools.GTR("已停止虚拟控制器连接"));
                        base.View.ConnectInterrupt();
                        service.CloseWaittingView();
                        return;
                    }
                }
                // Runs even when no listed process was found; the extra 5 s wait follows only when
                // processes were running.
                KillVirtualControllerService(CurrentVirtualController);
                if (isServerIn == 1) await Task.Delay(5000);

                await OpenVirtualControllerServiceAsync(virtualController);
            }
            catch (Exception ex)
            {
                // Any exception marks the view as errored and closes the controller's processes.
                base.View.IsConnecteError = true;
                virtualController.CloseItemProcess(CurrentVirtualController);
                Logger.PrintMessage(DTOTools.GTR("与虚拟控制器连接时，发送异常，原因：{0}").Replace("{0}", ex.Message));
                service.CloseWaittingView();
            }

        }
         
        /// <summary>
        /// Returns 1 at the first listed process found, 0 when none runs.
        /// </summary>
        private int CheckVirControllerService(VirtualController virtualController)
        {
            foreach(var name in ExeCheckList)
            {
                if (virtualController.CheckExeIsExist(name))
                {
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// 进程存在情况优先关闭已存在的进程
        /// </summary>
        /// <param name="virtualController"></param>
        private void KillVirtualControllerService(VirtualController virtualController)
        {
            // Disconnects the view's controller before closing processes.
            if (base.View.Controller != null && base.View.Controller.IsConnected())
                base.View.Controller.Disconnect();
            using (AutoResetEvent resetEvent = new AutoResetEvent(false))
            {
                virtualController.CloseExeByName(ExeCheckList, resetEvent);
                // Waits up to 5 s for CloseExeByName to signal, then continues whether or not it
                // did.
                resetEvent.WaitOne(5000);
                resetEvent.Close();
            }
        }

        private async Task OpenVirtualControllerServiceAsync(object item)
        {
            // An item that is not a VirtualController returns without closing the waiting view.
            if (!(item is VirtualController virtualController)) return;
            service.ShowWaittingView(new ShowWaittingModel(DTOTools.GTR("控制器正在启动"), DTOTools.GTR("虚拟控制器正在加载系统参数..."), false, null));
            if (base.View.Controller != null && base.View.Controller.IsConnected())
                base.View.Controller.Disconnect();
            await Task.Delay(500);
            var isSuccessRun = true;
            // The callback marks the start as failed when the controller process does not run
            // after it; the connect then does not run.
            await OpenVCServerExeAsync(virtualController, (isRun) =>
            {
                if (!isRun)
                {
                    isSuccessRun = false;
                    service.CloseWaittingView();
                }
            });
            if (!isSuccessRun) return;
            await ConnecteVirtualController(virtualController);
        }

        

        /// <summary>
        /// 真正的通信启动
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public async Task ConnecteVirtualController(object item)
        {
            VirtualController virtualController = item as VirtualController;
            // Controller type 1 and the virtual controller root are set before any connect
            // attempt.
            MController.GetInstance().MSetControllerType(1);
            MController.GetInstance().MSetVCRootLocation(virtualController.SystemPath);
           
            var connectPara = new ConnectParameters { Port = virtualController.Port, Ip = virtualController.Ip };
            var res = false;
            var startTime = DateTime.Now;
            var timeout = TimeSpan.FromSeconds(35);

            // The timeout is checked before each attempt, so an attempt that starts just before 35
            // s can run past it. Failed attempts are 500 ms apart.
            while((DateTime.Now - startTime) < timeout)
            {
                res = await base.View.Controller.Connect(connectPara, false,false);
                if (res == true)
                    break;
                await Task.Delay(500);
            }
            // The waiting view closes on both success and failure; only failure sets the error
            // flag and prints the message.
            service.CloseWaittingView();
            if (!res)
            {
                base.View.IsConnecteError = true;
                Logger.PrintMessage(DTOTools.GTR("虚拟控制器系统正在初始化中，连接命令未能响应，请稍后尝试连接"));
            }
           
        }



        private async Task OpenVCServerExeAsync(VirtualController virtualController, Action<bool> callback)
        {
            Logger.PrintMessage(DTOTools.GTR("{0}虚拟控制器正在加载系统参数...").Replace("{0}", virtualController.DeviceName));
            var systemPath = virtualController.SystemPath + "\\usr\\lib";
            var resetCount = 0;
            using (AutoResetEvent resetEvent = new AutoResetEvent(false))
            {            
                await CurrentVirtualController.OpenVritualControllerExeAsync(
                systemPath, virtualController.ServerExeName, resetEvent, resetCount);
                // WaitOne has no timeout here, so this thread blocks until the launch routine
                // signals. The same event is then reused for the controller executable after a 1 s
                // gap.
                resetEvent.WaitOne();
                await Task.Delay(1000);
                await CurrentVirtualController.OpenVritualControllerExeAsync(
                    systemPath, virtualController.ControllerExeName, resetEvent, resetCount);
                resetEvent.WaitOne();
                resetEvent.Close();
            }
            // After 5 s, it checks whether the controller process exists.
            await Task.Delay(5000);
            // Reports whether the controller process, which the connect needs, runs after the start.
            callback?.Invoke(virtualController.CheckExeIsExist(virtualController.ControllerExeName));
        }

        private void IsNetworkAvailable(VirtualController virtualController, int port, string msg, Action<bool> failback)
        {
            // Passes the availability result to failback unchanged.
            virtualController.IsNetworkAvailable(virtualController.Ip, port, 5, 1,
                (success) =>
                {
                    if (success)
                    {
                        failback?.Invoke(true);
                    }
                    else
                    {
                        failback?.Invoke(false);
                    }
                });
        }

        private void DisconncteController(object sender)
        {
            var item = sender as VirtualController;
            // Sends the close command on the view controller's path. A negative return counts as
            // failure: the error is parsed and logged, and the processes are left running.
            int ret = Command.SendCommand(base.View.Controller.PathCode, Command.ControllerCmdGlobal.CmdClose, null, 0);
            if (ret < 0)
            {
                ErrorAnalyser.Parse(base.View.Controller.PathCode, DTOTools.GTR("{0}设备关闭失败").Replace("{0}", item.DeviceName));
                Logger.LogOperation(
                    DTOTools.GTR("{0}设备关闭失败或断开连接失败").Replace("{0}", item.DeviceName));
                return;
            }
            // The processes are closed only after the close command succeeds.
            item.CloseItemProcess(item);
            Logger.PrintMessage(DTOTools.GTR("{0} 设备与控制器已断开连接").Replace("{0}", item.DeviceName));
        }
        private void NetworkErrorDisconncte(object sender)
        {
            var item = sender as VirtualController;
            // Same close command as DisconncteController, but a failure returns silently and
            // success prints nothing.
            int ret = Command.SendCommand(base.View.Controller.PathCode, Command.ControllerCmdGlobal.CmdClose, null, 0);
            if (ret < 0)
            {
                return;
            }
            item.CloseItemProcess(item);
        }
        
    }
}
