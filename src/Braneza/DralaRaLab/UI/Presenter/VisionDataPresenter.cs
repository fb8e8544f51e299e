using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Presenter for the vision data monitor: the vision one-to-many device of the chosen belt with
    /// its address and link state, and the camera data the controller received, refreshed every
    /// second until paused or closed.
    /// </summary>
    public class VisionDataPresenter : Presenter<IVisionDataView>
    {
        public static readonly string DeviceName = DTOTools.GTR("设备");
        public static readonly string AddressName = DTOTools.GTR("IP地址及端口");
        public static readonly string StateName = DTOTools.GTR("连接状态");

        public Controller Controller { get; set; }

        /// <summary>
        /// false pauses the refresh; the timer keeps running.
        /// </summary>
        public bool RefreshStatus { get; set; } = true;

        private CraftFollow CraftFollow { get; set; }

        private readonly DataTable _dt = new DataTable();
        /// <summary>Lines shown, the oldest dropped beyond MaxLines.</summary>
        private readonly Queue<string> _visionLines = new Queue<string>();
        private const int MaxLines = 300;
        private List<int> _beltNums = new List<int>();
        private Timer _timer;

        public VisionDataPresenter(IVisionDataView view) : base(view)
        {
            _dt.Columns.Add(DeviceName, typeof(string));
            _dt.Columns.Add(AddressName, typeof(string));
            _dt.Columns.Add(StateName, typeof(string));
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            CraftFollow = Controller.CraftManager.CraftFollow;
            CraftFollow.ReadFollowCraftCfgFromFile();
            View.BindDataSource(_dt);
            View.SetGridViewAttribute();
            refreshData();
            _timer = new Timer { Interval = 1000 };
            _timer.Tick += (s, args) => refreshData();
            _timer.Start();
        }

        /// <summary>
        /// 切换传送带：清空已显示的视觉数据
        /// </summary>
        public void OnBeltChange(object sender, EventArgs e)
        {
            _visionLines.Clear();
            View.VisionDataUpdate(string.Empty);
            refreshData();
        }

        /// <summary>
        /// 展开传送带列表前重新读取配置
        /// </summary>
        public void OnBeltClick(object sender, EventArgs e)
        {
            if (CraftFollow == null) return;
            CraftFollow.ReadFollowCraftCfgFromFile();
            refreshBeltItems();
        }

        /// <summary>Belts whose vision one-to-many is on.</summary>
        private void refreshBeltItems()
        {
            var belts = new List<int>();
            for (int i = 0; i < CraftFollow.GetFollowCraftCfgCount(); i++)
            {
                if (CraftFollow.FollowCfgIo.CoorCfgList[i].VisionOTMPara.u8State == 1)
                    belts.Add(i);
            }
            if (!belts.SequenceEqual(_beltNums))
            {
                _beltNums = belts;
                View.SetCmbBeltItems(belts);
            }
        }

        private void refreshData()
        {
            if (!RefreshStatus || CraftFollow == null || !Controller.IsConnected()) return;
            refreshBeltItems();
            int belt = View.CurConveyorNo;
            if (belt < 0 || belt >= CraftFollow.GetFollowCraftCfgCount()) return;
            var otm = CraftFollow.FollowCfgIo.CoorCfgList[belt].VisionOTMPara;
            bool isMaster = otm.u8DeviceType != (byte)CraftFollow.DeviceTypes.Slave;

            _dt.Rows.Clear();
            string ip = string.Empty;
            int port = 0;
            byte state = 0;
            byte funcIndex = (byte)(isMaster ? CraftFollow.ReadIpTypes.ReadMaster : CraftFollow.ReadIpTypes.ReadSlave);
            if (CraftFollow.ReadMonitorDeviceIPAndPort(ref ip, ref port, ref state, funcIndex) == 0)
                _dt.Rows.Add(isMaster ? DTOTools.GTR("主控") : DTOTools.GTR("从控"), ip + ":" + port,
                    state != 0 ? DTOTools.GTR("已连接") : DTOTools.GTR("未连接"));
            View.BindDataSource(_dt);

            if (!isMaster) return;
            string cameraInfo = string.Empty;
            M_MasterDetectData data = new M_MasterDetectData();
            ushort[] sizes = new ushort[2];
            if (CraftFollow.ReadVisionDataMaster(ref cameraInfo, ref data, ref sizes) != 0) return;
            if (string.IsNullOrEmpty(cameraInfo)) return;
            _visionLines.Enqueue(DateTime.Now.ToString("HH:mm:ss.fff") + "  " + cameraInfo.Replace("\0", string.Empty));
            while (_visionLines.Count > MaxLines) _visionLines.Dequeue();
            View.VisionDataUpdate(string.Join("\r\n", _visionLines));
            View.VisionDataLimit();
        }

        public void CloseMonitor()
        {
            RefreshStatus = false;
            _timer?.Dispose();
            _timer = null;
        }

        public bool Authority => Controller.CraftManager.CraftFollow.CheckAuthority();
    }
}
