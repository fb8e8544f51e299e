using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    /// <summary>
    /// Presenter for the vision one-to-many slave page: the master's address, this slave's member
    /// index, and linking to or unlinking from the master.
    /// </summary>
    public class SlavePagePresenter : Presenter<ISlavePage>
    {
        /// <summary>
        /// Function code of the link request; the controller toggles the link and returns the new
        /// state.
        /// </summary>
        private const byte ConnToMasterFuncIndex = 0;
        /// <summary>Slaves are members 2 to 5 (the master is 1).</summary>
        private const int MinSlaveID = 2;
        private const int MaxSlaveID = 5;

        /// <summary>
        /// CraftFollow.ConnStates of this slave's link to the master (read by the main page
        /// before it changes the device type).
        /// </summary>
        public static int ConnectState { get; private set; }

        public Controller Controller { get; set; }

        public ICraftFollowView ParentView { get; set; }

        private CraftFollow CraftFollow { get; set; }

        private bool _isInitialized = false;
        private bool _isSaved = true;

        public SlavePagePresenter(ISlavePage view) : base(view)
        {
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            CraftFollow = Controller.CraftManager.CraftFollow;
            View.SetImage(ImageHelper.CraftFollowSequenceOfIndexSettings);
        }

        public void InitShowPage(object sender, EventArgs e)
        {
            if (CraftFollow == null) CraftFollow = Controller.CraftManager.CraftFollow;
            _isInitialized = false;
            View.TitleInfo = string.Format(DTOTools.GTR("传送带{0}：从控"), CraftFollow.CurBeltIndex);
            View.MasterIP = CraftFollow.MasterIP.Replace("\0", string.Empty);
            View.CurSlaveID = CraftFollow.CurSlaveID;
            _isSaved = true;
            _isInitialized = true;
        }

        /// <summary>
        /// 读取本机地址及连接状态
        /// </summary>
        public void OnRefreshData(object sender, EventArgs e)
        {
            if (CraftFollow == null) CraftFollow = Controller.CraftManager.CraftFollow;
            string ip = string.Empty;
            int port = 0;
            byte state = 0;
            if (CraftFollow.ReadMonitorDeviceIPAndPort(ref ip, ref port, ref state, (byte)CraftFollow.ReadIpTypes.ReadSlave) == 0)
            {
                View.CurSlaveIPAndPort = ip + ":" + port;
                showConnectState(state);
            }
        }

        private void showConnectState(int state)
        {
            ConnectState = state;
            View.CurSlaveConnStatus = state;
            View.SetBtnConnAndDisconnText(state);
            // Address and index stay fixed while linked.
            View.ChangeControlAuthority(state == (int)CraftFollow.ConnStates.Disconnected && Authority);
        }

        public void OnMasterIPSetChanged(object sender, EventArgs e)
        {
            string ip = View.MasterIP.Trim();
            if (!StringHelper.IsValidIpAddress(ip))
            {
                Logger.PrintError(DTOTools.GTR("IP地址非法，请输入有效的IP地址"));
                View.MasterIP = CraftFollow.MasterIP.Replace("\0", string.Empty);
                return;
            }
            if (ip != CraftFollow.MasterIP.Replace("\0", string.Empty))
            {
                CraftFollow.MasterIP = ip;
                if (_isInitialized) _isSaved = false;
            }
        }

        public void OnCurSlaveIDSetChanged(object sender, EventArgs e)
        {
            int id;
            try
            {
                id = View.CurSlaveID;
            }
            catch (FormatException)
            {
                View.CurSlaveID = CraftFollow.CurSlaveID;
                return;
            }
            if (id < MinSlaveID || id > MaxSlaveID)
            {
                Logger.PrintError(string.Format(DTOTools.GTR("成员索引需在{0}~{1}之间"), MinSlaveID, MaxSlaveID));
                View.CurSlaveID = CraftFollow.CurSlaveID;
                return;
            }
            if (id != CraftFollow.CurSlaveID)
            {
                CraftFollow.CurSlaveID = id;
                if (_isInitialized) _isSaved = false;
            }
        }

        /// <summary>
        /// 连接主控：先保存，再请求连接
        /// </summary>
        public void ConnectToMaster(object sender, EventArgs e)
        {
            if (ConnectState != (int)CraftFollow.ConnStates.Disconnected) return;
            if (!_isSaved && !save()) return;
            toggleLink();
        }

        /// <summary>
        /// 断开与主控的连接
        /// </summary>
        public void DisconnectToMaster(object sender, EventArgs e)
        {
            if (ConnectState == (int)CraftFollow.ConnStates.Disconnected) return;
            toggleLink();
        }

        private void toggleLink()
        {
            byte state = 0;
            if (CraftFollow.ConnAndDisConnToMaster(ConnToMasterFuncIndex, ref state) != 0)
            {
                Logger.PrintError(DTOTools.GTR("连接主控失败"));
                return;
            }
            showConnectState(state);
        }

        public void OnSettingsChanged(object sender, EventArgs e)
        {
            if (_isInitialized) _isSaved = false;
        }

        /// <summary>
        /// sender is bool[2]: [0] forces the write, [1] asks before saving an edited page.
        /// </summary>
        public void OnSaveData(object sender, EventArgs e)
        {
            bool alterDlg = ((bool[])sender)[0];
            bool isModify = ((bool[])sender)[1];
            if (isModify && !_isSaved)
            {
                DialogResult ret = DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("当前页面数据存在修改，是否保存？"),
                    DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (ret == DialogResult.No)
                {
                    _isSaved = true;
                    return;
                }
            }
            if (_isSaved && !alterDlg) return;
            save();
        }

        private bool save()
        {
            CraftFollow.WriteFollowCraftCfgToFile(true);
            bool ok = CraftFollow.WriteParaPageSlaveVisionOTM();
            if (ok) _isSaved = true;
            return ok;
        }

        /// <summary>
        /// The presenter subscribes to no controller events, so nothing is left to release.
        /// </summary>
        public void DisconnectEventBind()
        {
        }

        public bool Authority => Controller.CraftManager.CraftFollow.CheckAuthority();
    }
}
