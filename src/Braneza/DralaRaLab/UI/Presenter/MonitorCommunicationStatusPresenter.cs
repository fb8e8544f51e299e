/*
 * Builds a two-column name/status table for six fixed communication channels and refreshes it from
 * the controller's monitor-devices node. Each refresh reads three items from that node (PDO-loss
 * info, Ethernet config, channel status) and then writes the status strings into the table. On
 * load the presenter registers itself with the main view service as an IViewShowRefresh, and on
 * destroy it unregisters.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using MelraLia;
using System;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{

    public class MonitorCommunicationStatusPresenter : Presenter<IMonitorCommunicationStatusView>, IViewShowRefresh
    {

        /// <summary>
        /// These strings are both the column headers and the keys used to index cells in StatusDt.
        /// </summary>
        public static readonly string NameName = DTOTools.GTR("名称");
        public static readonly string StatusName = DTOTools.GTR("状态");

        private M_DeviceCommStatusDesc _commStatus;
        private M_ECatPdoLostInfo _eCatPdoLostInfo;
        private M_ControllerEthCfg _ethCfg;

        /// <summary>
        /// Rows are added in a fixed order, and StatusDtAssignment addresses them by index 0 to 5,
        /// so that order must not change.
        /// </summary>
        public DataTable StatusDt { get; set; }
        
        /// <summary>
        /// Must be set before OnViewLoad, because MonitorDevPathCode and StatusDtAssignment
        /// dereference it.
        /// </summary>
        public Braneza.DralaRaLab.BLL.ControllerManager.Controller Controller { get; set; }

        public MonitorCommunicationStatusPresenter(IMonitorCommunicationStatusView view) : base(view)
        {
                 
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            // The table must exist before RefreshData, since StatusDtAssignment writes into its
            // rows by index; the view's controls are initialized only after the data is filled.
            InitStatusDt();

            RefreshData();

            View.InitControls();

            // Registration here is paired with the removal in OnViewDestroyed.
            IMainViewPresenterService service = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            service.AddViewShowRefresh(this);
        }

        private void InitStatusDt()
        {
            StatusDt = new DataTable();
            StatusDt.Columns.Add(NameName, typeof(string));
            StatusDt.Columns.Add(StatusName, typeof(string));
            StatusDt.Rows.Add("EtherNet1", "" );
            StatusDt.Rows.Add("EtherNet2", "");
            StatusDt.Rows.Add(DTOTools.GTR("控制器USB"), "");
            StatusDt.Rows.Add(DTOTools.GTR("存储卡"), "");
            StatusDt.Rows.Add("EtherCAT1", "");
            StatusDt.Rows.Add("IR-Link1", "");
        }

        public void OnRefreshData(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void RefreshData()
        {
            RefreshECatPdoLostInfo();
            RefreshEthCfg();
            RefreshCommStatus();
            StatusDtAssignment();
        }

        /// <summary>
        /// Resolves the path in two steps: the controller's MONITOR child, then that node's
        /// MONITOR_DEVICES child.
        /// </summary>
        private string MonitorDevPathCode()
        {
            string ethercatNodePathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.MONITOR);        //从控制器路径获取到EtherCAT设备的路径
            string monitorDevPathCode = Command.GetItemPathCode(ethercatNodePathCode, (uint)NodeItemType.MONITOR_DEVICES);
            return monitorDevPathCode;
        }

        private void RefreshCommStatus()
        {
            object statusObj = new object();
            int rtn = Command.GetData(MonitorDevPathCode(), (uint)MonitorDevicesParaType.RC_COMM_STATUS, ref statusObj);
            // On a nonzero return code, only a message is logged and _commStatus keeps its
            // previous value.
            if (rtn != 0)
            {
                Logger.PrintTranslatedMessage("获取设备连接状态失败");

                return;
            }

            _commStatus = (M_DeviceCommStatusDesc)statusObj;
        }

        private void RefreshECatPdoLostInfo()
        {
            object retVal = new object();
            int rtn = Command.GetData(MonitorDevPathCode(), (uint)MonitorDevicesParaType.RC_ECAT_PDO_LOST_INFO, ref retVal);
            if (rtn != 0)
            {
                // The view receives null both when the read fails and when the user lacks factory
                // authority.
                View.ECatPdoLostInfo = null;
                return;
            }

            // Authority comes from the active controller in ControllerManager, not from the
            // Controller property.
            M_EUSER_MODE authority = ControllerManager.GetActiveController().UserAuthority.Authority;
            if (!(authority == M_EUSER_MODE.USER_FACTORY))
            {
                View.ECatPdoLostInfo = null;
                return;
            }

            _eCatPdoLostInfo = (M_ECatPdoLostInfo)retVal;
            View.ECatPdoLostInfo = _eCatPdoLostInfo;
        }

        private void RefreshEthCfg()
        {
            object cfgObj = new object();

            int rtn = Command.GetData(MonitorDevPathCode(), (uint)MonitorDevicesParaType.RC_ETH_CONFIG, ref cfgObj);

            if (rtn != 0)
            {
                Logger.PrintTranslatedMessage("获取EtherNet配置信息失败");

                return;
            }
            _ethCfg = (M_ControllerEthCfg)cfgObj;
        }

        private void StatusDtAssignment()
        {
            if (!Controller.IsConnected())
            {
                for (int i = 0; i < StatusDt.Rows.Count; i++)
                {
                    StatusDt.Rows[i][StatusName] = DTOTools.GTR("信息获取失败");
                }
                return;
            }

            StatusDt.Rows[0][StatusName] = _commStatus.strRCEth1Status;
            StatusDt.Rows[1][StatusName] = _commStatus.strRCEth2Status;

            StatusDt.Rows[2][StatusName] = _commStatus.strRCUSBStatus;

            StatusDt.Rows[3][StatusName] = _commStatus.strRCSDCardStatus;

            StatusDt.Rows[4][StatusName] = _commStatus.strRCECat1Status;

            StatusDt.Rows[5][StatusName] = _commStatus.strRCIRLink1Status;

        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            IMainViewPresenterService service = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            service.RemoveViewShowRefresh(this);
        }
    }
}
