/*
 * Shows one EtherCAT slave in three tabs: an info tab filled once when the control is built, and
 * SDO and PDO grids that are rebuilt each time their tab is selected. The constructor runs
 * InitializeComponent, then initData resolves the controller, the station number and the matching
 * cached slave entry, and initInfo writes the info labels from them. The tab-change handler bolds
 * the selected header and calls refreshSdoData or refreshPdoData. Each refresh reuses one
 * DataTable, creating it on first use and clearing it afterwards. gridView_CustomDrawCell then
 * colours PDO rows by the text in their IO column.
 */
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using SyvaTia.Business;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace DralaRa.EtherCAT
{
    /// <summary>
    /// EtherCAT 从站页面
    /// 主要包含：信息、启动参数（SDO）、过程数据（PDO）
    /// </summary>
    public partial class EtherCATControllerSlavePage : UserControl
    {
        // 从站配置信息
        private SlaveDeviceEtherCATInfo _slaveDevice;
        // 控制器
        private Controller _controller;
        // 节点号
        private int _curNodeId = 0;

        /// <summary>
        /// Set to true only while the constructor is filling in data.
        /// </summary>
        private bool isInit = false;

        // SDO表
        private DataTable dtSDO = null;
        /// <summary>
        /// PDO table, kept between refreshes so its columns and grid settings are built only once.
        /// </summary>
        private DataTable dtPDO = null;
        /// <summary>
        /// These translated captions are also the DataTable column names, so the IO caption doubles
        /// as the lookup key in gridView_CustomDrawCell.
        /// </summary>
        private readonly string ROW_NO = DTOTools.GTR("行号");
        private readonly string INDEX_NAME = DTOTools.GTR("索引：子索引");
        private readonly string DESCRIPTION_NAME = DTOTools.GTR("描述");
        private readonly string BIT_LENGTH = DTOTools.GTR("位长度");
        private readonly string SET_VALUE = DTOTools.GTR("值");
        private readonly string IO = "IO";
        private readonly string LENGTH = DTOTools.GTR("长度");
        private readonly string TYPE = DTOTools.GTR("类型");
        private readonly string FLAG = DTOTools.GTR("标志");
        private readonly string SM = "SM";
        /// <summary>
        /// Upper-case markers are used only on PDO header rows; entry rows use lower-case
        /// "input"/"output", so the case-sensitive Contains check in gridView_CustomDrawCell bolds
        /// headers but not entries.
        /// </summary>
        private readonly string INPUT = "IN";
        private readonly string OUTPUT = "OUT";

        /// <summary>
        /// _colorG fills output rows and _colorR fills input rows in the PDO grid.
        /// </summary>
        private Color _colorG = Color.FromArgb(184, 204, 188);
        private Color _colorR = Color.FromArgb(204, 192, 218);
        private Color _colorB = Color.FromArgb(182, 221, 232);
        private const int BYTE_LENTH = 8;
        private EtherCATSlaveInfo _curSlave;

        /// <summary>
        /// Looks up the cached slave whose nodeID equals the station number; initInfo and both
        /// refresh methods read that entry, so they depend on a match being found here.
        /// </summary>
        private void initData(string name, SlaveDeviceEtherCATInfo slaveDevice)
        {
            _controller = GlobalData.Controller;
            _slaveDevice = slaveDevice;                    // 从站配置信息
            Name = name;                                   // 站号名称
            _curNodeId = _slaveDevice.StationNo;           // 节点号
            _curSlave = GlobalEtherCAT.EtherCATSlavesCache.Find(c => c.nodeID == _curNodeId);
        }

        private void initInfo()
        {
            labelNameECAT.Text = _slaveDevice.DeviceName;
            labelType.Text = "Controller";
            // Hex without padding, e.g. VendorId 2 and productCode 0x1A give "16#2_1A".
            labelID.Text = "16#" + Convert.ToInt32(_curSlave.VendorId).ToString("X") + "_" + _curSlave.productCode.ToString("X");
            labelVersion.Text = "Revision=16#" + _curSlave.revisionNo.ToString("X");
            labelPlate.Text = _slaveDevice.DeviceName;
            labelInstruction.Text = "EtherCAT Slave imported from Slave XML:" + _slaveDevice.DeviceName + ".xml Device:" + _slaveDevice.DeviceName;
        }

        /// <summary>
        /// 选项卡切换回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabSlave_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Any exception from the refreshes is logged and then shown to the user, so a failed
            // tab switch does not propagate out of the event.
            try
            {
                #region 设置选项卡字体突出显示
                // Only a bold previous header is reset; the new Font copies the family and size
                // and changes just the style.
                if (e.PrevPage.Appearance.Header.Font.Bold)
                {
                    e.PrevPage.Appearance.Header.Font = new Font(e.PrevPage.Appearance.Header.Font, FontStyle.Regular);
                }
                e.Page.Appearance.Header.Font = new Font(e.Page.Appearance.Header.Font, FontStyle.Bold);
                #endregion

                // The data is rebuilt on every selection, so the grid reflects the slave cache as
                // it is at that moment.
                if (e.Page == tabPDO)//PDO
                {
                    refreshPdoData();               
                }
                else if (e.Page == tabSDO)//SDO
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

        /// <summary>
        /// 刷新SDO
        /// </summary>
        private void refreshSdoData()
        {
                // Creates or empties dtSDO, so rows are never added twice.
                initSDODt();

                int index = 1;
                foreach (var init in _curSlave.coe.initcmds)
                {
                    // An init command with index 0x1C12 and subindex 0 becomes "16#1C12:0"; the
                    // data text gets only a "16#" prefix, without conversion.
                    dtSDO.Rows.Add(new object[]
                    {
                        index,
                        "16#" +init.index.ToString("X") + ":" + init.subindex,
                        init.comment,
                        "16#" +init.data,
                        init.bitlen
                    });
                    index++;
                }
                // Columns are best-fitted after binding so their widths match the new content.
                gridControlSDO.DataSource = dtSDO;
                gridViewSDO.BestFitColumns();
                gridViewSDO.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// 刷新PDO
        /// </summary>
        private void refreshPdoData()
        {
            initPDODt();

            foreach (var pdo in _curSlave.pdos)
            {
                // A null PDO returns from the whole method, so later PDOs are not added and the
                // DataSource assignment below is skipped.
                if (pdo == null) return;
                // Header row: TXPDO maps to "IN", any other type to "OUT"; an index "0x1A00"
                // becomes "16#1A00"; the flag is "FM" when both fixed and mandatory, "F" or "M"
                // for one, or empty for neither.
                dtPDO.Rows.Add(new object[]
                {
                        pdo.type ==GlobalEtherCAT.TXPDO?INPUT:OUTPUT,
                        pdo.name,
                        pdo.index.value.Replace("0x","16#").Replace("#x","16#"),
                        pdo.BitLength,
                        (pdo.Fixed?"F":"")+((pdo.mandatory)?"M":""),
                        pdo.sm
                });
                foreach (var entry in pdo.entries)
                {
                    if (entry == null) return;
                    // Entry row: the index keeps only the "#x" replacement and gets ":subindex"
                    // appended, and the flag and SM cells stay empty.
                    dtPDO.Rows.Add(new object[]
                   {
                        pdo.type ==GlobalEtherCAT.TXPDO?"input":"output",
                        entry.name,
                        entry.index.value.Replace("#x","16#")+ ":" + entry.subindex,
                        entry.bitlen,
                        string.Empty,
                        string.Empty
                   });
                }
            }

            gridControlPDO.DataSource = dtPDO;
            gridViewPDO.BestFitColumns();
            gridViewPDO.OptionsBehavior.Editable = false;
            gridViewPDO.ExpandAllGroups();
         }

        #region SDO
        /// <summary>
        /// 初始化SDO数据
        /// </summary>
        private void initSDODt()
        {
            // The first call adds the columns and applies UIHelper.GridviewSetting once; later
            // calls keep both and only clear the rows.
            if (dtSDO == null)
            {
                dtSDO = new DataTable();
                dtSDO.Columns.Add(ROW_NO);                                                                                            
                dtSDO.Columns.Add(INDEX_NAME);                                                                                                                    
                dtSDO.Columns.Add(DESCRIPTION_NAME);
                dtSDO.Columns.Add(SET_VALUE);
                dtSDO.Columns.Add(BIT_LENGTH);

                UIHelper.GridviewSetting(gridViewSDO);
            }
            else
            {
                dtSDO.Rows.Clear();
            }
        }
        #endregion

        #region PDO
        /// <summary>
        /// 初始化PDO数据
        /// </summary>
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
            }
            else
            {
                dtPDO.Rows.Clear();
            }
        }
        /// <summary>
        /// PDO行数据自定义
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // The designer attaches this handler only to gridViewPDO.
            GridView view = sender as GridView;
            object value = view.GetRowCellValue(e.RowHandle, IO);
            // Cells whose IO value is null keep the default appearance.
            if (value == null) return;
            if (value.ToString().Contains(INPUT) || value.ToString().Contains(OUTPUT))
            {
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }

            // The focused row gets a fixed highlight instead of its in/out colour.
            if (view.FocusedRowHandle == e.RowHandle)
            {
                setFocusedRowAppearance(e);
            }
            else
            {
                // Lower-casing makes both "OUT" and "output" match, so header and entry rows of
                // output PDOs share _colorG; all others get _colorR.
                if (value.ToString().ToLower().Contains("out"))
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
        /// 设置选中行
        /// </summary>
        /// <param name="e"></param>
        private void setFocusedRowAppearance(DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // BackColor2 is set to the same colour so that a gradient fill stays solid.
            e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
            e.Appearance.BackColor2 = Color.FromArgb(0, 140, 207);
            e.Appearance.ForeColor = System.Drawing.Color.White;
        }
        #endregion

        public EtherCATControllerSlavePage(string name, SlaveDeviceEtherCATInfo slaveDevice)
        {
            InitializeComponent();
            // With no slave device the page keeps the designer's placeholder label texts and loads
            // no data.
            if (slaveDevice == null)
            {                
                LogHelper.LogError(DTOTools.GTR("EtherCAT从站初始化失败"));
                return;
            }

            isInit = true;
            initData(name, slaveDevice);
            // The paint style is set in code after InitializeComponent, so it overrides the
            // designer's header settings.
            tabSlave.PaintStyleName = "PropertyView";
            initInfo();
            isInit = false;
        }
    }
}
