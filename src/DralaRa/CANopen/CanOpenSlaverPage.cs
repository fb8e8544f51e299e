/*
 * Backs one CANopen slave device's settings page, with tabs for the node number, PDO mappings,
 * SDOs, IO mapping and debugging. The constructor builds the controls, loads the node number and
 * device labels, and then parses the device's EDS file into _iniFileProcess. The SDO and PDO
 * dialogs and the global node-id update all use that parser. Each time a tab is selected, its grid
 * is rebuilt from the GlobalCANopen lists for _curNodeId. That field is the shared state: it
 * changes only after a confirmed node change has moved the global node list, device info, PDOs and
 * SDOs to the new number. SDO add, edit and delete update both the local DataTable and the
 * GlobalCANopen store.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Repository;

using SyvaTia.Model;
using SyvaTia.Business;

using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;

namespace DralaRa.CANopen
{
    public partial class CanOpenSlaverPage:DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The slave device this page edits. Its DeviceName selects the EDS path and the device
        /// labels, and its StationNo is overwritten when a new node number is confirmed. It stays
        /// null when the constructor is given no device.
        /// </summary>
        private SlaveDeviceCustomInfo _canopenDevice;
        private Braneza.DralaRaLab.BLL.ControllerManager.Controller _controller;

        #region 字典文件解析
        string empty = string.Empty;
        /// <summary>
        /// EDS parser filled by initEdsFile. It is passed to the SDO dictionary dialogs and to the
        /// global PDO and SDO node-id updates. Because it is created with the field, it exists even
        /// when no EDS path is found or parsing fails.
        /// </summary>
        IniFileProcess _iniFileProcess = new IniFileProcess();
        #endregion



        #region 重构公共常量
        /// <summary>
        /// Node number under which this page reads and writes the global PDO and SDO lists. It is
        /// loaded from StationNo in initSlaver and replaced by _newNodeId only at the end of a
        /// successful Confirm.
        /// </summary>
        int _curNodeId = 0; //当前的NODEID       
        /// <summary>
        /// Last in-range value taken from the node spin edit. Confirm acts only when it differs
        /// from _curNodeId.
        /// </summary>
        int _newNodeId = 0; //新的NODEID   
        /// <summary>
        /// Callback registered through SetAction. Confirm calls it with old node, new node, old
        /// name, new name and HwDevType.HDV_CANOPEN_MODULE, and skips it while it is unset.
        /// </summary>
        private System.Action<int, int, string, string, HwDevType> _updateNodeId;
        #endregion

        
        #region  SDO公共常量

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Background colors for unselected SDO rows: _colorG for required entries, _colorR for
        /// optional ones and _colorB for all others (see setUnFocusedRowColor).
        /// </summary>
        Color _colorG = Color.FromArgb(184, 204, 188);
        Color _colorR = Color.FromArgb(204, 192, 218);
        Color _colorB = Color.FromArgb(182, 221, 232);

        #endregion


        #region 界面控件
        private InoXtraTabControl xtraTabControlSlaver;
        private DevExpress.XtraTab.XtraTabPage tabSlaver;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoGroupControl groupBox1;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoSimpleButton simpleBtnConfirm;
        private InoLabelControl label1;
        private DevExpress.XtraEditors.SpinEdit spinEditNodeID;
        private InoGroupControl groupBox4;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoLabelControl labelDesc;
        private InoLabelControl label9;
        private InoLabelControl label11;
        private InoLabelControl labelName;
        private InoLabelControl labelType;
        private InoLabelControl label6;
        private InoLabelControl label13;
        private InoLabelControl labelVendorName;
        private DevExpress.XtraTab.XtraTabPage tabPDO;
        private InoTableLayoutPanel inoTableLayoutPanel4;
        private InoLabelControl labelControl1;
        private InoSimpleButton simpleBtnDeleteTPDOMapping;
        private Braneza.DralaRaLab.UI.View.RenroRix gridControlRPDO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRPDO;
        private InoSimpleButton simpleBtnAddRPDOMapping;
        private InoSimpleButton simpleBtnEditTPDOMapping;
        private InoSimpleButton simpleBtnEditRPDOMapping;
        private InoSimpleButton simpleBtnAddTPDOMapping;
        private InoSimpleButton simpleBtnDeleteRPDOMapping;
        private InoLabelControl labelControl2;
        private Braneza.DralaRaLab.UI.View.RenroRix gridControlTPDO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTPDO;
        private DevExpress.XtraTab.XtraTabPage tabSDO;
        private InoTableLayoutPanel inoTableLayoutPanel6;
        private Braneza.DralaRaLab.UI.View.RenroRix gridControlSDO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSDO;
        private InoGroupControl groupBox5;
        private InoTableLayoutPanel inoTableLayoutPanel5;
        private InoSimpleButton simpleBtnDeleteSDO;
        private InoSimpleButton simpleBtnAddSDO;
        private InoSimpleButton simpleBtnEditSDO;
        private DevExpress.XtraTab.XtraTabPage tabIOMapping;
        private Braneza.DralaRaLab.UI.View.RenroRix gridControlIOMapping;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewIOMapping;
        private DevExpress.XtraTab.XtraTabPage tabDebug;
        private InoTableLayoutPanel inoTableLayoutPanel9;
        private InoGroupControl groupBox3;
        private InoTableLayoutPanel inoTableLayoutPanel8;
        private InoSimpleButton simpleBtnWSDO;
        private InoLabelControl label8;
        private InoComboBoxEdit comIndex;
        private InoLabelControl label3;
        private InoLabelControl label5;
        private InoComboBoxEdit comSubIndex;
        private InoLabelControl label4;
        private InoTextEdit textData;
        private InoTextEdit textLength;
        private InoLabelControl label7;
        private InoTextEdit textResult;
        private InoComboBoxEdit comDataBase;
        private InoSimpleButton simpleBtnRSDO;
        private InoGroupControl groupBox2;
        private InoTableLayoutPanel inoTableLayoutPanel7;
        private InoSimpleButton simpleBtnRestartComm;
        private InoSimpleButton simpleBtnStartNode;
        private InoSimpleButton simpleBtnRestartNode;
        private InoSimpleButton simpleBtnStopNode;
        private InoSimpleButton simpleBtnPreRun;
        #endregion


        #region PDO公共常量

        string receivePdo = "receive";
        string fourEmpty = "    ";
        #endregion



        #region RPDO公共常量
        //定义checkbox,左侧选择
        RepositoryItemCheckEdit checkEdit = new RepositoryItemCheckEdit();//绑定的GridControl表格显示对应字符
        /// <summary>
        /// Registered together with checkEdit in the RPDO grid's repository items by
        /// initRPDOGridView.
        /// </summary>
        RepositoryItem nullEdit = new RepositoryItem();


        #endregion

        #region TPDO公共常量
        string transPdo = "transmit";
        #endregion

        #region IOMapping公共常量
        string receiveMapping = "receive";
        string transmitMapping = "transmit";
        #endregion

        #region Debug公共常量
        /// <summary>
        /// EDSIndex索引
        /// </summary>
        List<string> edsIndexes = new List<string>();
        /// <summary>
        /// Index字典，存储index和subIndex集合
        /// </summary>
        Dictionary<string, List<string>> indexes = new Dictionary<string, List<string>>();
        DateTime lastReadDateTime = DateTime.Now;
        DateTime lastWriteDateTime = DateTime.Now;

        #endregion


        /// <summary>
        /// InitializeComponent must run first because every init step below touches controls. With
        /// a null device the page logs a message and returns, so Name, _controller and all grid
        /// data stay unset. Otherwise the node number and labels are loaded before the EDS file is
        /// parsed.
        /// </summary>
        public CanOpenSlaverPage(string name, SlaveDeviceCustomInfo canopenDevice)
        {
            InitializeComponent();
            if (canopenDevice == null)
            {
                LogHelper.LogMessage(UITools.GTR("canopen从站初始化失败"));
                return;
            }

            _controller = GlobalData.Controller;

            _canopenDevice = canopenDevice;
            Name = name;
            initUI();
            initSlaver();
            initEdsFile();
        }

        /// <summary>
        /// Stores the node-change callback. A later call replaces the earlier one, and only
        /// simpleBtnConfirm_Click invokes it.
        /// </summary>
        public void SetAction(Action<int, int, string, string, HwDevType> updateNodeId)
        {
            _updateNodeId = updateNodeId;
        }

        /// <summary>
        /// 初始化界面属性
        /// </summary>
        private void initUI()
        {
            //光标定位到第一处
            groupBox1.Focus();

            //节点编辑框只能输入1-62的整数
            this.spinEditNodeID.Properties.MaxValue = 62;
            this.spinEditNodeID.Properties.MinValue = 1;
            // The mask only limits typing to at most two digits. Values such as 0 or 63 to 99 can
            // still be entered and are clamped by spinEditNodeID_EditValueChanged.
            spinEditNodeID.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            spinEditNodeID.Properties.Mask.EditMask = @"\d{0,2}";

            //设置控件属性
            this.xtraTabControlSlaver.PaintStyleName = "PropertyView";
            // The Slaver tab starts bold because it is the first page shown. From then on,
            // xtraTabControlSlaver_SelectedPageChanged moves the bold style between tabs.
            this.tabSlaver.Appearance.Header.Font = new Font(this.tabSlaver.Appearance.Header.Font, FontStyle.Bold);
        }
        /// <summary>
        /// 查找EDS文件路径并尝试解析
        /// </summary>
        private void initEdsFile()
        {
            // The path is looked up by DeviceName in GlobalData.SlaveDeviceCustomInfos and
            // replaces whatever path the device object held. With no match, FirstOrDefault yields
            // null and parsing is skipped.
            this._canopenDevice.EdsFilePath = GlobalData.SlaveDeviceCustomInfos
             .Where(c => c.DeviceName == this._canopenDevice.DeviceName)
             .Select(c => c.EdsFilePath)
             .FirstOrDefault();
            var edsFilePath = _canopenDevice.EdsFilePath;
            if (string.IsNullOrEmpty(edsFilePath))
            {
                return;
            }

            // A failed parse is only logged, with the path substituted for {0}. The page keeps
            // running with whatever the parser holds.
            if (!_iniFileProcess.ParseIniFile(edsFilePath, false))
            {
                LogHelper.LogMessage(UITools.GTR("EDS文件解析有误，文件地址：{0}").Replace("{0}", edsFilePath));
            }
        }

        /// <summary>
        /// TapPage修改，设置选中Tap样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xtraTabControlSlaver_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Moves the bold header from the previous tab to the new one, then rebuilds the new
            // tab's data. Changes made elsewhere, such as a confirmed node change, therefore
            // appear on return. Any exception is logged and the tab switch stands.
            try
            {
                if (e.PrevPage.Appearance.Header.Font.Bold == true)
                {
                    e.PrevPage.Appearance.Header.Font = new Font(e.PrevPage.Appearance.Header.Font, FontStyle.Regular);
                }
                e.Page.Appearance.Header.Font = new Font(e.Page.Appearance.Header.Font, FontStyle.Bold);

                if (e.Page == this.tabSlaver)
                {
                    initSlaver();
                }
                else if (e.Page == this.tabPDO)
                {
                    // The PDO tab shows receive and transmit mappings together, so both tables are
                    // rebuilt.
                    initRPDO();
                    initTPDO();
                }
                else if (e.Page == this.tabSDO)
                {
                    initSDO();
                }
                else if (e.Page == this.tabIOMapping)
                {
                    initIOMapping();
                }
                else if (e.Page == this.tabDebug)
                {
                    initDebugInfo();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }

        #region 从站Slaver修改
        /// <summary>
        /// Also runs on every return to the Slaver tab. Any unconfirmed value in the spin edit is
        /// then discarded, and Confirm is disabled.
        /// </summary>
        private void initSlaver()
        {
            //默认确认按钮不可用
            this.simpleBtnConfirm.Enabled = false;
            // _curNodeId is set before EditValue, so a change handler raised by the assignment
            // compares against the stored number and leaves Confirm disabled.
            _curNodeId = _canopenDevice.StationNo;
            spinEditNodeID.EditValue = _canopenDevice.StationNo;
            initDeviceInfo();
        }
        /// <summary>
        /// 设置设备信息
        /// </summary>
        private void initDeviceInfo()
        {
            var devName = _canopenDevice.DeviceName;
            // Takes the first CanOpenDeviceInfos entry whose ProductName equals the device name.
            // When none matches, the four labels keep their previous text.
            var deviceInfo = GlobalCANopen.CanOpenDeviceInfos
             .Where(d => d.ProductName == devName)
             .FirstOrDefault();
            if (deviceInfo != null)
            {
                labelName.Text = deviceInfo.ProductName;
                labelVendorName.Text = deviceInfo.VendorName;
                labelType.Text = deviceInfo.DeviceType;
                labelDesc.Text = DTOTools.GTR(deviceInfo.Description);
            }
        }
        private void spinEditNodeID_EditValueChanged(object sender, EventArgs e)
        {
            var value = spinEditNodeID.Value;
            if (value < 1 || value > 62)
            {
                // Out-of-range values are pushed back to the nearest limit: anything below 1
                // becomes 1 and anything above 62 becomes 62. Setting Value raises this handler
                // again before the warning is shown.
                this.spinEditNodeID.Value = Convert.ToDecimal(value < 1 ? 1 : 62);

                MessageBoxHelper.ShowDialogOK(UITools.GTR("请输入一个在1到62之间的整数！"), MessageBoxIcon.Warning);
                return;
            }

            // Example: stored node 5 and the user picks 7, so _newNodeId is 7 and Confirm is
            // enabled. Picking 5 again disables it.
            _newNodeId = Convert.ToInt32(this.spinEditNodeID.Value);
            if (this._newNodeId != _curNodeId)//值改变了才能确定改编站节点以及对应的pdo数据
            {
                this.simpleBtnConfirm.Enabled = true;
                return;
            }
            this.simpleBtnConfirm.Enabled = false;
        }
        private void simpleBtnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // Guards against a click after the value has returned to the stored number.
                if (this._curNodeId == this._newNodeId)
                {
                    return;
                }

                // A number already held by another slave in SlavesCANopenNodeIDs is rejected with
                // a warning, and nothing is changed.
                if (GlobalCANopen.SlavesCANopenNodeIDs.Contains(this._newNodeId))
                {
                    MessageBoxHelper.ShowDialogOK(UITools.GTR("节点{0}已添加，请重新输入新节点！").Replace("{0}", _newNodeId.ToString()), MessageBoxIcon.Warning);
                    return;
                }
                var oldName = base.Name;
                // Keeps the name up to and including its last underscore and appends the new
                // number. For example, "Slave_5" with node 7 becomes "Slave_7". Without an
                // underscore, LastIndexOf gives -1, so the whole name becomes just "7".
                var index = oldName.LastIndexOf('_');
                var newName = oldName.Substring(0, index + 1) + this._newNodeId.ToString();
                base.Name = newName;
                if (_canopenDevice != null)
                {
                    _canopenDevice.StationNo = this._newNodeId;
                }
                // The callback runs before the global lists are updated, so it sees the old number
                // still in place there.
                this._updateNodeId?.Invoke(this._curNodeId, this._newNodeId, oldName, newName, HwDevType.HDV_CANOPEN_MODULE);
                FieldBusLogger.PrintTranslatedMessage("从站节点修改成功！");
                // The global lists are updated on the UI thread, and _curNodeId changes right
                // after that work ends, so the tabs then look up data under the new node number.
                UpdateGlobalData(_curNodeId, _newNodeId);
                this._curNodeId = this._newNodeId;

            }
            catch (System.Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Moves every global record from the old node number to the new one: node list, device
        /// info, then PDOs and SDOs. The PDO and SDO updates also receive the EDS parser.
        /// </summary>
        private void UpdateGlobalData(int curNodeId, int newNodeId)
        {
            GlobalCANopen.UpdateSlavesCANopenNodeIDs(curNodeId, newNodeId);
            GlobalCANopen.UpdateDeviceInfo(curNodeId, newNodeId);
            GlobalCANopen.UpdatePDOByNodeId(_iniFileProcess, curNodeId, newNodeId);
            GlobalCANopen.UpdateSDOByNodeId(_iniFileProcess, curNodeId, newNodeId);
        }

        /// <summary>
        /// Builds a fresh device record for the caller. Vendor, type and description are copied
        /// from the labels, so they carry whatever initDeviceInfo last wrote.
        /// </summary>
        public CANopenDeviceInfo GetDeviceInfo()
        {
            var devName = _canopenDevice.DeviceName;
            // NodeID comes from _curNodeId, which changes once the global update on Confirm has
            // finished.
            return new CANopenDeviceInfo
            {
                NodeID = _curNodeId,
                ProductName = _canopenDevice.DeviceName,
                VendorName = labelVendorName.Text,
                DeviceType = labelType.Text,
                Description = labelDesc.Text,
            };
        }

        #endregion




        #region SDO修改
        #region SDO公共属性
        //SDO数据表
        private DataTable SDODt { get; set; }
        #endregion
        /// <summary>
        /// Clears the SDO table, fills it from the global entry for _curNodeId when one exists,
        /// then binds and styles the grid.
        /// </summary>
        private void initSDO()
        {
            initSDODt();
            var canOpenSDO = GlobalCANopen.CANOpenSDOs.Where(s => s.nodeID == _curNodeId).FirstOrDefault();
            if (canOpenSDO != null)
            {
                initSDOFromController();
            }
            initSDOGridView();
        }
        /// <summary>
        /// The columns are created only on the first call. Later calls just clear the rows, so the
        /// same table object and column layout stay bound to the grid.
        /// </summary>
        private void initSDODt()
        {
            if (SDODt == null)
            {
                SDODt = new DataTable();
                SDODt.Columns.Add(NoName, typeof(string));
                SDODt.Columns.Add(IndexName, typeof(string));
                SDODt.Columns.Add(SubIndexName, typeof(string));
                SDODt.Columns.Add(TitleName, typeof(string));
                SDODt.Columns.Add(ValueName, typeof(string));
                SDODt.Columns.Add(LengthName, typeof(string));
                SDODt.Columns.Add(DownloadName, typeof(string));
                // Holds an SDOType value in a hidden column. gridViewSDO_CustomDrawCell reads it
                // to pick row colors.
                SDODt.Columns.Add(SDOTypeName, typeof(SDOType));
            }
            SDODt.Clear();
        }
        private void initSDOFromController()
        {
            var canOpenSDO = GlobalCANopen.CANOpenSDOs.Where(d => d.nodeID == _curNodeId).FirstOrDefault();
            if (canOpenSDO == null || canOpenSDO.SDO == null)
            {
                return;
            }
            var cANopenSDOs = canOpenSDO.SDO;
            foreach (var sdo in cANopenSDOs)
            {
                // One row per stored SDO. The index and subindex are formatted as hex text, and
                // the length column shows size times 8, so a stored size of 2 shows as 16. The
                // type is derived from the raw stored index.
                SDODt.Rows.Add(sdo.number
                   , sdo.index.To16SharpFromHex0x()
                  , sdo.subIndex.ToString(ComConst.HexTwoCharacters).AddHexPrefix()
                   , sdo.name
                  , sdo.data
                   , sdo.size * 8
                   , string.Empty
                   , getSdoType(sdo.index));
            }
        }
        /// <summary>
        /// Exactly 1000 or 1018, with or without the 0x prefix, is REQUIRED. Any other index
        /// beginning with 1 or 0x1, such as 0x1400, is OPTIONAL. Everything else, such as 0x2000,
        /// is CUSTOMIZE.
        /// </summary>
        SDOType getSdoType(string index)
        {
            if (index == "1000" || index == "1018" || index == "0x1000" || index == "0x1018")
            {
                return SDOType.REQUIRED;
            }
            if (index.StartsWith("1") || index.StartsWith("0x1"))
            {
                return SDOType.OPTIONAL;
            }
            return SDOType.CUSTOMIZE;
        }

        /// <summary>
        /// Binds SDODt and sets the column widths. The download and type columns are hidden, and
        /// gridviewSetting applies the shared grid options.
        /// </summary>
        private void initSDOGridView()
        {
            gridControlSDO.DataSource = SDODt;
            gridViewSDO.Columns[NoName].Width = 50;
            gridViewSDO.Columns[IndexName].Width = 100;
            gridViewSDO.Columns[SubIndexName].Width = 80;
            gridViewSDO.Columns[TitleName].Width = 200;
            gridViewSDO.Columns[ValueName].Width = 100;
            gridViewSDO.Columns[LengthName].Width = 60;
            gridViewSDO.Columns[DownloadName].Width = 60;
            gridViewSDO.Columns[DownloadName].Visible = false;
            gridViewSDO.Columns[SDOTypeName].Visible = false;
            gridviewSetting(gridViewSDO);

            // In this mode several rows can be selected at once, and Delete removes all of them.
            if (GlobalCANopen.IsAllowDeletePDO)
            {
                gridViewSDO.OptionsSelection.MultiSelect = true;
                gridViewSDO.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            }
        }

        /// <summary>
        /// Enables or disables Edit and Delete from the clicked row's index. In multi-select mode
        /// the buttons are left as they are.
        /// </summary>
        private void gridViewSDO_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (GlobalCANopen.IsAllowDeletePDO)
            {
                return;
            }

            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            object index = view.GetFocusedRowCellValue(IndexName);
            string indexStr = index.ToString();
            if (string.IsNullOrEmpty(indexStr))
            {
                return;
            }
            // Index text longer than three characters loses its first three characters, so only
            // the rest decides the check below.
            if (indexStr.Length > 3)
            {
                indexStr = indexStr.Substring(3);
            }
            // A trimmed index that does not start with "1" enables Edit and Delete. One that does
            // start with "1" disables both.
            if (!indexStr.StartsWith("1"))
            {
                this.simpleBtnEditSDO.Enabled = true;
                this.simpleBtnDeleteSDO.Enabled = true;
            }
            else
            {
                this.simpleBtnEditSDO.Enabled = false;
                this.simpleBtnDeleteSDO.Enabled = false;
            }
        }

        /// <summary>
        /// Rows with no type value are drawn with default styling. Selected rows (multi-select
        /// mode) or the focused row (single mode) get the focused appearance, and every other row
        /// gets its type color.
        /// </summary>
        private void gridViewSDO_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            object typeObject = view.GetRowCellValue(e.RowHandle, SDOTypeName);
            if (typeObject == null)
            {
                return;
            }

            if (GlobalCANopen.IsAllowDeletePDO)
            {
                //判断当前行是选中状态
                if (view.GetSelectedRows()?.Contains(e.RowHandle) == true)
                {
                    setFocusedRowAppearance(e);
                    return;
                }
                var type = (SDOType)typeObject;
                setUnFocusedRowColor(type, e);
            }
            else
            {
                //判断当前行是否为焦点行
                if (view.FocusedRowHandle == e.RowHandle)
                {
                    setFocusedRowAppearance(e);
                    return;
                }
                else
                {
                    SDOType type = (SDOType)typeObject;
                    setUnFocusedRowColor(type, e);
                }
            }
        }

        private void setUnFocusedRowColor(SDOType sdoType, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (sdoType == SDOType.REQUIRED)
            {
                e.Appearance.BackColor = _colorG;
            }
            else if (sdoType == SDOType.OPTIONAL)
            {
                e.Appearance.BackColor = _colorR;
            }
            else
            {
                e.Appearance.BackColor = _colorB;
            }
        }

        private void simpleBtnAddSDO_Click(object sender, EventArgs e)
        {
            int focusedRowHandle = gridViewSDO.FocusedRowHandle;
            // Opens the data dictionary dialog in Add mode with the EDS parser and the focused row
            // handle. On confirm, the dialog hands its result to addSDO, and it is disposed after
            // it closes.
            using (var CanOpenDataDictionary = new CanOpenDataDictionary(_iniFileProcess, DOHandlerType.Add, focusedRowHandle, addSDO))
            {
                CanOpenDataDictionary.ShowDialog();
            }
        }

        private void simpleBtnEditSDO_Click(object sender, EventArgs e)
        {
            int focusedRowHandle = gridViewSDO.FocusedRowHandle;
            // Same dialog in Edit mode. editSDO writes the returned values to the grid row named
            // by model.rowIndex.
            using (var CanOpenDataDictionary = new CanOpenDataDictionary(_iniFileProcess, DOHandlerType.Edit, focusedRowHandle, editSDO))
            {
                CanOpenDataDictionary.ShowDialog();
            }
        }

        private void simpleBtnDeleteSDO_Click(object sender, EventArgs e)
        {
            if (GlobalCANopen.IsAllowDeletePDO)//删除所有选中
            {
                var selectRowHandles = gridViewSDO.GetSelectedRows();
                if (selectRowHandles.Length == 0)
                {
                    return;
                }
                // Walks the selected handles from last to first so that deleting a row does not
                // shift the handles still to be processed. If a row has no number, the loop stops
                // and earlier deletions stay in effect.
                for (int i = selectRowHandles.Length - 1; i >= 0; i--)
                {
                    var rowHandle = selectRowHandles[i];
                    var no = gridViewSDO.GetRowCellValue(rowHandle, NoName);
                    if (no == null)
                    {
                        return;
                    }
                    var row = gridViewSDO.GetRow(rowHandle);
                    ((DataRowView)row).Row.Delete();
                    // Each removed grid row is also removed from the global store by node and SDO
                    // number.
                    GlobalCANopen.DeleteCANOpenSDO(_curNodeId, Convert.ToInt32(no.ToString()));
                }
            }
            else
            {
                var selectRowHandles = gridViewSDO.GetSelectedRows();
                if (selectRowHandles.Length == 0)
                {
                    return;
                }
                // In single mode, the number shown in the confirmation and removed from the global
                // store is read from the focused row, while the grid row deleted is the first
                // selected one.
                var no = gridViewSDO.GetFocusedRowCellValue(NoName);
                if (no == null)
                {
                    return;
                }
                var msg = UITools.GTR("确认删除该SDO：编号{0}？").Replace("{0}", no?.ToString() ?? "");
                var msgResult = MessageBoxHelper.ShowDialogOKCancel(msg, UITools.GTR("删除提示"), MessageBoxIcon.Warning);
                if (msgResult != DialogResult.OK)
                {
                    return;
                }
                var deletedRow = gridViewSDO.GetRow(selectRowHandles[0]);
                ((DataRowView)deletedRow).Row.Delete();
                GlobalCANopen.DeleteCANOpenSDO(_curNodeId, Convert.ToInt32(no.ToString()));
            }
        }

        private void addSDO(PDOMappingUpdateModel model)
        {
            if (model == null)
            {
                return;
            }

            var gv = gridViewSDO;
            var dt = SDODt;
            // The new number is one more than the number of the last grid row, so it assumes the
            // rows are in ascending order. With an empty grid the new number is 1.
            int rowCount = gridViewSDO.RowCount;
            // With an empty grid the last number counts as 0, so the first new SDO gets number 1.
            // With a last row numbered "4", the new SDO gets 5.
            var endNoValue = rowCount == 0 ? 0 : gv.GetRowCellValue(rowCount - 1, NoName);
            if (endNoValue == null)
            {
                return;
            }
            var newNo = Convert.ToInt32(endNoValue.ToString()) + 1;
            DataRow row = dt.NewRow();
            row[NoName] = newNo;
            // The grid gets hex text formatted by Add16Sharp, while the stored SDO keeps the index
            // with a hex prefix and the subindex parsed as base 16. For example, subindex "0A" is
            // stored as 10.
            row[IndexName] = model.index.Add16Sharp();
            row[SubIndexName] = model.subIndex.Add16Sharp();
            row[TitleName] = model.name;
            row[ValueName] = model.value;
            row[LengthName] = model.length;
            row[DownloadName] = string.Empty;
            row[SDOTypeName] = SDOType.CUSTOMIZE;
            // A position past the end of the row collection makes InsertAt append the row, so the
            // new SDO lands last and focus moves to it.
            dt.Rows.InsertAt(row, gridViewSDO.RowCount + 1);
            gv.FocusedRowHandle = gridViewSDO.RowCount - 1;
            CANopen_SDO sdo = new CANopen_SDO()
            {
                number = newNo,
                index = model.index.AddHexPrefix(),
                subIndex = Convert.ToInt32(model.subIndex, 16),
                name = model.name,
                data = model.value,
                size = Convert.ToInt32(model.length) / 8,
                byFrom = 1,
            };
            GlobalCANopen.AddCANOpenSDO(_curNodeId, sdo);
        }

        private void editSDO(PDOMappingUpdateModel model)
        {
            if (model == null)
            {
                return;
            }

            // The formatted value is written to both the grid and the global store, so both show
            // the same text. A length of 16 bits gives a stored size of 2 bytes.
            var sdoLength = Convert.ToInt32(model.length);
            var sdoValue = CANopenSlaverHelper.FormatSDOValue(model.value, model.length);
            var gv = gridViewSDO;
            gv.SetRowCellValue(model.rowIndex, IndexName, model.index.Add16Sharp());
            gv.SetRowCellValue(model.rowIndex, SubIndexName, model.subIndex.Add16Sharp());
            gv.SetRowCellValue(model.rowIndex, TitleName, model.name);
            gv.SetRowCellValue(model.rowIndex, ValueName, sdoValue);
            gv.SetRowCellValue(model.rowIndex, LengthName, model.length);

            CANopen_SDO sdo = new CANopen_SDO()
            {
                number = Convert.ToInt32(gv.GetRowCellValue(model.rowIndex, NoName).ToString()),
                index = model.index.AddHexPrefix(),
                subIndex = Convert.ToInt32(model.subIndex, 16),
                name = model.name,
                data = sdoValue,
                size = sdoLength / 8,
                byFrom = 1,
            };
            GlobalCANopen.UpdateSDO(_curNodeId, sdo);
        }

        #endregion



        #region PDO修改

        private DataTable rPDODt { get; set; }

        /// <summary>
        /// Rebuilds the receive PDO table for _curNodeId. Mappings are loaded only when the node
        /// has a non-empty RPDO list, so otherwise the grid shows an empty table.
        /// </summary>
        private void initRPDO()
        {
            initRPDODt();
            var canOpenPDO = GlobalCANopen.CANOpenPDOs.Where(s => s.nodeID == _curNodeId).FirstOrDefault();
            if (canOpenPDO != null && canOpenPDO.RPDO != null && canOpenPDO.RPDO.Count > 0)
            {
                initPDOFromController(canOpenPDO.RPDO, PdoType.RPDO);
            }
            initRPDOGridView();
        }

        /// <summary>
        /// Unlike SDODt, a new table is created on every call. The first column holds a bool
        /// selection flag, and the number column is hidden by initRPDOGridView.
        /// </summary>
        private void initRPDODt()
        {
            rPDODt = new DataTable();
            rPDODt.Columns.Add(PDOSelectName, typeof(bool));
            rPDODt.Columns.Add(TitleName, typeof(string));
            rPDODt.Columns.Add(IndexName, typeof(string));
            rPDODt.Columns.Add(SubIndexName, typeof(string));
            rPDODt.Columns.Add(LengthName, typeof(string));
            rPDODt.Columns.Add(NoName, typeof(string));
        }

        private void initRPDOGridView()
        {
            gridControlRPDO.DataSource = rPDODt;
            gridViewRPDO.Columns[PDOSelectName].Width = 50;
            gridViewRPDO.Columns[TitleName].Width = 200;
            gridViewRPDO.Columns[IndexName].Width = 100;
            gridViewRPDO.Columns[SubIndexName].Width = 80;
            gridViewRPDO.Columns[LengthName].Width = 60;
            gridViewRPDO.Columns[NoName].Visible = false;
            // The check-box and plain repository items are added to the RPDO grid each time this
            // view is initialized.
            gridControlRPDO.RepositoryItems.AddRange(new RepositoryItem[] { checkEdit, nullEdit });
            gridviewSetting(gridViewRPDO);
        }

        #endregion
    }
}
