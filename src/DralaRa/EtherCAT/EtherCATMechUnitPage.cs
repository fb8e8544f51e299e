/*
 * Shows one EtherCAT slave station in three tabs: a summary of its name, vendor/product IDs and
 * revision, a read-only grid of startup init commands (SDO), and a grid of process-data objects
 * (PDO) with their entries. The constructor takes the station number from the passed device and
 * finds the matching slave in the global cache. The summary labels are filled once at
 * construction. Each grid is rebuilt from the cached slave every time its tab is selected. PDO
 * rows are coloured by direction, and PDO header rows are drawn bold.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using SyvaTia.Business;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;

namespace DralaRa.EtherCAT
{
    public partial class EtherCATMechUnitPage : UserControl
    {
        /// <summary>
        /// Station number of the device, used as the node ID when looking up the cached slave.
        /// </summary>
        private int _curNodeId = 0;
        private SlaveDeviceEtherCATInfo _slaveDevice;
        private Controller _controller;
        /// <summary>
        /// Cached slave entry whose nodeID matches _curNodeId; it supplies the IDs, init commands
        /// and PDOs.
        /// </summary>
        private EtherCATSlaveInfo _curSlave;

        private bool isInit = false;

        private DataTable dtSDO = null;
        private DataTable dtPDO = null;
        private DataTable dtIO = null;

        //DataTable 头名称
        private readonly string ROW_NO = DTOTools.GTR("行号");
        private readonly string INDEX_NAME = DTOTools.GTR("索引：子索引");
        private readonly string DESCRIPTION_NAME = DTOTools.GTR("描述");
        private readonly string BIT_LENGTH = DTOTools.GTR("位长度");
        private readonly string SET_VALUE = DTOTools.GTR("值");
        /// <summary>
        /// Column name in the PDO table; gridView_CustomDrawCell reads each row's direction from
        /// this column.
        /// </summary>
        private readonly string IO = "IO";
        private readonly string LENGTH = DTOTools.GTR("长度");
        private readonly string TYPE = DTOTools.GTR("类型");
        private readonly string FLAG = DTOTools.GTR("标志");
        private readonly string SM = "SM";
        /// <summary>
        /// Upper-case tags mark PDO header rows. Entry rows use lower-case "input"/"output", so the
        /// case-sensitive Contains in the draw handler makes only header rows bold.
        /// </summary>
        private readonly string INPUT = "IN";
        private readonly string OUTPUT = "OUT";
        private const int BYTE_LENTH = 8;

        private Color _colorG = Color.FromArgb(184, 204, 188);
        private Color _colorR = Color.FromArgb(204, 192, 218);
        private Color _colorB = Color.FromArgb(182, 221, 232);

        /// <summary>
        /// With a null device the method logs and returns right after InitializeComponent, so the
        /// labels keep their designer placeholder texts.
        /// </summary>
        public EtherCATMechUnitPage(string name, SlaveDeviceEtherCATInfo slaveDevice)
        {
            InitializeComponent();
            if (slaveDevice == null)
            {
                LogHelper.LogError(DTOTools.GTR("EtherCAT从站初始化失败"));
                return;
            }
            isInit = true;
            initData(name, slaveDevice);
            tabSlave.PaintStyleName = "PropertyView";
            initInfo();
            isInit = false;
        }

        private void initData(string name, SlaveDeviceEtherCATInfo slaveDevice)
        {
            _controller = GlobalData.Controller;
            _slaveDevice = slaveDevice;
            Name = name;
            _curNodeId = _slaveDevice.StationNo;
            _curSlave = GlobalEtherCAT.EtherCATSlavesCache.Find(c => c.nodeID == _curNodeId);
        }

        private void initInfo()
        {
            labelNameECAT.Text = _slaveDevice.DeviceName;
            labelType.Text = "Servo";
            // Both parts are shown in hex. For example, vendor 2 and product code 0x1A2B give
            // "16#2_1A2B".
            labelID.Text = @"16#" + Convert.ToInt32(_curSlave.VendorId).ToString("X") + "_" + _curSlave.productCode.ToString("X");
            labelVersion.Text = @"Revision=16#" + _curSlave.revisionNo.ToString("X");
            labelPlate.Text = _slaveDevice.DeviceName;
            labelInstruction.Text = "EtherCAT Slave imported from Slave XML:" + _slaveDevice.DeviceName + ".xml Device:" + _slaveDevice.DeviceName;

        }

        private void tabSlave_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                // The previous header is set back to regular before the new one is made bold, so
                // only the selected tab header is bold.
                if (e.PrevPage.Appearance.Header.Font.Bold)
                {
                    e.PrevPage.Appearance.Header.Font = new System.Drawing.Font(e.PrevPage.Appearance.Header.Font, System.Drawing.FontStyle.Regular);
                }
                e.Page.Appearance.Header.Font = new System.Drawing.Font(e.Page.Appearance.Header.Font, System.Drawing.FontStyle.Bold);
                // The grids are refilled on every selection, not only the first, so they reflect
                // the cached slave at that moment.
                if (e.Page == tabPDO)
                {
                    refreshPdoData();
                }
                else if (e.Page == tabSDO)
                {
                    refreshSdoData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                MessageBoxHelper.ShowDialogError(ex.Message);
            }
        }

        #region  PDO/SDO/IO
        private void refreshSdoData()
        {
            initSDODt();
            int index1 = 1;
            foreach (Initcmd value in _curSlave.coe.initcmds)
            {
                string sData = string.Empty;
                sData = value.data;
                // The index is shown in hex and the subindex in decimal. For example, index
                // 0x6060, subindex 0 and data "01" give "16#6060:0" and "16#01".
                dtSDO.Rows.Add(index1, @"16#" + value.index.ToString("X") + ":" + value.subindex.ToString(), value.comment, @"16#" + value.data, value.bitlen);
                index1++;
            }
            gridControlSDO.DataSource = dtSDO;
            gridViewSDO.BestFitColumns();
            gridViewSDO.OptionsBehavior.Editable = false;
        }

        private void refreshPdoData()
        {
            initPDODt();
            foreach (Pdo pdo in _curSlave.pdos)
            {
                // A null PDO, or a null entry below, returns at once. In that case the grid is not
                // rebound and keeps whatever it showed before.
                if (pdo == null)
                    return;
                // Header row. TXPDO maps to IN and any other type to OUT. The flag joins F for
                // fixed and M for mandatory, so a PDO that is both shows "FM". For example,
                // "0x1A00" becomes "16#1A00".
                dtPDO.Rows.Add((pdo.type == GlobalEtherCAT.TXPDO?INPUT:OUTPUT), pdo.name, pdo.index.value.Replace("0x", @"16#").Replace("#x", @"16#"), pdo.BitLength, (pdo.Fixed ? "F" : "") + (pdo.mandatory ? "M" : ""), pdo.sm);
                foreach (Entry entry in pdo.entries)
                {
                    if (entry == null)
                        return;
                    // Entry rows use lower-case direction text and leave the flag and SM columns
                    // empty.
                    dtPDO.Rows.Add(pdo.type == GlobalEtherCAT.TXPDO?"input":"output", entry.name, entry.index.value.Replace("#x", @"16#")+":"+entry.subindex.ToString(), entry.bitlen, string.Empty, string.Empty);
                }
            }
            gridControlPDO.DataSource = dtPDO;
            gridViewPDO.BestFitColumns();
            gridViewPDO.OptionsBehavior.Editable = false;
            gridViewPDO.ExpandAllGroups();
        }

        private void initSDODt()
        {
            // The first call creates the columns and applies the shared grid settings. Later calls
            // only clear the rows, so the same table instance stays bound.
            if (dtSDO == null)
            {
                dtSDO = new DataTable();
                dtSDO.Columns.Add(ROW_NO);
                dtSDO.Columns.Add(INDEX_NAME);
                dtSDO.Columns.Add(DESCRIPTION_NAME);
                dtSDO.Columns.Add(SET_VALUE);
                dtSDO.Columns.Add(BIT_LENGTH);
                UIHelper.GridviewSetting(gridViewSDO);
                return;
            }
            dtSDO.Rows.Clear();
        }

        private void initPDODt()
        {
            if (dtPDO == null)
            {
                dtPDO = new DataTable();
                dtPDO.Columns.Add(IO);
                dtPDO.Columns.Add(DESCRIPTION_NAME);
                dtPDO.Columns.Add(INDEX_NAME);
                dtPDO.Columns.Add(LENGTH);
                dtPDO.Columns.Add(FLAG);
                dtPDO.Columns.Add(SM);
                UIHelper.GridviewSetting(gridViewPDO);
                return;
            }
            dtPDO.Rows.Clear();
        }

        /// <summary>
        /// Attached only to the PDO view, because it reads the IO column, which exists only in the
        /// PDO table.
        /// </summary>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            object type = view.GetRowCellValue(e.RowHandle, IO);
            if (type == null) return;
            if (type.ToString().Contains(INPUT) || type.ToString().Contains(OUTPUT))
            {
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }

            //选中行颜色
            if (view.FocusedRowHandle == e.RowHandle)
            {
                //选中行颜色
                setFocusedRowAppearance(e);
            }
            else
            {
                //区分数据类型数据背景颜色
                if (type.ToString().ToLower().Contains("out") )
                {
                    e.Appearance.BackColor = _colorG;
                }
                else
                {
                    e.Appearance.BackColor = _colorR;
                }
            }
        }

        /// <summary>
        /// The focused row gets a solid blue background with white text in place of the direction
        /// colour.
        /// </summary>
        private void setFocusedRowAppearance(RowCellCustomDrawEventArgs e)
        {
            e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
            e.Appearance.BackColor2 = Color.FromArgb(0, 140, 207);
            e.Appearance.ForeColor = Color.White;
        }
        #endregion
    }
}
