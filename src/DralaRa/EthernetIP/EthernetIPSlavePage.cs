using System;
using System.Data;
using System.Windows.Forms;
using SyvaTia.Business;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace DralaRa.EthernetIP
{
    /// <summary>
    /// Settings of one EtherNet/IP slave: its IP address and its configured connections, kept in
    /// the slave's entry of GlobalEthernetIP.EIPSlavesInfo (found by station number).
    /// </summary>
    public partial class EthernetIPSlavePage : DevExpress.XtraEditors.XtraUserControl
    {
        private SlaveDeviceCustomInfo _slaveDevice = null;
        private DataTable _connDt = null;

        /// <summary>
        /// On a null slaveDevice this logs and returns early, so the page stays empty.
        /// </summary>
        public EthernetIPSlavePage(string name, SlaveDeviceCustomInfo slaveDevice)
        {
            InitializeComponent();
            if (slaveDevice == null)
            {
                LogHelper.LogTranslatedError("EtherNet/IP从站初始化失败");
                return;
            }
            _slaveDevice = slaveDevice;
            this.Name = name;

            simpleBtnConfirm.Click += simpleBtnConfirm_Click;
            simpleBtnAddConn.Click += simpleBtnAddConn_Click;
            simpleBtnDeleteConn.Click += simpleBtnDeleteConn_Click;
            initSlave();
        }

        private EIPDeviceInfo getDeviceCache()
        {
            return GlobalEthernetIP.EIPSlavesInfo.stEipSlvCfgArr.Find(c => c.u16SlaveIndex == _slaveDevice.StationNo);
        }

        private void initSlave()
        {
            EIPDeviceInfo dvc = getDeviceCache();
            textEditIP.Text = dvc == null ? string.Empty : dvc.cSlvDvcIPArr;

            if (_connDt == null)
            {
                _connDt = new DataTable();
                _connDt.Columns.Add(GlobalEthernetIP.InstanceName, typeof(ushort));
                _connDt.Columns.Add(GlobalEthernetIP.ConnName, typeof(string));
                _connDt.Columns.Add(GlobalEthernetIP.RPIName, typeof(uint));
                _connDt.Columns.Add(GlobalEthernetIP.OutputSizeName, typeof(ushort));
                _connDt.Columns.Add(GlobalEthernetIP.OutputStartAddr, typeof(ushort));
                _connDt.Columns.Add(GlobalEthernetIP.InputSizeName, typeof(ushort));
                _connDt.Columns.Add(GlobalEthernetIP.InputStartAddr, typeof(ushort));
            }
            _connDt.Rows.Clear();
            // Only configured connections are listed; the free slots stay hidden.
            if (dvc != null && dvc.stEipConnsCfgArr != null)
            {
                foreach (EIP_CONNECTION_INFO conn in dvc.stEipConnsCfgArr)
                {
                    if (conn.i8ConnIsConfig == 0)
                        continue;
                    _connDt.Rows.Add(conn.u8Instance, conn.cConnNameArr, conn.u32RPI,
                        conn.stOutputData.u16DataSize, conn.stOutputData.u16OffsetAddr,
                        conn.stInputData.u16DataSize, conn.stInputData.u16OffsetAddr);
                }
            }
            gridCtrConn.DataSource = null;
            gridCtrConn.DataSource = _connDt;
            UIHelper.GridviewSetting(gridViewConn);
        }

        private void simpleBtnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                EIPDeviceInfo dvc = getDeviceCache();
                if (dvc == null)
                    return;
                string ip = textEditIP.Text.Trim();
                if (!StringHelper.IsValidIpAddress(ip))
                {
                    MessageBoxHelper.ShowDialogOK(DTOTools.GTR("IP地址非法，请输入有效的IP地址"), MessageBoxIcon.Warning);
                    textEditIP.Text = dvc.cSlvDvcIPArr;
                    return;
                }
                dvc.cSlvDvcIPArr = ip;
                FieldBusLogger.PrintTranslatedMessage("从站设置修改成功！");
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Fills the first free connection slot through the connection dialog, which also reserves
        /// the slot's I/O addresses.
        /// </summary>
        private void simpleBtnAddConn_Click(object sender, EventArgs e)
        {
            try
            {
                EIPDeviceInfo dvc = getDeviceCache();
                if (dvc == null)
                    return;
                EIP_CONNECTION_INFO freeConn = dvc.stEipConnsCfgArr.Find(c => c.i8ConnIsConfig == 0);
                if (freeConn == null)
                {
                    string sContent = string.Format(DTOTools.GTR("EtherNet/IP从站最大连接数是{0}"), GlobalEthernetIP.MaxEipSlaveConnCount);
                    MessageBoxHelper.ShowDialogOK(sContent, MessageBoxIcon.Warning);
                    return;
                }
                EthernetIPDeviceInfo deviceInfo = GlobalEthernetIP.EIPSlavesConfigInfo.Find(p => p.ProductName == dvc.cProductName);
                if (deviceInfo == null)
                {
                    MessageBoxHelper.ShowDialogOK(DTOTools.GTR("未找到该从站的配置信息"), MessageBoxIcon.Warning);
                    return;
                }
                using (EIPAddConnPage page = new EIPAddConnPage(this.Name, deviceInfo, freeConn))
                {
                    if (page.ShowDialog() == DialogResult.Yes)
                        initSlave();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Frees the focused connection: its I/O addresses are released and the slot is emptied as
        /// a new slave's slots are.
        /// </summary>
        private void simpleBtnDeleteConn_Click(object sender, EventArgs e)
        {
            try
            {
                EIPDeviceInfo dvc = getDeviceCache();
                if (dvc == null || gridViewConn.FocusedRowHandle < 0)
                    return;
                ushort instance = Convert.ToUInt16(gridViewConn.GetFocusedRowCellValue(GlobalEthernetIP.InstanceName));
                int index = dvc.stEipConnsCfgArr.FindIndex(c => c.u8Instance == instance);
                if (index < 0)
                    return;
                EIP_CONNECTION_INFO conn = dvc.stEipConnsCfgArr[index];
                GlobalData.DeleteUsedIOAddress(GlobalData.FieldBusIOType.FieldBusIOOut, conn.stOutputData.u16OffsetAddr, conn.stOutputData.u16DataSize);
                GlobalData.DeleteUsedIOAddress(GlobalData.FieldBusIOType.FieldBusIOIn, conn.stInputData.u16OffsetAddr, conn.stInputData.u16DataSize);
                dvc.stEipConnsCfgArr[index] = new EIP_CONNECTION_INFO
                {
                    u8Instance = conn.u8Instance,
                    i8ConnIsConfig = 0,
                    cConnNameArr = string.Empty,
                    cConnRoutePath = string.Empty,
                    stOutputData = new DATACommon(),
                    stInputData = new DATACommon()
                };
                initSlave();
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }
    }
}
