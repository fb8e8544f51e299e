using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    /// <summary>
    /// Presenter for the vision one-to-many master page: the slaves the controller reports, with
    /// their addresses and link states, and disconnecting all of them.
    /// </summary>
    public class MasterPagePresenter : Presenter<IMasterPage>
    {
        public static readonly string SlaveIDName = DTOTools.GTR("成员索引");
        public static readonly string MasterInfoName = DTOTools.GTR("主控IP地址及端口");
        public static readonly string SlaveInfoName = DTOTools.GTR("从控IP地址及端口");
        public static readonly string ConnStatusName = DTOTools.GTR("连接状态");

        /// <summary>
        /// 1 while at least one slave is linked to this master, else 0 (read by the main page
        /// before it changes the device type or member count).
        /// </summary>
        public static int ConnectState { get; private set; }

        public Controller Controller { get; set; }

        public ICraftFollowView ParentView { get; set; }

        private CraftFollow CraftFollow { get; set; }

        private readonly DataTable _dt = new DataTable();

        public MasterPagePresenter(IMasterPage view) : base(view)
        {
            _dt.Columns.Add(SlaveIDName, typeof(int));
            _dt.Columns.Add(MasterInfoName, typeof(string));
            _dt.Columns.Add(SlaveInfoName, typeof(string));
            _dt.Columns.Add(ConnStatusName, typeof(string));
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            CraftFollow = Controller.CraftManager.CraftFollow;
            View.BindDataSource(_dt);
            View.SetGridViewAttribute();
        }

        /// <summary>
        /// 标题、主控地址和成员数量
        /// </summary>
        public void InitShowPage(object sender, EventArgs e)
        {
            if (CraftFollow == null) CraftFollow = Controller.CraftManager.CraftFollow;
            View.TitleInfo = string.Format(DTOTools.GTR("传送带{0}：主控"), CraftFollow.CurBeltIndex);
            View.MemberNum = CraftFollow.MemberNum.ToString();
            string ip = string.Empty;
            int port = 0;
            if (CraftFollow.ReadIPAndPort(ref ip, ref port, (byte)CraftFollow.ReadIpTypes.ReadMaster) == 0)
                View.MasterIPAndPort = ip + ":" + port;
            else
                View.MasterIPAndPort = string.Empty;
        }

        /// <summary>
        /// 读取从控地址及连接状态
        /// </summary>
        public void OnRefreshData(object sender, EventArgs e)
        {
            if (CraftFollow == null) CraftFollow = Controller.CraftManager.CraftFollow;
            _dt.Rows.Clear();
            ConnectState = 0;
            int slaveNum = CraftFollow.MemberNum - 1;
            if (slaveNum <= 0)
            {
                View.BindDataSource(_dt);
                return;
            }
            string masterIP = string.Empty;
            int masterPort = 0;
            CraftFollow.ReadIPAndPort(ref masterIP, ref masterPort, (byte)CraftFollow.ReadIpTypes.ReadMaster);
            string[] ips = new string[slaveNum];
            int[] ports = new int[slaveNum];
            byte[] states = new byte[slaveNum];
            if (CraftFollow.ReadSlaveIPAndPortAndState(ref ips, ref ports, ref states) != 0)
            {
                Logger.PrintError(DTOTools.GTR("读取从控状态失败"));
                View.BindDataSource(_dt);
                return;
            }
            for (int i = 0; i < slaveNum; i++)
            {
                bool linked = states[i] != (byte)CraftFollow.ConnStates.Disconnected;
                if (linked) ConnectState = 1;
                // The master is member 1, so the slaves are members 2, 3, ...
                _dt.Rows.Add(i + 2, masterIP + ":" + masterPort,
                    linked ? ips[i] + ":" + ports[i] : string.Empty,
                    linked ? DTOTools.GTR("已连接") : DTOTools.GTR("未连接"));
            }
            View.BindDataSource(_dt);
        }

        /// <summary>
        /// 断开所有从控
        /// </summary>
        public void DisconnectAllSlave(object sender, EventArgs e)
        {
            if (CraftFollow == null) CraftFollow = Controller.CraftManager.CraftFollow;
            if (CraftFollow.DisconnectAllSlave() != 0)
            {
                Logger.PrintError(DTOTools.GTR("断开从控连接失败"));
                return;
            }
            OnRefreshData(null, EventArgs.Empty);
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
