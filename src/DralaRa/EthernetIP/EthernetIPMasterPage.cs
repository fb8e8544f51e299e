/*
 * Shows the active controller's IP address and a grid of EtherNet/IP slave connections. The
 * constructor runs these steps in order: build the controls, fill the IP label, subscribe to
 * slave-state and controller-connection events, arrange unsubscription on dispose, then load the
 * grid once. The event handlers hand their work to the SynchronizationContext captured in
 * initPanel, so that work runs on the thread that built the page. All refreshes reuse one
 * DataTable, _statusDt, updating its rows in place.
 */
using MelraLia;

using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

using SyvaTia.Business;
using SyvaTia.Model;

using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace DralaRa.EthernetIP
{
    public partial class EthernetIPMasterPage : XtraUserControl
    {
        #region 成员变量
        /// <summary>
        /// Created on the first refresh and kept afterwards; the grid is always bound to this same
        /// instance.
        /// </summary>
        private DataTable _statusDt = null;
        private Controller _controller;

        /// <summary>
        /// When the active controller is connected and reports this address, the label instead
        /// shows the address read from the controller's Ethernet configuration.
        /// </summary>
        public const string StaticIP = "192.168.23.25";
        #endregion

        #region 成员变量
        private MelraLia.MEthernetIP _eIP;

        /// <summary>
        /// Captured in initPanel from the constructing thread; both event handlers post their work
        /// through it.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }

        #endregion

        #region 成员变量
        /// <summary>
        /// 从站的连接的状态
        /// </summary>
        private MelraLia.M_EipSlaveConnsState _eipSlaveConnsState = new M_EipSlaveConnsState();
        #endregion

        public EthernetIPMasterPage(string name)
        {
            // A failure in any step is logged and reported, and the steps after it do not run. For
            // example, if initPanel throws, no events are subscribed and the grid is never loaded.
            try
            {
                this.InitializeComponent();

                this.initPanel(name);

                this.DoDataBind();
                // Removes the two handlers added by DoDataBind when the control is disposed, so
                // the controller singleton's events no longer reach this page.
                this.DoAfterDisposed();
                this.refreshNodesStatus();
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(DTOTools.GTR("EtherNet/IP从站初始化失败：") + ex.Message);
            }
        }

        private void initPanel(string name)
        {
            this.Name = name;

            _controller = ControllerManager.GetActiveController();

            SyncContext = SynchronizationContext.Current;

            this.labelIPValue.Text = _controller.Ip();

            _eIP = MController.GetInstance().GetEthernetIP();

            // Caught by the constructor, which logs the error and skips the remaining setup.
            if (null == _eIP) throw new Exception(DTOTools.GTR("变量创建为空！"));

            if (_controller.IsConnected() && _controller.Ip() == StaticIP)
            {
                MelraLia.DataSerManage dataSvrManage = RobotController.GetDataSvrManage(_controller.PathCode);
                MelraLia.M_ControllerEthCfg sEthCfg = new MelraLia.M_ControllerEthCfg();
                // A nonzero result means the read failed. The label then keeps the value from
                // _controller.Ip().
                int result = dataSvrManage.MReadEthConfig(ref sEthCfg);
                if (result != 0)
                {
                    FieldBusLogger.PrintTranslatedError("获取设备动态IP地址失败");
                    return;
                }
                this.labelIPValue.Text = sEthCfg.strcEth0.strIP;
            }
        }

        public void DoDataBind()
        {
            // Redraws the focused row with the shared focused-row appearance.
            gridViewNodeStatus.CustomDrawCell += delegate(object s, RowCellCustomDrawEventArgs e) {
                GridView gv = s as GridView;
                if (gv.FocusedRowHandle == e.RowHandle)
                    UIHelper.SetFocusedRowAppearance(e);
            };
            MController.GetInstance().GetRobotControllerEvents().SignalEIPSlaveConnsStatusChanged += onConnStatusChanged;
            MController.GetInstance().GetConnection().ConnectionStatusChanged += connectStatusChanged;
        }

        public void DoAfterDisposed()
        {
            this.Disposed += delegate (object sender, EventArgs args)
            {
                MController.GetInstance().GetRobotControllerEvents().SignalEIPSlaveConnsStatusChanged -= onConnStatusChanged;
                MController.GetInstance().GetConnection().ConnectionStatusChanged -= connectStatusChanged;
            };
        }

        private void connectStatusChanged(object sender, EventArgs e)
        {
            if (null == sender)
                return;

            SyncContext.Post(new SendOrPostCallback(delegate(object state) {
                // The sender carries the connection status value. Any status other than connected
                // clears the grid's rows. The error is printed only when there were rows, so
                // repeated disconnect events report it once.
                if (MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED != (MControllerConnectionStatus)sender)
                {
                    if (_statusDt.Rows.Count == 0)
                        return;
                    FieldBusLogger.PrintTranslatedError(ComConst.ControllerOffLine);
                    _statusDt.Rows.Clear();
                }
            }), null);
        }

        private void onConnStatusChanged(object sender, EventArgs e)
        {
            if (null == sender)
                return;

            SyncContext.Post(new SendOrPostCallback(delegate (object state) {
                // Ignores the event's data and re-reads every slave's state.
                this.refreshNodesStatus();
            }), null);
        }

        private void refreshNodesStatus()
        {
            if (null == _statusDt)
            {
                this._statusDt = new DataTable();
                this._statusDt.Columns.Add(GlobalEthernetIP.InstanceName, typeof(ushort));
                this._statusDt.Columns.Add(GlobalEthernetIP.IPAddress, typeof(string));
                this._statusDt.Columns.Add(GlobalEthernetIP.StationStatus, typeof(string));
            }
            try
            {
                // Fills _eipSlaveConnsState in place; zero means success.
                int result = _eIP.EthernetIPReadConnState(ref _eipSlaveConnsState);
                if (result != 0)
                {
                    FieldBusLogger.PrintError(DTOTools.GTR("从站的连接的状态获取失败：") + result.ToString());
                    //EthernetIP网子站数据表
                    this.gridCtrNodeStatus.DataSource = _statusDt;
                    UIHelper.GridviewSetting(this.gridViewNodeStatus);
                    return;
                }

                // nTempCur is the next row to write, and it counts only configured entries.
                // Example: with 3 existing rows and configured entries at indexes 0 and 4, rows 0
                // and 1 are overwritten, nTempCur ends at 2, and row 2 is removed below.
                int nTempCur = 0;
                int nSrcRowsCnt = this._statusDt.Rows.Count;

                for (int i = 0; i < _eipSlaveConnsState.connsState.Length; ++i)
                {
                    MelraLia.M_EipSlaveConnState oneConn = _eipSlaveConnsState.connsState[i];

                    // Entries with connIfCfg of zero are skipped and take no row.
                    if (0 == oneConn.connIfCfg)
                        continue;

                    string strConnIP = new string(oneConn.slaveConnIP);
                    // Only a connState of 1 is shown as connected; every other value is shown as
                    // not connected.
                    string strConnState = oneConn.connState == 1 ? GlobalEthernetIP.ConnectInfoY : GlobalEthernetIP.ConnectInfoN;

                    if (nTempCur < nSrcRowsCnt)
                    {
                        this._statusDt.Rows[nTempCur][GlobalEthernetIP.InstanceName] = oneConn.u8Instance; //实例
                        this._statusDt.Rows[nTempCur][GlobalEthernetIP.IPAddress] = strConnIP; //IP地址
                        this._statusDt.Rows[nTempCur][GlobalEthernetIP.StationStatus] = strConnState; //站点状态
                    }
                    else
                        this._statusDt.Rows.Add(oneConn.u8Instance, strConnIP, strConnState);
                    ++nTempCur;
                }

                if (nTempCur < nSrcRowsCnt)
                {
                    // Removes from the end backwards, so the indexes of rows still to be removed
                    // do not shift.
                    for (int i = nSrcRowsCnt - 1; i >= nTempCur; --i)
                        this._statusDt.Rows.RemoveAt(i);
                }

                // When the row count changed, unbinding first makes the reassignment below an
                // actual change of DataSource instead of setting the same object again.
                if (this._statusDt.Rows.Count != nSrcRowsCnt)
                    this.gridCtrNodeStatus.DataSource = null;

                this.gridCtrNodeStatus.DataSource = this._statusDt;

                //EthernetIP网子站数据表
                UIHelper.GridviewSetting(this.gridViewNodeStatus);
            }
            catch (Exception ex)
            {
                // Errors while reading or updating the table are logged and printed, and the grid
                // keeps its previous binding.
                LogHelper.LogException(ex);

                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }
    }
}
