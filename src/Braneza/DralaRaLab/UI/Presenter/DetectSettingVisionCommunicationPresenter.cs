/*
 * Presents the vision communication settings step. It loads the saved connection fields from the
 * craft follow configuration into the view, tracks edits, and writes them back to the
 * configuration file. It sends connect, disconnect and test requests by writing one shared
 * parameter block with different SendRcvFlag values. OnViewLoad must run before the other
 * handlers, because it resolves CraftFollow from Controller. The test exchange runs on a worker
 * task, so _connectParam is guarded by _paramLock and the reply is posted back to the view's
 * synchronization context.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class DetectSettingVisionCommunicationPresenter : Presenter<IDetectSettingVisionCommunicationPage>
    {
        /// <summary>
        /// False while OnRefreshData fills the view, so the change events raised by that filling do
        /// not mark the page as modified.
        /// </summary>
        private bool _isInitlized;

        /// <summary>
        /// Shared block for connect, disconnect and test requests; touched by UI handlers and by
        /// the CameraTest task, hence always under _paramLock.
        /// </summary>
        private MelraLia.M_VisionConnectCfg _connectParam;

        /// <summary>
        /// Localized label that OnRefreshData puts back into the receive area, clearing any
        /// previous test reply.
        /// </summary>
        public static readonly string DataReceivingAreaPrompt = DTOTools.GTR("数据接收区") + ":";

        /// <summary>
        /// True means no unsaved edits; OnSettingChanged clears it and a save or a declined prompt
        /// sets it again.
        /// </summary>
        private bool _isSave = true;

        private readonly object _paramLock = new object();

        public DetectSettingVisionCommunicationPresenter(IDetectSettingVisionCommunicationPage view) : base(view)
        {
            _connectParam = new MelraLia.M_VisionConnectCfg();
        }

        /// <summary>
        /// Must be assigned before the view loads, since OnViewLoad and Authority dereference it.
        /// </summary>
        public Controller Controller { get; set; }

        private CraftFollow CraftFollow { get; set; }

        public void UpdateConnectState()
        {
            // Polling is skipped while the controller is offline or another step page is shown, so
            // the view keeps its last state.
            if (!Controller.IsConnected())
                return;

            if (CraftFollow.CurStepPage != StepPages.DetectSettingVisionCommunication) 
                return;
            
            var oldParam = new MelraLia.M_VisionConnectCfg();
            // Works on a fresh copy of the stored parameters so the shared _connectParam is not
            // overwritten by this read.
            oldParam.From(CraftFollow.VisionConnectPara);
            oldParam.SendRcvFlag = 6;
            if (CraftFollow.ReadCnvorVisionParam(ref oldParam))
            {
                // The view is only assigned when the state differs, avoiding a redundant update on
                // every poll.
                if (View.ConSts != (oldParam.TcpState == 1))
                {
                    View.ConSts = oldParam.TcpState == 1;
                }
            }
        }
        
        public void OnViewLoad(object sender, EventArgs e)
        {
            // CraftFollow is taken from the controller here, so every later handler depends on
            // this having run.
            CraftFollow = Controller.CraftManager.CraftFollow;
            View.ConSts = false;
        }
        
        public void OnRefreshData(object sender, EventArgs e)
        {
            View.SetFocusControl();
            // Resets the working block to the stored configuration, dropping any values left over
            // from an earlier test.
            lock (_paramLock) _connectParam.From(CraftFollow.VisionConnectPara);
            _isInitlized = false;
            View.ReceiveString = DataReceivingAreaPrompt;
            View.VisionIP = CraftFollow.VisionIPAddr;
            View.VisionPortNum = CraftFollow.VisionPortNum;
            View.SendString = CraftFollow.VisionData;
            View.FrameHeader = CraftFollow.VisionHeadTcp;
            View.Separate = CraftFollow.VisionSeparator;
            View.Terminator = CraftFollow.VisionTerminator;
            _isInitlized = true;
        }

        public void OnSaveData(object sender, EventArgs e)
        {
            // The sender carries two flags: index 0 forces a save, index 1 asks for the
            // unsaved-changes prompt.
            var objs = (bool[]) sender;
            var first = objs[0];
            var listWarning = objs[1];
            //提示是否保存需要忽略掉数据未修改的场景
             if (listWarning && !_isSave)
            {
                var dialogResult = XtraMessageBox.Show(
                    DTOTools.GTR("当前页面数据存在修改，是否保存？"),
                    DTOTools.GTR("提示"), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Asterisk);
                // Declining discards the pending edit state and writes nothing.
                if (dialogResult == DialogResult.No)
                {
                    _isSave = true;
                    return;
                }
            }

            // With no edits and no forced save there is nothing to persist, so the file is not
            // rewritten.
            if ((_isSave && !first))
                return;
            
            CraftFollow.VisionIPAddr = View.VisionIP;
            CraftFollow.VisionPortNum = View.VisionPortNum;
            CraftFollow.VisionData = View.SendString;
            CraftFollow.VisionHeadTcp = View.FrameHeader;
            CraftFollow.VisionSeparator = View.Separate;
            CraftFollow.VisionTerminator = View.Terminator;
            CraftFollow.WriteFollowCraftCfgToFile(true);
            _isSave = true;
        }

        public void OnConnect(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            // The sender is a bool: true requests a connection, false a disconnect.
            bool isNeedConnect = (bool) sender;
            if (isNeedConnect)
            {
                var strIP = View.VisionIP;
                var nIPort = View.VisionPortNum;
                if (!StringHelper.IsValidIpAddress(strIP))
                {
                    Logger.PrintError(DTOTools.GTR("IP地址非法，请输入有效的IP地址"));
                    return;
                }

                // Accepts ports 1 through 65535; 0 and 65536 are both rejected.
                if (nIPort <= 0 || nIPort >= 65536)
                {
                    Logger.PrintError(DTOTools.GTR("端口号非法，请输入有效的端口号"));
                    return;
                }
                lock (_paramLock)
                {
                    // Clearing first keeps no characters from a longer earlier address after the
                    // new one is copied in.
                    Array.Clear(_connectParam.IPAddr, 0, _connectParam.IPAddr.Length);
                    Array.Copy(strIP.ToCharArray(), _connectParam.IPAddr, strIP.ToCharArray().Length);
                    _connectParam.PortNum = nIPort;
                    _connectParam.SendRcvFlag = 5;
                    if (CraftFollow.WriteCnvorVisionParam(_connectParam))
                    {
                        Logger.PrintMessage(DTOTools.GTR("相机连接命令下发成功"));
                    }
                }
            }
            else
            {
                lock (_paramLock)
                {
                    // Disconnect reuses whatever address and port the block already holds and only
                    // changes the flag.
                    _connectParam.SendRcvFlag = 3;
                    if (CraftFollow.WriteCnvorVisionParam(_connectParam))
                    {
                        Logger.PrintMessage(DTOTools.GTR("相机断开连接成功"));
                    }
                }
            }
        }

        public void OnCommunicationTest(object sender, EventArgs e)
        {
            // 1.检测是否连接，未连接弹出提示，若已连接发送通讯测试指令
            if (!View.ConSts)
            {
                Logger.PrintMessage(DTOTools.GTR("请先与视觉软件建立连接"));
                return;
            }

            lock (_paramLock)
            {
                Array.Clear(_connectParam.IPAddr, 0, _connectParam.IPAddr.Length);
                Array.Copy(View.VisionIP.ToCharArray(), _connectParam.IPAddr, View.VisionIP.ToCharArray().Length);
                _connectParam.PortNum = View.VisionPortNum;
                Array.Clear(_connectParam.Data, 0, _connectParam.Data.Length);
                Array.Copy(View.SendString.ToCharArray(), _connectParam.Data, View.SendString.ToCharArray().Length);
                Array.Clear(_connectParam.Separator, 0, _connectParam.Separator.Length);
                Array.Copy(View.Separate.ToCharArray(), _connectParam.Separator, View.Separate.ToCharArray().Length);
                Array.Clear(_connectParam.Terminator, 0, _connectParam.Terminator.Length);
                Array.Copy(View.Terminator.ToCharArray(), _connectParam.Terminator, View.Terminator.ToCharArray().Length);
                Array.Clear(_connectParam.HeadTcp, 0, _connectParam.HeadTcp.Length);
                Array.Copy(View.FrameHeader.ToCharArray(), _connectParam.HeadTcp, View.FrameHeader.ToCharArray().Length);
            }
            // The view values are copied under the lock first; the exchange itself continues on a
            // worker task.
            CameraTest();
        }

        public async void CameraTest()
        {
            // Runs on the thread pool so the 300 ms wait does not block the UI thread.
            await Task.Run(() =>
            {
                lock (_paramLock)
                {
                    _connectParam.SendRcvFlag = 1;
                    if (CraftFollow.WriteCnvorVisionParam(_connectParam))
                    {
                        // Gives the peer time to answer before the reply is read back with a
                        // different flag.
                        Thread.Sleep(300);
                        _connectParam.SendRcvFlag = 2;
                        // The read overwrites _connectParam in place, so its Data then holds the
                        // reply rather than the sent text.
                        if (CraftFollow.ReadCnvorVisionParam(ref _connectParam))
                        {
                            var reply = new string(_connectParam.Data);
                            // The view is updated through its synchronization context because this
                            // code runs off the UI thread.
                            View.SyncContext.Post(state => View.ShowTestString(reply), null);
                        }
                    }
                }
            });
        }

        public void OnSettingChanged(object sender, EventArgs e)
        {
            // Edits only count once the initial fill has finished.
            if (_isInitlized) _isSave = false;
        }

        public bool Authority => Controller.CraftManager.CraftFollow.CheckAuthority();
    }
}
