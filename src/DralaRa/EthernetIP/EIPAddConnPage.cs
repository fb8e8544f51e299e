/*
 * Dialog that lets the user pick one of a device's predefined connections and copies it into a
 * connection record supplied by the caller. The constructor fills a three-column grid (name,
 * output size, input size) from the device's connection list and wires the buttons. On confirm,
 * the focused row's sizes are checked against the shared I/O map and then reserved there. The
 * matching connection's settings are written into the record, and the dialog closes with Yes.
 * Cancel closes with No and leaves the record untouched.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using static DevExpress.Utils.Drawing.Helpers.NativeMethods;

namespace DralaRa.EthernetIP
{
    public partial class EIPAddConnPage : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Connection list taken from the device; the grid rows are built from it, and confirm
        /// looks entries up in it by name.
        /// </summary>
        private List<EthernetConnInfo> _slaveCfgInfos;
        private DataTable _connDt = new DataTable();
        /// <summary>
        /// Record owned by the caller; the dialog only writes into it, so the caller sees the
        /// result through its own reference after the dialog returns.
        /// </summary>
        private EIP_CONNECTION_INFO _connInfo;

        public EIPAddConnPage(string title, EthernetIPDeviceInfo deviceCfgInfo, EIP_CONNECTION_INFO connInfo)
        {
            InitializeComponent();

            this._slaveCfgInfos = deviceCfgInfo.ConnInfoList;
            this._connInfo = connInfo;

            // On null data the form still opens, but with an empty grid and no button handlers,
            // because initPanel and DoDataBind are skipped.
            if (_slaveCfgInfos == null || _connInfo == null)
            {
                SyvaTia.Business.MessageBoxHelper.ShowDialogError(DTOTools.GTR("数据为空，界面初始化失败！"));
                return;
            }

            this.initPanel(title);
            this.DoDataBind();
            this.CenterToScreen();
        }

        private void initPanel(string title)
        {
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // Appends to the caption the form already has rather than replacing it.
            this.Text += title;

            _connDt.Columns.Add(GlobalEthernetIP.ConnName, typeof(string));
            _connDt.Columns.Add(GlobalEthernetIP.OutputSizeName, typeof(string));
            _connDt.Columns.Add(GlobalEthernetIP.InputSizeName, typeof(string));

            // Sizes are stored as text, and confirm parses them back with Convert.ToInt32, so each
            // row's size cells must stay numeric strings.
            foreach (var cfgInfo in _slaveCfgInfos)
                _connDt.Rows.Add(
                    cfgInfo.ConnName,
                    cfgInfo.OutputData.DataSize.value.ToString(),
                    cfgInfo.InputData.DataSize.value.ToString()
                );
            this.gridCtrConn.DataSource = this._connDt;
            SyvaTia.Business.UIHelper.GridviewSetting(this.gridViewConn);
        }

        public void DoDataBind()
        {
            this.btnConfirm.Click += new EventHandler(btnConfirmConnClicked);
            this.btnCancel.Click += new EventHandler(btnCancelConnClicked);

            // Redraws every cell of the focused row with the highlight appearance; other rows keep
            // the grid's default drawing.
            this.gridViewConn.CustomDrawCell += (object s, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) =>
            {
                var view = s as DevExpress.XtraGrid.Views.Grid.GridView;
                if (view.FocusedRowHandle == e.RowHandle)
                    SyvaTia.Business.UIHelper.SetFocusedRowAppearance(e);
            };

        }

        private void btnConfirmConnClicked(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (this.gridViewConn.FocusedRowHandle < 0)
            {
                SyvaTia.Business.MessageBoxHelper.ShowDialogOK(DTOTools.GTR("请选择要添加的连接！"), MessageBoxIcon.Warning);
                return;
            }

            try
            {
                var currentFocusConnName = this.gridViewConn.GetFocusedRowCellValue(GlobalEthernetIP.ConnName).ToString();
                var outputSize = Convert.ToInt32(this.gridViewConn.GetFocusedRowCellValue(GlobalEthernetIP.OutputSizeName));
                var inputSize = Convert.ToInt32(this.gridViewConn.GetFocusedRowCellValue(GlobalEthernetIP.InputSizeName));

                int vMapOffset = 0;
                int vInputOffset = 0;
                // Both directions are checked before anything is reserved, so a failed input check
                // also leaves the output range unreserved. Each CanAddDevice call returns, through
                // its ref argument, the offset where that range would start.
                if (!SyvaTia.Business.GlobalData.CanAddDevice(SyvaTia.Business.GlobalData.FieldBusIOType.FieldBusIOOut, outputSize, ref vMapOffset) ||
                     !SyvaTia.Business.GlobalData.CanAddDevice(SyvaTia.Business.GlobalData.FieldBusIOType.FieldBusIOIn, inputSize, ref vInputOffset))
                {
                    SyvaTia.Business.MessageBoxHelper.ShowDialogWarning(DTOTools.GTR("当前I/O映射地址已达上限"), MessageBoxIcon.Warning);
                    return;
                }

                // Reserves the two ranges just approved; the same offsets are written into the
                // record's u16OffsetAddr fields below.
                SyvaTia.Business.GlobalData.AddUsedIOAddress(SyvaTia.Business.GlobalData.FieldBusIOType.FieldBusIOOut, vMapOffset, outputSize);
                SyvaTia.Business.GlobalData.AddUsedIOAddress(SyvaTia.Business.GlobalData.FieldBusIOType.FieldBusIOIn, vInputOffset, inputSize);

                // Lookup uses the grid's name cell; if names are duplicated, the first entry in
                // the list is used.
                var currentFocusConnInfo = this._slaveCfgInfos.Find(item => item.ConnName == currentFocusConnName);
                // Marks the record as configured; the fields below are copied from the chosen
                // connection unless set to a fixed value.
                this._connInfo.i8ConnIsConfig = 1;

                this._connInfo.cConnNameArr = currentFocusConnInfo.ConnName; //连接名称
                this._connInfo.u32RPI = currentFocusConnInfo.RPI.value;
                this._connInfo.cConnRoutePath = currentFocusConnInfo.ConnRoutePath;
                // Route size is the character count of the route path string, so a 10-character
                // path gives 10.
                this._connInfo.u8ConnRouteSize = (ushort)currentFocusConnInfo.ConnRoutePath.Length;
                // Only the first entry of each trigger, transport, connection type and fix
                // variable list is used.
                this._connInfo.eTriggerType = currentFocusConnInfo.TriggerType[0];
                this._connInfo.eTransportType = currentFocusConnInfo.TransType[0];

                // This comes from a fixed base value, not from the chosen connection.
                this._connInfo.u16TimeoutMultiplier = (UInt16)GlobalEthernetIP.TimeoutMulBase;
                this._connInfo.stOutputData.u16DataSize = (ushort)currentFocusConnInfo.OutputData.DataSize.value;
                this._connInfo.stOutputData.u16OffsetAddr = (ushort)vMapOffset;
                // Priority and map variable are fixed values for both directions.
                this._connInfo.stOutputData.eConnPri = EipConPriority.CONN_PRI_SCHEDULED;
                this._connInfo.stOutputData.eMapVar = EipMapVariable.MAP_VAR__BYTE;
                this._connInfo.stOutputData.eConnType = currentFocusConnInfo.OutputData.ConnType[0];
                this._connInfo.stOutputData.eFixVariable = currentFocusConnInfo.OutputData.FixVariable[0];
                this._connInfo.stOutputData.eTransFormat = currentFocusConnInfo.OutputData.TransferFormat;
                this._connInfo.stOutputData.u16ForbiddenTime = (ushort)currentFocusConnInfo.OutputData.ForbiddenTime.value;

                this._connInfo.stInputData.u16DataSize = (ushort)currentFocusConnInfo.InputData.DataSize.value;
                this._connInfo.stInputData.u16OffsetAddr = (ushort)vInputOffset;
                this._connInfo.stInputData.eConnPri = EipConPriority.CONN_PRI_SCHEDULED;
                this._connInfo.stInputData.eMapVar = EipMapVariable.MAP_VAR__BYTE;
                this._connInfo.stInputData.eConnType = currentFocusConnInfo.InputData.ConnType[0];
                this._connInfo.stInputData.eFixVariable = currentFocusConnInfo.InputData.FixVariable[0];
                this._connInfo.stInputData.eTransFormat = currentFocusConnInfo.InputData.TransferFormat;
                this._connInfo.stInputData.u16ForbiddenTime = (ushort)currentFocusConnInfo.InputData.ForbiddenTime.value;

                this._connInfo.u16AgentCfgSize = (ushort)currentFocusConnInfo.AgentCfgSize.value;
                this._connInfo.u16TargetCfgSize = (ushort)currentFocusConnInfo.TargetCfgSize.value;

                // Yes tells the caller the record was filled; this point is reached only after
                // both reservations were made.
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any failure is logged, and the dialog stays open with its DialogResult
                // unchanged.
                SyvaTia.Business.LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }

        }
        /// <summary>
        /// Closes with No without touching the record or reserving any I/O.
        /// </summary>
        private void btnCancelConnClicked(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }
    }
}
