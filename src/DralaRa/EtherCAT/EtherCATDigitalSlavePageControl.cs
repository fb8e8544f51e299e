/*
 * Shows one EtherCAT digital I/O slave as a tabbed property page. The user can edit its stop
 * output mode and two 8-bit preset bytes, and each edit is written straight into the slave's
 * cached CoE init command strings. The constructor finds the cached slave by station number and
 * finds its mapping record. It parses the 0x6206 and 0x6207 init commands into three byte fields
 * and sets the info labels, radio buttons and bit buttons from them. Each click updates those byte
 * fields and the init command data together. The SDO, PDO and I/O mapping grids are rebuilt from
 * the cache each time their tab is selected, and a double-click on the I/O grid opens a mapping
 * dialog that reports back through a callback.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using SyvaTia.Business;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using SyvaTia.IBusiness;

namespace DralaRa.EtherCAT
{
    public partial class EtherCATDigitalSlavePage : UserControl
    {
        /// <summary>
        /// Station number of the shown slave. It is the key used to find both the cached slave and
        /// its mapping record.
        /// </summary>
        private int _curNodeId = 0;
        private bool isInit = false;
        private SlaveDeviceEtherCATInfo _slaveDevice;
        private Controller _controller;
        private EtherCATSlaveInfo _curSlave;
        private EcatSlaveMap _slaveMap;
        private DataTable dtSDO = null;
        private DataTable dtPDO = null;
        private DataTable dtIO = null;
        /// <summary>
        /// Radix in which the SDO value column is drawn. It starts as HEX and changes only when a
        /// base conversion from the grid's popup menu succeeds, and the base-type value is passed
        /// to Convert as the radix itself.
        /// </summary>
        private int currentBaseType;
        /// <summary>
        /// Bits per byte, used to turn bit lengths and bit addresses into byte counts.
        /// </summary>
        private const int BYTE_LENTH = 8;
        private const int ERROR_MODE_OUTPUT_SUBINDEX = 1;      // 0x6206子索引
        private const int SUBINDEX_CHANNEL_0 = 1;  // 0x6207子索引
        private const int SUBINDEX_CHANNEL_1 = 2;  // 0x6207子索引
        private const int STOP_OUTPUT_MODE_MAINTAIN = 0;   // 全部输出保持

        private const int STOP_OUTPUT_MODE_PRESETVALUE = 1;   // 全部输出预设值
        /// <summary>
        /// Working copies of the 0x6206:1 mode and the 0x6207:1 and 0x6207:2 preset bytes. They
        /// stay zero when no matching init command exists, and the SDO grid shows these fields
        /// rather than the command strings for those indexes.
        /// </summary>
        byte errorModeOutput = 0;
        byte preSetChannel0 = 0;
        byte preSetChannel1 = 0;

        /// <summary>
        /// Translated column captions; each DataTable column takes its name from one of these
        /// strings.
        /// </summary>
        private readonly string ROW_NO = DTOTools.GTR("行号");
        private readonly string INDEX_NAME = DTOTools.GTR("索引：子索引");
        private readonly string DESCRIPTION_NAME = DTOTools.GTR("描述");
        private readonly string BIT_LENGTH = DTOTools.GTR("位长度");
        private readonly string SET_VALUE = DTOTools.GTR("值");
        /// <summary>
        /// Left untranslated, because the cell drawer reads each row's kind through a column of
        /// this exact name.
        /// </summary>
        private readonly string IO = "IO";
        private readonly string LENGTH = DTOTools.GTR("长度");
        private readonly string TYPE = DTOTools.GTR("类型");
        private readonly string FLAG = DTOTools.GTR("标志");
        private readonly string SM = "SM";
        private readonly string VARIABLE = DTOTools.GTR("变量");
        private readonly string MAPPING = DTOTools.GTR("映射");
        /// <summary>
        /// Case-sensitive markers. Header rows carry IN or OUT and are drawn bold, while entry rows
        /// carry lowercase input or output and are not.
        /// </summary>
        private readonly string INPUT = "IN";
        private readonly string OUTPUT = "OUT";
        /// <summary>
        /// Six spaces placed on each side of the mapped byte text in the I/O grid.
        /// </summary>
        private string SIXEMPTY = "      ";
        private readonly string ENTRIESNUM = DTOTools.GTR("映射单位数量");
        /// <summary>
        /// Cell backgrounds: _colorG for rows whose IO text contains out in any case, _colorR for
        /// all other unfocused rows.
        /// </summary>
        private Color _colorG = Color.FromArgb(184, 204, 188);
        private Color _colorR = Color.FromArgb(204, 192, 218);
        private Color _colorB = Color.FromArgb(182, 221, 232);

        /// <summary>
        /// With a null device the error is logged and the page keeps its designer defaults. The
        /// rest of the setup runs only for a real device, and its order matters because initInfo
        /// and initGeneral read the fields that initData fills.
        /// </summary>
        public EtherCATDigitalSlavePage(string name, SlaveDeviceEtherCATInfo slaveDevice)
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
            initGeneral();
            isInit = false;
        }

        private void initData(string name, SlaveDeviceEtherCATInfo slaveDevice)
        {
            _controller = GlobalData.Controller;
            _slaveDevice = slaveDevice;
            Name = name;
            _curNodeId = _slaveDevice.StationNo;
            _curSlave = GlobalEtherCAT.EtherCATSlavesCache.Find(c => c.nodeID == _curNodeId);
            int servoNum = EtherCATHelper.GetServoNum(_controller);
            // A mapping record matches when u16SlaveIndex minus the servo count plus one equals
            // the station number. With 2 servos, station 1 pairs with u16SlaveIndex 2.
            _slaveMap = GlobalEtherCAT.EtherCATMappingInfo.Find(c => c.u16SlaveIndex - servoNum + 1 == _curNodeId);
            currentBaseType = (int)IBaseType.HEX;
            initConfigParam();
        }

        private void initConfigParam()
        {
            // 错误模式设置
            Initcmd cmdErrorMode = _curSlave.coe.initcmds.FirstOrDefault(c => c.index == 0x6206 && c.subindex == ERROR_MODE_OUTPUT_SUBINDEX);
            // Init command data is a hex string, so "05" becomes 5. Text that is not hex, or is
            // above FF, makes Convert.ToByte throw out of the constructor.
            if (cmdErrorMode != null)
                errorModeOutput = Convert.ToByte(cmdErrorMode.data, 16);

            // 预设值
            Initcmd cmdChannel0 = _curSlave.coe.initcmds.FirstOrDefault(c => c.index == 0x6207 && c.subindex == SUBINDEX_CHANNEL_0);
            if (cmdChannel0 != null)
                preSetChannel0 = Convert.ToByte(cmdChannel0.data, 16);
            Initcmd cmdChannel1 = _curSlave.coe.initcmds.FirstOrDefault(c => c.index == 0x6207 && c.subindex == SUBINDEX_CHANNEL_1);
            if (cmdChannel1 != null)
                preSetChannel1 = Convert.ToByte(cmdChannel1.data, 16);
        }

        private void initInfo()
        {
            tabSlave.PaintStyleName = "PropertyView";
            labelNameECAT.Text = _slaveDevice.DeviceName;
            labelType.Text = "DigitalIO";
            // IDs are shown in hex with a 16# prefix, so vendor 0x1A and product 0x100 give
            // 16#1A_100.
            labelID.Text = "16#" + Convert.ToInt32(_curSlave.VendorId).ToString("X") + "_" + _curSlave.productCode.ToString("X");
            labelVersion.Text = "Revision=16#" + Convert.ToInt64(_curSlave.revisionNo).ToString("X");
            labelPlate.Text = _slaveDevice.DeviceName;
            labelInstruction.Text = "EtherCAT Slave imported from Slave XML:" + _slaveDevice.DeviceName + ".xml Device:" + _slaveDevice.DeviceName;
        }

        private void initGeneral()
        {
            // 停止后输出状态
            initErrorModeOutput();

            // 预设值
            initPresetChannel();
        }

        private void initErrorModeOutput()
        {
            // Mode 0 selects hold-all-outputs and hides the preset panel. Any other value, not
            // only 1, selects the preset option and shows the panel.
            if (errorModeOutput == STOP_OUTPUT_MODE_MAINTAIN)
            {
                radioBtnMaintain.Checked = true;
                panelGroupControl.Visible = false;
            }
            else
            {
                radioBtnPresetValue.Checked = true;
                panelGroupControl.Visible = true;
            }
        }

        private void initPresetChannel()
        {
            // Bit i of each preset byte drives the button whose name ends in i. A byte of 0x05
            // marks buttons 0 and 2 as TRUE in red and the rest as FALSE in black.
            for (int i = 7; i >= 0; i--)
            {
                bool channel0 = ((preSetChannel0 >> i) & 1) == 1;
                // Looks the button up by name across all nested controls. The channel 0 buttons
                // are btn00 to btn07 and the channel 1 buttons are btn10 to btn17.
                InoSimpleButton btnChannel0 = this.Controls.Find("btn0" + i, true)[0] as InoSimpleButton;
                if (btnChannel0 == null) return;
                if (channel0)
                {
                    btnChannel0.Text = "TRUE";
                    btnChannel0.ForeColor = Color.Red;
                }
                else
                {
                    btnChannel0.Text = "FALSE";
                    btnChannel0.ForeColor = Color.Black;
                }

                bool channel1 = ((preSetChannel1 >> i) & 1) == 1;
                InoSimpleButton btnChannel1 = this.Controls.Find("btn1" + i, true)[0] as InoSimpleButton;
                if (btnChannel1 == null) return;
                if (channel1)
                {
                    btnChannel1.Text = "TRUE";
                    btnChannel1.ForeColor = Color.Red;
                }
                else
                {
                    btnChannel1.Text = "FALSE";
                    btnChannel1.ForeColor = Color.Black;
                }
            }
        }

        private void tabSlave_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Moves the bold header to the newly selected page. The SDO, PDO or I/O mapping grid
            // is rebuilt each time its page is shown, so edits made on the general page appear
            // there; errors are logged and shown in a dialog.
            try
            {
                // 原选中选项卡去除highlight
                if (e.PrevPage.Appearance.Header.Font.Bold)
                {
                    e.PrevPage.Appearance.Header.Font = new Font(e.PrevPage.Appearance.Header.Font, FontStyle.Regular);
                }
                // 新选中选项卡高亮
                e.Page.Appearance.Header.Font = new Font(e.Page.Appearance.Header.Font, FontStyle.Bold);
                // 刷新数据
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
                LogHelper.LogException(ex);
                MessageBoxHelper.ShowDialogError(ex.Message);
            }
        }

        private void refreshSdoData()
        {
            initSDODt();
            // Builds one row per init command, in list order, numbering rows from 1.
            int row = 1;
            foreach (var item in _curSlave.coe.initcmds)
            {
                // 得到bitlen当前对应的进制数所对应的位数
                int widthCurrentBase = 0;
                // Digits needed for the bit length in the current base: bitlen 8 gives 8 binary
                // digits or 2 hex digits. In decimal the width stays 0, and the value is neither
                // padded nor prefixed.
                if (currentBaseType == (int)IBaseType.BIN)
                {
                    widthCurrentBase = item.bitlen;
                }
                else if (currentBaseType == (int)IBaseType.HEX)
                {
                    widthCurrentBase = item.bitlen / 4;
                }

                // 十六进制数
                string currHexValue = item.data;
                // Any 0x6206 entry, and 0x6207 subindexes 1 and 2, take their value from the byte
                // fields. The value is formatted without padding, so 5 becomes "5"; padding is
                // added further down.
                if (item.index == 0x6206) currHexValue = errorModeOutput.ToString("X");
                else if (item.index == 0x6207)
                {
                    if (item.subindex == SUBINDEX_CHANNEL_0) currHexValue = preSetChannel0.ToString("X");
                    else if (item.subindex == SUBINDEX_CHANNEL_1) currHexValue = preSetChannel1.ToString("X");
                }
                //十六进制数相当于在base下的数
                long convertBase = Convert.ToInt64(currHexValue, (int)IBaseType.HEX);
                // 得到当前对应的值
                if (currentBaseType != (int)IBaseType.HEX)
                {
                    // Re-expresses the hex value in the current radix. With BIN, 0x05 becomes
                    // "101", and the padding below makes it "00000101" before the prefix helper
                    // runs.
                    currHexValue = Convert.ToString(convertBase, currentBaseType);
                }
                if (currentBaseType != (int)IBaseType.DEC)
                {
                    currHexValue = EtherCATHelper.BaseConversion(currentBaseType,
                        currHexValue.PadLeft(widthCurrentBase, '0'),
                        EtherCATHelper.EOperatePrefix.ADDPrefix);
                }
                // The index cell reads like 16#6207:1, with the subindex in decimal.
                dtSDO.Rows.Add(new object[] { row, "16#" + item.index.ToString("X") + ":" + item.subindex.ToString(), item.comment, currHexValue, item.bitlen });
                row++;
            }
            gridControlSDO.DataSource = dtSDO;
            UIHelper.GridviewSetting(gridViewSDO);
        }

        private void refreshPdoData()
        {
            initPDODt();
            // Each PDO header row is followed by one row per entry. A null PDO or entry leaves the
            // method before the table is bound to the grid.
            foreach (var pdo in _curSlave.pdos)
            {
                if (pdo == null)
                {
                    return;
                }
                // Header rows show IN for TXPDO and OUT otherwise. The index is rewritten from 0x
                // or #x to 16#, and the flag is F, M or FM for fixed and mandatory.
                dtPDO.Rows.Add(new object[] { pdo.type == GlobalEtherCAT.TXPDO ? INPUT : OUTPUT, pdo.name, pdo.index.value.Replace("0x", "16#").Replace("#x", "16#"), pdo.BitLength, (pdo.Fixed ? "F" : "") + (pdo.mandatory ? "M" : ""), pdo.sm });
                foreach (var entry in pdo.entries)
                {
                    if (entry == null)
                    {
                        return;
                    }
                    // Entry indexes use the "#x" prefix, as do PDO indexes. Each is rewritten
                    // to the 16# display form.
                    dtPDO.Rows.Add(new object[] { pdo.type == GlobalEtherCAT.TXPDO ? "input" : "output", entry.name, entry.index.value.Replace("#x", "16#") + ":" + entry.subindex.ToString(), entry.bitlen, string.Empty, string.Empty });
                }
            }
            gridControlPDO.DataSource = dtPDO;
            UIHelper.GridviewSetting(gridViewPDO);
        }

        private void refreshIOMapping()
        {
            initIODt();
            List<EcatEntryInfo> entryList = _slaveMap.pstSlavePdoMapping;
            List<Pdo> pdoList = _curSlave.pdos;
            // Joins the slave's PDO list with the mapping record's entry list. If either list is
            // null, the table stays empty but is still bound.
            if (pdoList != null && entryList != null)
            {
                foreach (var pdo in pdoList)
                {
                    if (pdo == null) continue;
                    string type = pdo.type == GlobalEtherCAT.TXPDO ? INPUT : OUTPUT;
                    // Header row with an empty mapping cell, the raw index text, and the bit
                    // length with its whole byte count; for example, 12 bits gives 1.
                    dtIO.Rows.Add(new object[] { type, pdo.name, "", pdo.index.value, pdo.BitLength, pdo.BitLength / BYTE_LENTH });
                    foreach (var info in pdo.entries)
                    {
                        if (info == null) continue;
                        // Finds the mapped entry by index and subindex. #x is turned into 0x,
                        // which Convert accepts in base 16, and entries with no match get no row.
                        EcatEntryInfo entry = entryList.FirstOrDefault(item => item.u16Index == Convert.ToUInt16(info.index.value.Replace("#x", "0x"), 16) && item.u8SubIndex == (Byte)info.subindex);
                        if (entry == null) continue;
                        type = pdo.type == GlobalEtherCAT.TXPDO ? "InB" : "OutB";
                        // i16MemAddr is a bit address. An 8-bit entry at bit 16 shows InB2, and a
                        // 16-bit entry at bit 16 ends at (16+15)/8 = 3, so it shows InB2~3.
                        string offset = info.bitlen <= BYTE_LENTH ? (entry.i16MemAddr / 8).ToString() : (entry.i16MemAddr / 8).ToString() + "~" + ((entry.i16MemAddr + info.bitlen - 1) / 8).ToString();
                        string mapping_byte = type + offset;
                        type = pdo.type == GlobalEtherCAT.TXPDO ? "input" : "output";
                        dtIO.Rows.Add(new object[] { type, info.name, SIXEMPTY + mapping_byte + SIXEMPTY, info.index.value.Replace("#x", "0x") + ":" + info.subindex.ToString(), info.bitlen, info.bitlen / BYTE_LENTH });
                    }
                }
            }
            gridIOMapping.DataSource = dtIO;
            UIHelper.GridviewSetting(gridViewIOMapping);
        }

        private void initSDODt()
        {
            // Creates the table and its columns once. Later calls only clear the rows, so the same
            // table instance stays bound to the grid.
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

        private void initPDODt()
        {
            // Same create-once, clear-later pattern as the SDO table, here with the PDO columns.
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

        private void initIODt()
        {
            // Same create-once, clear-later pattern, here with the I/O mapping columns.
            if (dtIO == null)
            {
                dtIO = new DataTable();
                dtIO.Columns.Add(IO);
                dtIO.Columns.Add(VARIABLE);
                dtIO.Columns.Add(MAPPING);
                dtIO.Columns.Add(INDEX_NAME);
                dtIO.Columns.Add(BIT_LENGTH);
                dtIO.Columns.Add(ENTRIESNUM);
                UIHelper.GridviewSetting(gridViewIOMapping);
            }
            else
            {
                dtIO.Rows.Clear();
            }
        }

        private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Shared by the PDO and I/O mapping views, which both have an IO column. Rows whose IO
            // cell is null keep the default drawing.
            DevExpress.XtraGrid.Views.Grid.GridView grv = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            object value = grv.GetRowCellValue(e.RowHandle, IO);
            if (value == null) return;
            if (value.ToString().Contains(INPUT) || value.ToString().Contains(OUTPUT))
            {
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }
            // The focused row is drawn in solid blue with white text instead of its in/out color.
            if (grv.FocusedRowHandle == e.RowHandle)
            {
                setFocusedRowAppearance(e);
            }
            else
            {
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

        private void setFocusedRowAppearance(DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
            e.Appearance.BackColor2 = Color.FromArgb(0, 140, 207);
            e.Appearance.ForeColor = Color.White;
        }

        private void gridViewIOMapping_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (sender == null) return;
                var grd = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                if (grd == null) return;
                // The helper builds the dialog model from the clicked view and the slave data, and
                // a null model means no dialog opens. The dialog reports back through
                // updateVariableValue, and failures are logged rather than shown in a dialog.
                var model = EtherCATSlaveHelper.EcatIoMappingSetting(grd, _curSlave, _slaveMap);
                if (model != null)
                {
                    using (var frm = new EtherCATSetMappingParameter(model, updateVariableValue))
                    {
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
                Braneza.DralaRaLab.BLL.Log.FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }

        /// <summary>
        /// 更新变量弹窗的实际值
        /// </summary>
        /// <param name="model">映射更新信息</param>
        private void updateVariableValue(EtherCATIOMappingUpdate model)
        {
            try
            {
                // Applies a dialog result to the I/O grid and the mapping only when the model is
                // present and flagged isUpdate.
                if (model == null) return;
                if (model.isUpdate == false) return;
                EtherCATSlaveHelper.UpdateIoMapping(model, gridViewIOMapping, _curSlave, _slaveMap);
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
                Braneza.DralaRaLab.BLL.Log.FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }

        private void gridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row)
            {
                // The base choices are added only to the row menu over the column whose field name
                // is GlobalEtherCAT.ValueName.
                if (e.HitInfo.Column == null || e.HitInfo.Column.FieldName != GlobalEtherCAT.ValueName) return;
                DevExpress.XtraGrid.Menu.GridViewMenu menu = e.Menu;
                if (menu != null)
                {
                    // 创建二进制
                    DevExpress.Utils.Menu.DXMenuItem TopHexValue = new DevExpress.Utils.Menu.DXMenuItem(DTOTools.GTR("二进制"));
                    TopHexValue.Click += (object s, EventArgs arg) =>
                {
                    // currentBaseType moves to the new base only when the helper reports that the
                    // column was converted, which keeps it in step with the shown text. The helper
                    // is given the old base so it can read the existing values.
                    if (EtherCATHelper.ConvertColumnDataToBase(view, (int)IBaseType.BIN, currentBaseType))
                        currentBaseType = (int)IBaseType.BIN;
                };

                    // 创建十进制
                    DevExpress.Utils.Menu.DXMenuItem miTopValue = new DevExpress.Utils.Menu.DXMenuItem(DTOTools.GTR("十进制"));
                    miTopValue.Click += (object s, EventArgs arg) =>
                {
                    if (EtherCATHelper.ConvertColumnDataToBase(view, (int)IBaseType.DEC, currentBaseType))
                        currentBaseType = (int)IBaseType.DEC;
                };

                    // 创建十六进制
                    DevExpress.Utils.Menu.DXMenuItem TopIntValue = new DevExpress.Utils.Menu.DXMenuItem(DTOTools.GTR("十六进制"));
                    TopIntValue.Click += (object s, EventArgs arg) =>
                {
                    if (EtherCATHelper.ConvertColumnDataToBase(view, (int)IBaseType.HEX, currentBaseType))
                        currentBaseType = (int)IBaseType.HEX;
                };

                    // Added in binary, decimal, hexadecimal order.
                    menu.Items.Add(TopHexValue); menu.Items.Add(miTopValue); menu.Items.Add(TopIntValue);
                }
            }
        }

        private void radioBtnStopOutputMode_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            var btn = sender as InoRadioButton;
            if (btn != null)
            {
                // Both radio buttons share this handler and are told apart by name. Without a
                // 0x6206:1 init command, the click changes neither the field nor the panel.
                Initcmd cmdErrorMode = _curSlave.coe.initcmds.FirstOrDefault(c => c.index == 0x6206 && c.subindex == ERROR_MODE_OUTPUT_SUBINDEX);
                if (cmdErrorMode == null) return;
                if (btn.Name.Contains("Maintain"))
                {
                    // 全部输出保持
                    errorModeOutput = (byte)STOP_OUTPUT_MODE_MAINTAIN;
                    // Written as two hex digits, "00" or "01", the same form that initConfigParam
                    // parses.
                    cmdErrorMode.data = ((byte)STOP_OUTPUT_MODE_MAINTAIN).ToString("X").PadLeft(2, '0');
                    panelGroupControl.Visible = false;
                }
                else if (btn.Name.Contains("PresetValue"))
                {
                    // 全部输出预设值
                    errorModeOutput = (byte)STOP_OUTPUT_MODE_PRESETVALUE;
                    cmdErrorMode.data = ((byte)STOP_OUTPUT_MODE_PRESETVALUE).ToString("X").PadLeft(2, '0');
                    panelGroupControl.Visible = true;
                }
            }
        }

        private void btnChannel0_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            var btn = sender as InoSimpleButton;
            if (btn != null)
            {
                // The bit number is the last digit of the button name, so btn03 toggles bit 3.
                int index = Convert.ToInt32(btn.Name[btn.Name.Length - 1].ToString());
                // The button text holds the current bit state. With preSetChannel0 at 0x05,
                // clicking btn03 sets it to 0x0D, stored as "0D".
                if (btn.Text == "TRUE")
                {
                    btn.Text = "FALSE";
                    btn.ForeColor = Color.Black;
                    preSetChannel0 &= (byte)(~(1 << index));
                }
                else
                {
                    btn.Text = "TRUE";
                    btn.ForeColor = Color.Red;
                    preSetChannel0 |= (byte)(1 << index);
                }
                // The init command is updated after the field, so without a 0x6207:1 command only
                // the field and the button change.
                Initcmd cmdChannel0 = _curSlave.coe.initcmds.FirstOrDefault(c => c.index == 0x6207 && c.subindex == SUBINDEX_CHANNEL_0);
                if (cmdChannel0 == null) return;
                cmdChannel0.data = preSetChannel0.ToString("X").PadLeft(2, '0');
            }
        }

        private void btnChannel1_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            var btn = sender as InoSimpleButton;
            if (btn != null)
            {
                // Same toggle as channel 0, applied to preSetChannel1 and subindex 2. Clicking
                // btn12 with the byte at 0x00 gives 0x04, stored as "04".
                int index = Convert.ToInt32(btn.Name[btn.Name.Length - 1].ToString());
                if (btn.Text == "TRUE")
                {
                    btn.Text = "FALSE";
                    btn.ForeColor = Color.Black;
                    preSetChannel1 &= (byte)(~(1 << index));
                }
                else
                {
                    btn.Text = "TRUE";
                    btn.ForeColor = Color.Red;
                    preSetChannel1 |= (byte)(1 << index);
                }
                Initcmd cmdChannel1 = _curSlave.coe.initcmds.FirstOrDefault(c => c.index == 0x6207 && c.subindex == SUBINDEX_CHANNEL_1);
                if (cmdChannel1 == null) return;
                cmdChannel1.data = preSetChannel1.ToString("X").PadLeft(2, '0');
            }
        }
    }
}
