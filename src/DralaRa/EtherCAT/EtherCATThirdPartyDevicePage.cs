/*
 * Shows one EtherCAT third-party slave as a tabbed page. The constructor looks up the slave and
 * its mapping in the global EtherCAT caches by station number and fills the Info tab once. The
 * SDO, PDO and I/O mapping tables are rebuilt from that slave each time their tab is selected.
 * Each grid's DataTable is created on first use and only cleared after that. One draw handler
 * colours the PDO and I/O rows by their IO column. Double-clicking the I/O grid opens a mapping
 * dialog whose callback writes the edit back through a helper.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using SyvaTia.Business;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DralaRa.EtherCAT
{
    public partial class EtherCATThirdPartyDevicePage : UserControl
    {
        /// <summary>
        /// Source for the device name and station number; the other slave data comes from the
        /// global caches in initData.
        /// </summary>
        SlaveDeviceEtherCATInfo _slaveDevice = null;// 设备
        Braneza.DralaRaLab.BLL.ControllerManager.Controller _controller = null; // 控制器
        EtherCATSlaveInfo _curSlave = null;// 从站
        /// <summary>
        /// Mapping entries with the memory addresses that refreshIOMapping uses to build variable
        /// names.
        /// </summary>
        EcatSlaveMap _slaveMap = null; //映射
        int _curNodeId = 0;
        bool isInit = false;

        #region 变量
        DataTable dtSDO = null;// SDO表格
        DataTable dtPDO = null; // PDO表格
        DataTable dtIO = null; // IO表格
        readonly string ROW_NO = DTOTools.GTR("行号");
        readonly string INDEX_NAME = DTOTools.GTR("索引：子索引");
        readonly string DESCRIPTION_NAME = DTOTools.GTR("描述");
        readonly string BIT_LENGTH = DTOTools.GTR("位长度");
        readonly string SET_VALUE = DTOTools.GTR("值");
        /// <summary>
        /// Left untranslated because gridView_CustomDrawCell reads cells by this column name, so
        /// the lookup works in any UI language.
        /// </summary>
        readonly string IO = "IO";
        readonly string LENGTH = DTOTools.GTR("长度");
        readonly string TYPE = DTOTools.GTR("类型");
        readonly string FLAG = DTOTools.GTR("标志");
        readonly string SM = "SM";
        /// <summary>
        /// Compared case-sensitively in gridView_CustomDrawCell, so only PDO header rows
        /// ("IN"/"OUT") match and are bolded, not entry rows ("input"/"output").
        /// </summary>
        readonly string INPUT = "IN";
        readonly string OUTPUT = "OUT";
        Color _colorG = Color.FromArgb(184, 204, 188); // GridView 行绿
        Color _colorR = Color.FromArgb(204, 192, 218); // GridView 行红
        Color _colorB = Color.FromArgb(182, 221, 232); // GridView 行蓝
        /// <summary>
        /// Bits per byte, used to turn bit addresses and lengths into byte numbers.
        /// </summary>
        const int BYTE_LENTH = 8;
        readonly string VARIABLE = DTOTools.GTR("变量");
        readonly string MAPPING = DTOTools.GTR("映射");
        /// <summary>
        /// Six spaces placed around the variable name in the mapping column.
        /// </summary>
        string SIXEMPTY = "      "; // 间距
        readonly string ENTRIESNUM = DTOTools.GTR("映射单位数量");
        #endregion

        public EtherCATThirdPartyDevicePage(string name, SlaveDeviceEtherCATInfo slaveDevice)
        {
            InitializeComponent();

            // With no device the page keeps its empty tabs and no slave data is loaded.
            if (slaveDevice == null)
            {
                LogHelper.LogError(DTOTools.GTR("EtherCAT从站初始化失败"));
                return;
            }

            #region init

            // Raised only while the fields and the Info labels are being set up.
            isInit = true;

            initData(name, slaveDevice);

            tabSlave.PaintStyleName = "PropertyView";
            initInfo();

            isInit = false;

            #endregion
        }

        void initData(string name, SlaveDeviceEtherCATInfo slaveDevice)
        {
            _controller = GlobalData.Controller;
            _slaveDevice = slaveDevice;
            this.Name = name;
            _curNodeId = _slaveDevice.StationNo;
            // Find returns null when no cached slave has this node ID.
            _curSlave = GlobalEtherCAT.EtherCATSlavesCache.Find(c => c.nodeID == this._curNodeId);
            int servoNum = EtherCATHelper.GetServoNum(_controller);
            // Mapping indexes are offset by the servo count: with 2 servos, node 1 matches
            // u16SlaveIndex 2 (2 - 2 + 1).
            _slaveMap = GlobalEtherCAT.EtherCATMappingInfo.Find(c => c.u16SlaveIndex - servoNum + 1 == this._curNodeId);
        }

        void initInfo()
        {
            this.labelNameECAT.Text = _slaveDevice.DeviceName;
            // Vendor ID shown in hex with a "16#" prefix, e.g. 0x1A gives "16#1A".
            this.labelSupplier.Text = "16#" + Convert.ToInt64(_curSlave.VendorId).ToString("X");
            this.labelType.Text = "ThirdPartyDevice";
            // ID joins vendor and product code, e.g. "16#1A_3F".
            this.labelID.Text = "16#" + Convert.ToInt64(_curSlave.VendorId).ToString("X") + "_" + _curSlave.productCode.ToString("X");
            this.labelVersion.Text = "Revision=16#" + _curSlave.revisionNo.ToString("X");
            this.labelPlate.Text = _slaveDevice.DeviceName;
            this.labelInstruction.Text = "EtherCAT Slave imported from Slave XML:" + _slaveDevice.DeviceName + ".xml" + " " + "Device:" + _slaveDevice.DeviceName;
        }

        private void tabSlave_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            try
            {
                // Only the selected tab header is bold, so the previous one is set back to regular
                // first.
                if (e.PrevPage.Appearance.Header.Font.Bold)
                {
                    e.PrevPage.Appearance.Header.Font = new Font(e.PrevPage.Appearance.Header.Font, FontStyle.Regular);
                }
                e.Page.Appearance.Header.Font = new Font(e.Page.Appearance.Header.Font, FontStyle.Bold);
                // Data is loaded lazily and rebuilt on each visit. The Info tab is filled once,
                // and the designer selects it before this handler is attached, so the first
                // display does not come through here.
                if (e.Page == tabPDO)
                {
                    refreshPdoData();
                }
                else if (e.Page == tabSDO)
                {
                    refreshSdoData();
                }
                else if (e.Page == tabIOMapping)
                {
                    refreshIOMapping();
                }
            }
            catch (Exception ex)
            {
                // Any failure while building a tab is logged and shown to the user, and the page
                // stays open.
                LogHelper.LogException(ex);
                MessageBoxHelper.ShowDialogError(ex.Message);
            }
        }

        void refreshSdoData()
        {
            this.initSDODt();
            // Row numbers start at 1 in the order of the init commands.
            int i = 1;
            foreach (var item in _curSlave.coe.initcmds)
            {
                // Index in hex, subindex in decimal, e.g. 0x6060 sub 0 gives "16#6060:0". The data
                // is prefixed with "16#" but not converted.
                dtSDO.Rows.Add(i, "16#" + item.index.ToString("X") + ":" + item.subindex.ToString(), item.comment, "16#" + item.data, item.bitlen);
                ++i;
            }
            this.gridControlSDO.DataSource = dtSDO;
            this.gridViewSDO.BestFitColumns();
            gridViewSDO.OptionsBehavior.Editable = false;
        }

        void refreshPdoData()
        {
            initPDODt();
            foreach (var item in _curSlave.pdos)
            {
                // A null PDO ends the whole method, so the binding steps at the end are not
                // reached on that call.
                if (item == null)
                {
                    return;
                }
                // Header row per PDO. The type column stays empty. The flag joins "F" for fixed
                // and "M" for mandatory, e.g. "FM". Both "0x" and "#x" index prefixes become
                // "16#".
                dtPDO.Rows.Add(item.type == GlobalEtherCAT.TXPDO ? INPUT : OUTPUT, item.name, item.index.value.Replace("0x", "16#").Replace("#x", "16#"),
                    item.BitLength, string.Empty, (item.Fixed ? "F" : "") + (item.mandatory ? "M" : ""), item.sm);
                foreach (var entry in item.entries)
                {
                    if (entry == null)
                    {
                        return;
                    }
                    // Entry indexes use the "#x" prefix, as does the PDO index above. Both are
                    // shown as "16#".
                    dtPDO.Rows.Add(item.type == GlobalEtherCAT.TXPDO ? "input" : "output", entry.name, entry.index.value.Replace("#x", "16#") + ":" + entry.subindex.ToString(),
                        entry.bitlen, string.Empty, string.Empty);
                }
            }
            // Bound after filling; the same table instance is reused on later visits.
            this.gridControlPDO.DataSource = dtPDO;
            this.gridViewPDO.BestFitColumns();
            gridViewPDO.OptionsBehavior.Editable = false;
            gridViewPDO.ExpandAllGroups();
        }

        void refreshIOMapping()
        {
            initIODt();

            List<EcatEntryInfo> pstSlavePdoMapping = _slaveMap.pstSlavePdoMapping;
            List<Pdo> pdos = _curSlave.pdos;
            if (pdos != null && pstSlavePdoMapping != null)
            {
                foreach (var item in pdos)
                {
                    if (item == null)
                    {
                        continue;
                    }

                    string IOType = item.type == GlobalEtherCAT.TXPDO ? INPUT : OUTPUT;

                    // PDO header row with an empty mapping column and the byte count from
                    // BitLength / 8.
                    dtIO.Rows.Add(IOType, item.name, string.Empty, item.index.value, item.BitLength, item.BitLength / BYTE_LENTH);
                    foreach (Entry info in item.entries)
                    {
                        if (info == null)
                        {
                            continue;
                        }

                        // The "#x" prefix is rewritten to "0x" so Convert.ToUInt16 can parse the
                        // index in base 16. Entries are matched on index and subindex.
                        EcatEntryInfo entry = pstSlavePdoMapping.FirstOrDefault(mapping => mapping.u16Index == Convert.ToUInt16(info.index.value.Replace("#x", "0x"), 16) 
                                            && mapping.u8SubIndex == (byte)info.subindex);
                        // Entries without a mapping entry get no row.
                        if (entry == null)
                        {
                            continue;
                        }

                        IOType = item.type == GlobalEtherCAT.TXPDO ? "InB" : "OutB";
                        // i16MemAddr is a bit address. Address 16 with a 16-bit length gives bytes
                        // 2 to 3, "2~3". An 8-bit entry at address 24 gives just "3".
                        string variableStart = info.bitlen <= BYTE_LENTH ? (entry.i16MemAddr / BYTE_LENTH).ToString() : (entry.i16MemAddr / BYTE_LENTH).ToString() + "~" + ((entry.i16MemAddr + (short)info.bitlen - 1) / BYTE_LENTH).ToString();
                        string variableName = IOType + variableStart;
                        IOType = item.type == GlobalEtherCAT.TXPDO ? "input" : "output";
                        // Entry row whose last column uses float division, so a 1-bit entry shows
                        // 0.125 bytes.
                        dtIO.Rows.Add(IOType, info.name, SIXEMPTY + variableName + SIXEMPTY, info.index.value.Replace("#x", "0x") + ":" + info.subindex.ToString(),
                                       info.bitlen, info.bitlen / 8f);
                    }
                }
            }

            gridIOMapping.DataSource = dtIO;

            // Set after binding, since the columns exist only once DataSource is assigned.
            gridViewIOMapping.Columns[0].MinWidth = 50;
            gridViewIOMapping.BestFitColumns();
            gridViewIOMapping.OptionsBehavior.Editable = false;
            gridViewIOMapping.ExpandAllGroups();
        }

        void initSDODt()
        {
            // Columns and grid settings are applied only the first time. Later calls keep the
            // table and its columns and drop only the rows.
            if (dtSDO == null) // New
            {
                dtSDO = new DataTable();
                dtSDO.Columns.Add(ROW_NO);
                dtSDO.Columns.Add(INDEX_NAME);
                dtSDO.Columns.Add(DESCRIPTION_NAME);
                dtSDO.Columns.Add(SET_VALUE);
                dtSDO.Columns.Add(BIT_LENGTH);

                UIHelper.GridviewSetting(this.gridViewSDO);
            }
            else// Clear
            {
                dtSDO.Rows.Clear();
            }
        }

        void initPDODt()
        {
            if (dtPDO == null) // New
            {
                dtPDO = new DataTable();
                dtPDO.Columns.Add(IO);
                dtPDO.Columns.Add(DESCRIPTION_NAME);
                dtPDO.Columns.Add(INDEX_NAME);
                dtPDO.Columns.Add(LENGTH);
                dtPDO.Columns.Add(TYPE);
                dtPDO.Columns.Add(FLAG);
                dtPDO.Columns.Add(SM);

                UIHelper.GridviewSetting(this.gridViewPDO);
            }
            else// Clear
            {
                dtPDO.Rows.Clear();
            }
        }

        void initIODt()
        {
            if (dtIO == null) // New
            {
                dtIO = new DataTable();
                dtIO.Columns.Add(IO);
                dtIO.Columns.Add(VARIABLE);
                dtIO.Columns.Add(MAPPING);
                dtIO.Columns.Add(INDEX_NAME);
                dtIO.Columns.Add(BIT_LENGTH);
                dtIO.Columns.Add(ENTRIESNUM);

                UIHelper.GridviewSetting(this.gridViewIOMapping);
            }
            else// Clear
            {
                dtIO.Rows.Clear();
            }
        }

        #region GridView
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            // Only the PDO and I/O views use this handler; both have an "IO" column.
            var value = view.GetRowCellValue(e.RowHandle, IO);
            if (value == null)
                return;
            if (value.ToString().Contains(INPUT) || value.ToString().Contains(OUTPUT))
            {
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }
            if (view.FocusedRowHandle == e.RowHandle)
            {
                this.setFocusedRowAppearance(e);
            }
            else
            {
                // Rows whose IO text contains "out" in any case are green (OUT, output); all
                // others are red.
                if (value.ToString().ToLower().Contains("out"))
                    e.Appearance.BackColor = _colorG;
                else
                    e.Appearance.BackColor = _colorR;
            }
        }

        void setFocusedRowAppearance(RowCellCustomDrawEventArgs e)
        {
            // The focused row is drawn solid blue with white text, replacing the green or red.
            e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
            e.Appearance.BackColor2 = Color.FromArgb(0, 140, 207);
            e.Appearance.ForeColor = Color.White;
        }
        #endregion

        private void gridViewIOMapping_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (sender == null)
                    return;
                GridView gridView = sender as GridView;
                if (gridView == null)
                    return;
                // A null setting means nothing is opened for this double-click.
                EtherCATIOMappingSetting setting = EtherCATSlaveHelper.EcatIoMappingSetting(gridView, _curSlave, _slaveMap);
                if (setting != null)
                {
                    // updateVariableValue is passed as the callback, and the using block disposes
                    // the dialog after its modal run ends.
                    using (EtherCATSetMappingParameter child = new EtherCATSetMappingParameter(setting, updateVariableValue))
                    {
                        child.ShowDialog();
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors here are logged and printed to the field bus log rather than shown in a
                // dialog.
                LogHelper.LogMessage(exception.ToString()); 
                FieldBusLogger.PrintTranslatedError(exception.Message);
            }
            
        }

        private void updateVariableValue(EtherCATIOMappingUpdate model)
        {
            try
            {
                if (model == null)
                    return;
                // Only results marked as updated are written back.
                if (!model.isUpdate)
                    return;
                // The I/O mapping grid field is passed, not the sender, together with the current
                // slave and mapping.
                EtherCATSlaveHelper.UpdateIoMapping(model, this.gridViewIOMapping, _curSlave, _slaveMap);
            }
            catch (Exception e)
            {
                LogHelper.LogMessage(e.ToString());
                FieldBusLogger.PrintTranslatedError(e.Message);
            }
        }

    }
}
