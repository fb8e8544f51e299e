/*
 * Presents a controller's Ethernet settings: it reads the eth0 configuration and communication
 * status from the controller's monitor-devices node into the view, and writes the DHCP flag and IP
 * to its system-config node. Saving goes SaveData, then SaveConfig, which checks firmware version
 * and a vision mutex before a static-IP write, then re-reads everything. Refresh and load run the
 * three reads in a fixed order, because SelectRadioButton uses the configuration the first read
 * stores on the view. Controller must be set before any call, since every path code comes from
 * Controller.PathCode.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 网络配置界面呈现器
    /// </summary>
    public class NetWorkConfigPresenter : SimpleParamPresenter<INetWorkConfigView>, IViewShowRefresh
    {
        /// <summary>
        /// Serves as the patch threshold in the version test (4.24.2 and later count as new) and as
        /// the mutex byte value that blocks a static-IP save.
        /// </summary>
        private const int VIRSION_25 = 2;
        /// <summary>
        /// 控制器对象
        /// </summary>
        public Controller Controller { get; set; }

        public NetWorkConfigPresenter(INetWorkConfigView view) : base(view) { }


        public override void SaveData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->系统设置->网络配置->保存");
            SaveConfig();
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->系统设置->网络配置->刷新");
            //获取eth0和eth1的状态
            GetControllerEthCfg();
            //是否自动获取IP
            SelectRadioButton();
            //获取当前以太网通讯状态
            GetDeviceCommStatusDesc();
        }

        public void NetWorkLoad(object sender, EventArgs e)
        {
            // RefreshData logs the refresh and runs the three reads, and the calls below run them
            // again, so the view is filled twice on load.
            RefreshData(null, null);
            //获取eth0和eth1的状态
            GetControllerEthCfg();
            //是否自动获取IP
            SelectRadioButton();
            //获取当前以太网通讯状态
            GetDeviceCommStatusDesc();
        }

        /// <summary>
        /// 获取eth0和eth1的状态
        /// </summary>
        private void GetControllerEthCfg()
        {
            object dr = new object();
            string controllerPathCode = GetMonitorDevPathCode();
            // dr is never null here, so only a null path code returns early, leaving the view
            // unchanged.
            if (null == controllerPathCode || null == dr)
            {
                return;
            }
            // GetData replaces dr through the ref argument. On a nonzero result the view keeps its
            // previous configuration.
            int result = Command.GetData(GetMonitorDevPathCode(), (uint)MonitorDevicesParaType.RC_ETH_CONFIG, ref dr);
            if (result != 0)
            {
                Logger.PrintTranslatedMessage("获取设备配置信息失败");
                return;
            }
            else
            {
                this.View.ControllerEthCfg = ((M_ControllerEthCfg)(dr));
            }
        }


        /// <summary>
        /// 默认选择项
        /// </summary>
        private void SelectRadioButton()
        {
            if (null != this.View.ControllerEthCfg)
            {
                // Only the exact string "0" means a manual IP. Any other value, null included,
                // selects automatic.
                if (this.View.ControllerEthCfg.strcEth0.strDHCP == "0")
                {
                    this.View.AutoGetIpSelect = false;

                }
                else
                {
                    this.View.AutoGetIpSelect = true;
                }
                // Only eth0's IP is shown, although the configuration also holds eth1.
                this.View.IP = this.View.ControllerEthCfg.strcEth0.strIP;
            }
        }

        /// <summary>
        /// 获取当前以太网通讯状态
        /// </summary>
        private void GetDeviceCommStatusDesc()
        {
            object dr = new object();
            int result = Command.GetData(GetMonitorDevPathCode(), (uint)MonitorDevicesParaType.RC_COMM_STATUS, ref dr);
            // A failed read returns silently and leaves the previous status on the view.
            if (result != 0)
            {
                return;
            }
            this.View.DeviceCommStatusDesc = (M_DeviceCommStatusDesc)dr;
        }
        /// <summary>
        /// 设置配置配置信息
        /// </summary>
        private void SaveConfig()
        {
            // Uses the same "1"/"0" encoding that SelectRadioButton reads back.
            string dhcp = View.AutoGetIpSelect ? "1" : "0";

            string ip = this.View.IP;
            // A fresh object is sent with only eth0's DHCP flag and IP set, and every other field
            // left at its default.
            M_ControllerEthCfg item = new M_ControllerEthCfg();
            item.strcEth0.strDHCP = dhcp;
            item.strcEth0.strIP = ip;
            string controllerPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            if (dhcp == "0")
            {
                int piVersion_a = 0;
                int piVersion_b = 0;
                int piVersion_c = 0;
                int packageVersion = MController.GetInstance().GetRcVersionNum(ref piVersion_a, ref piVersion_b, ref piVersion_c);

                var isNewVirsion = false;
                // Compares major, minor and patch in order. For example, 4.24.2 and 5.0.0 pass,
                // while 4.24.1 and 4.23.9 do not.
                if (piVersion_a > 4 || (piVersion_a == 4 && piVersion_b > 24) || (piVersion_a == 4 && piVersion_b == 24 && piVersion_c >= VIRSION_25))
                {
                    isNewVirsion = true;
                }
                // The mutex is checked only for a static IP, when the version call returns 0 and
                // the version is new enough.
                if (packageVersion == 0 && isNewVirsion)
                {
                    M_VisionOTMFnMutex visionOTMFnMutex = new M_VisionOTMFnMutex();
                    object obj_visionOTMFnMutex = visionOTMFnMutex;
                    int ret_visionOTMFnMutex = Command.GetData(Controller.PathCode, (uint)RobotControllerParaType.VISION_OTM_MUTEX, ref obj_visionOTMFnMutex);
                    if (ret_visionOTMFnMutex != 0)
                    {
                        Logger.PrintError(DTOTools.GTR("读取视觉一拖多功能状态失败。"));
                        return;
                    }
                    else
                    {
                        M_VisionOTMFnMutex item_ret_visionOTMFnMutex = (MelraLia.M_VisionOTMFnMutex)obj_visionOTMFnMutex;
                        // A first byte equal to 2 aborts the save with an error, so nothing is
                        // written.
                        if (item_ret_visionOTMFnMutex.u8Data[0] == VIRSION_25)
                        {
                            Logger.PrintError(DTOTools.GTR("若要修改网络配置，请先关闭视觉一拖多功能！"));
                            return;
                        }

                    }
                }
            }
            int result = Command.SetData(controllerPathCode, (uint)SystemConfigParaType.ETHERNET_CONFIG, item);
            // Waits 200 ms before re-reading, so the view shows the values the controller reports
            // after the write.
            System.Threading.Thread.Sleep(200);
            //获取eth0和eth1的状态
            GetControllerEthCfg();
            //是否自动获取IP
            SelectRadioButton();
            //获取当前以太网通讯状态
            GetDeviceCommStatusDesc();
            // The message reflects only the SetData result, not whether the re-reads succeeded.
            Logger.PrintTranslatedMessage(result == 0 ? "配置保存成功" : "配置保存失败");
        }

        /// <summary>
        /// 获取监视配置pathCode
        /// </summary>
        /// <returns></returns>
        private string GetMonitorDevPathCode()
        {
            // The monitor-devices path is derived in two steps, from the controller path to
            // MONITOR to MONITOR_DEVICES.
            string controllerPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.MONITOR);
            string monitorDevPathCode = Command.GetItemPathCode(controllerPathCode, (uint)NodeItemType.MONITOR_DEVICES);
            return monitorDevPathCode;
        }

        /// <summary>
        /// 视图加载时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoad(Object sender, EventArgs e)
        {
            AddShowRefresh(this);
        }
        /// <summary>
        /// 视图关闭时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewDestroyed(Object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }
    }
}
