/*
 * Moves vision connection settings between the page view and the shared VisionCaliManager
 * singleton, and sends connect, disconnect and camera-test requests to the controller. OnLoadData
 * copies manager state into the view and sets the connect button caption from the manager's
 * connection flag. OnSaveData copies the view back, writes the config file and applies the basic
 * page settings. OnConnectClick and OnCameraConnectTestClick call OnSaveData(false) before their
 * requests, except on the disconnect path, so the controller works with what the user currently
 * sees. The button caption also serves as the presenter's record of the last known connection
 * state.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Business;
using DralaRa.Model;
using DralaRa.Util;
using log4net;
using System;
using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class BasicParaMeterPagePresenter : Presenter<IBasicParaMeterPage>, IViewShowRefresh
    {
        public BasicParaMeterPagePresenter(IBasicParaMeterPage view) : base(view)
        {
        }
        #region Property
        /// <summary>
        /// Used by OnConnectClick for the connection check and the path code; the constructor does
        /// not set it, so it must be assigned before a connect click.
        /// </summary>
        public Controller Controller { get; set; }
        #endregion

        #region 方法
        /// <summary>
        /// 加载数据
        /// </summary>
        public void OnLoadData()
        {
            View.IP = VisionCaliManager.Instance.VisionIP;
            View.Port = VisionCaliManager.Instance.VisionPort;
            // Camera name is kept on the current vision parameter object, while the other values
            // are read directly from the manager.
            VisionParameter visionParameter = VisionCaliManager.Instance.GetVisionParameterObj();
            View.CameraName = visionParameter.CameraName;
            View.CameraTriggerWay = VisionCaliManager.Instance.CameraTriggerType;
            View.InPutIO = VisionCaliManager.Instance.TriggerIONum;
            View.TriggerWay = VisionCaliManager.Instance.InputIOType;
            View.SendStr = VisionCaliManager.Instance.TestSendStr; //测试发送区
            View.ListReceiveData = VisionCaliManager.Instance.ReceiceData;//测试接收区数据
            //获取视觉连接相关
            VisionCaliManager.Instance.GetVisionConectFlag();
            // GetVisionConectFlag refreshes ConectFlag first; 0 shows the connect caption and any
            // other value shows the disconnect caption.
            if (VisionCaliManager.Instance.ConectFlag == 0)
                View.BtnConnectText = DTOTools.GTR("连接");
            else
                View.BtnConnectText = DTOTools.GTR("断开");
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public void OnSaveData(bool isTip = true)
        {
            //保存参数
            VisionCaliManager.Instance.VisionIP = View.IP;
            VisionCaliManager.Instance.VisionPort = View.Port;

            // The camera name is set on the object returned by GetVisionParameterObj, before
            // WriteCalCfgToFile is called below.
            VisionParameter visionPatameter = VisionCaliManager.Instance.GetVisionParameterObj();
            visionPatameter.CameraName = View.CameraName;
            VisionCaliManager.Instance.CameraTriggerType = View.CameraTriggerWay;

            VisionCaliManager.Instance.TriggerIONum = View.InPutIO;
            VisionCaliManager.Instance.InputIOType = View.TriggerWay;

            VisionCaliManager.Instance.TestSendStr = View.SendStr;
            VisionCaliManager.Instance.ReceiceData = View.ListReceiveData;//测试接收区数据

            // Runs only after every field has been copied from the view; OnConnectClick and
            // OnCameraConnectTestClick pass isTip as false.
            VisionCaliManager.Instance.WriteCalCfgToFile(false);
            VisionCaliManager.Instance.SetBasicParaPage(isTip);
        }
        public void OnConnectClick()
        {
            // Without a controller connection no request is sent; the flag is reset to 0 and the
            // caption set to connect so the page matches the offline state.
            if (!Controller.IsConnected())
            {
                VisionCaliManager.Instance.ConectFlag = 0;
                View.BtnConnectText = DTOTools.GTR("连接");
                Logger.PrintMessage(DTOTools.GTR("控制器未连接,请连接控制器"));
                return;
            }
            // ConectFlag 1 makes the click a disconnect, which sends request 3; otherwise the
            // view's settings are saved first and request 5 is sent.
            bool isDisConnect = VisionCaliManager.Instance.ConectFlag == 1;
            int reqFlag = 0;
            if (isDisConnect)
            {
                reqFlag = 3;
                VisionCaliManager.Instance.WriteVisionTestData(reqFlag);
            }
            else
            {
                OnSaveData(false);
                reqFlag = 5;
                VisionCaliManager.Instance.WriteVisionTestData(reqFlag);
            }

            // Blocks the calling thread for 200 ms before the flag is read back.
            Thread.Sleep(200);
            //重新获取连接状态
            VisionCaliManager.Instance.GetVisionConectFlag();
            if (VisionCaliManager.Instance.ConectFlag == 0)
            {
                // With the flag still 0, the current caption tells what was tried: the disconnect
                // caption means the disconnect worked, the connect caption means the connect
                // attempt failed.
                if (View.BtnConnectText == DTOTools.GTR("断开"))
                {
                    View.BtnConnectText = DTOTools.GTR("连接");
                    Logger.PrintMessage(DTOTools.GTR("相机已断开连接"));
                }
                else if (View.BtnConnectText == DTOTools.GTR("连接"))
                {
                    object obj = new object();
                    // After a failed connect, the controller's system-config vision entry is read
                    // to choose the failure message.
                    string itemPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
                    int dataRet = Command.GetData(itemPathCode, (uint)SystemConfigParaType.VISION_CONFIG, ref obj, null);
                    // A non-zero GetData result ends the method with no message, as does a result
                    // that is not a two-element array.
                    if (dataRet != 0)
                    {
                        return;
                    }
                    var objArr = obj as object[];
                    if (objArr.Length != 2)
                        return;
                    // The first element, cast to ushort, chooses the message: non-zero asks the
                    // user to check that the robot is the client, and zero only asks for a retry.
                    if ((ushort)objArr[0] != 0)
                    {
                        Logger.PrintMessage(DTOTools.GTR("相机连接失败，请确保机器人当前为客户端！"));
                    }
                    else
                        Logger.PrintMessage(DTOTools.GTR("相机连接失败，请重试！"));
                }
            }
            else
            {
                // Any non-zero flag after the request counts as connected, whether the click was a
                // connect or a disconnect.
                View.BtnConnectText = DTOTools.GTR("断开");
                Logger.PrintMessage(DTOTools.GTR("相机连接成功"));
            }

        }

        /// <summary>
        /// 相机连通测试
        /// </summary>
        public void OnCameraConnectTestClick()
        {
            // Triggers the camera, then reads back what the controller received and shows it with
            // a timestamp. With NetWork triggering, request 1 is written; otherwise
            // VisionTrigCamera triggers the camera directly. The 1000 ms and 200 ms sleeps around
            // request 2 block the calling thread, so the method takes at least 1.2 s.
            int reqFlag = 0;
            OnSaveData(false);
            if (VisionCaliManager.Instance.CameraTriggerType == TriggerType.NetWork)
            {
                reqFlag = 1;//请求调用相机视觉工具
                VisionCaliManager.Instance.WriteVisionTestData(reqFlag);
            }
            else {
                VisionCaliManager.Instance.VisionTrigCamera();
            }
            Thread.Sleep(1000);
            reqFlag = 2;//读取相机接收到的数据
            VisionCaliManager.Instance.WriteVisionTestData(reqFlag);
            Thread.Sleep(200);

            reqFlag = 2;//读取相机接收到的数据
            // Time is taken before the read, in 24-hour HH:mm:ss form, e.g. 14:05:09.
            var time = DateTime.Now.ToString("HH:mm:ss");
            var dataArr = VisionCaliManager.Instance.ReadVisionTestData(reqFlag);
            // An empty array and a received string of exactly "0" both show the empty-data
            // message; {0} in the translated text is replaced with the time.
            if (dataArr.Length != 0)
            {
                string receiveData = ConvertHelper.SbyteArrToString(dataArr);
                if (receiveData == "0") View.RichTextDataReceive = DTOTools.GTR("时间：{0}\n控制器接收的数据为空").Replace("{0}", time ?? "");
                else View.RichTextDataReceive = DTOTools.GTR("时间：") + time + "\n" + receiveData;
            }
            else
            {
                View.RichTextDataReceive = DTOTools.GTR("时间：{0}\n控制器接收的数据为空").Replace("{0}", time ?? "");
            }
        }
        #endregion

        #region 事件处理

        public void OnViewLoad(object sender, EventArgs e)
        {
            // Adds this presenter to the main view service's refresh set; OnViewDestroyed removes
            // it again, so both handlers must be wired to the matching view events.
            IMainViewPresenterService viewShowRefreshService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            viewShowRefreshService.AddViewShowRefresh(this);
        }
        /// <summary>
        /// 界面销毁时
        /// </summary>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            IMainViewPresenterService viewShowRefreshService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            viewShowRefreshService.RemoveViewShowRefresh(this);
        }
        #endregion
    }
}
