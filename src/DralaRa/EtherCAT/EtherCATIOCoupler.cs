/*
 * Builds the editor page for one EtherCAT I/O coupler node, working on the slave entry and
 * PDO-mapping entry it finds in the global EtherCAT caches by this node's station number.
 * Construction loads those entries, fills the info tab, sets the hidden general-option radio
 * buttons from the slave's init commands, and builds the available-card and selected-card tables;
 * only after that are the event handlers attached. Adding or removing a card changes the slave's
 * PDO list, its virtual slot list, its init commands and the mapping cache together, then updates
 * the selected-card grid. The SDO, PDO and I/O mapping tables are rebuilt from these caches only
 * for the tab in view. Outside code learns of card and selection changes through four optional
 * delegates set after construction.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using SyvaTia.Business;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DralaRa.EtherCAT
{
    /// <summary>
    /// User control for a single coupler node; its add and delete handlers write into the lists of
    /// the slave and mapping entries found in the global caches, so those edits reach other code
    /// that reads the same entries.
    /// </summary>
    public class EtherCATIOCoupler : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Caps the selected-card grid at 16 rows in addModule, and is passed as the radix to
        /// Convert calls throughout this class.
        /// </summary>
        public const int CARDBOARDNUM = 16;
        /// <summary>
        /// Station number of this coupler; used to find the slave and mapping entries and sent with
        /// every node-selection callback.
        /// </summary>
        private int _curNodeId = 0;
        /// <summary>
        /// Radix passed to Convert.ToString in refreshSdoData, so it must stay one of the values
        /// that call accepts; only the popup menu changes it after a successful column conversion.
        /// </summary>
        private int _currentBaseType;                                                                           //当前连接的数值基类
        /// <summary>
        /// Device record passed to the constructor; it supplies the station number and the device
        /// name shown on the info tab.
        /// </summary>
        private SlaveDeviceEtherCATInfo _slaveDevice;                                                           //当前板卡信息
        /// <summary>
        /// Filled once in initCardBoard with one row per card template, holding a group column and
        /// the card name.
        /// </summary>
        private DataTable _canSelectModuleDt = new DataTable();                                                 //可选择板卡列表
        /// <summary>
        /// Holds one row per fitted card as (slot, name), with slot numbers 1..n kept gap-free and
        /// in the same order as virSlotId entries 1..n.
        /// </summary>
        private DataTable _selectedModuelDt = new DataTable();                                                  //已选择板卡列表
        /// <summary>
        /// One string per GeneralIndexList entry, in the same order; it starts as the raw
        /// init-command data and becomes "00" or "01" once a radio button changes.
        /// </summary>
        public List<string> GeneralValue = new List<string>();                                                  //配置部分的当前值
        /// <summary>
        /// Read only to get the servo count, which offsets this coupler's slave index in the
        /// mapping list.
        /// </summary>
        private Controller _controller;
        /// <summary>
        /// Slave entry whose pdos, virSlotId and coe.initcmds lists are read by every table and
        /// edited by add and delete.
        /// </summary>
        private EtherCATSlaveInfo _curSlave;
        /// <summary>
        /// Mapping entry for this coupler; its u16SlaveIndex keys every mapping-cache change and
        /// its entry list feeds the I/O mapping table.
        /// </summary>
        private EcatSlaveMap _slaveMap;

        #region 委托定义区
        /// <summary>
        /// Called on a detail-page request with the card page name and the slot data; it stays null
        /// until SetAddAction is called.
        /// </summary>
        private Action<string, EtherCATCardBoardInfo> _addECATCardBoardPage;     
        /// <summary>
        /// Called after a delete with the card page name and this control's name, so the owner can
        /// close that page.
        /// </summary>
        private Action<string, string> _deleteECATCardBoradPage;
        /// <summary>
        /// Receives the add or delete node change after the local caches and grid are updated.
        /// </summary>
        private Action<EtherCATHelper.NodeModifyModel> _modifyECATCardBoard;
        /// <summary>
        /// Receives "module_slot" and the node id whenever the focused selected-card row changes.
        /// </summary>
        private Action<string, int> _setNodeSelected;   

        #region dataGrid数据源
        /// <summary>
        /// Each of these three tables is created on its first refresh and reused afterwards; only
        /// its rows are cleared and rebuilt.
        /// </summary>
        private DataTable _sdoDt;                                                                               //SDO数据源
        private DataTable _pdoDt;                                                                               //Pdo数据源
        private DataTable _ioMappingDt;                                                                         //IO映射源
        #endregion
        #endregion

        /// <summary>
        /// 设置绑定到DataGrid中高亮（选中）显示的行
        /// </summary>
        public int SelectedFocusRowHandle { set { gridViewSelected.FocusedRowHandle = value; } }

        #region 初始化区
        /// <summary>
        /// Runs the designer setup, then loads data, builds the panels and attaches handlers, in
        /// that order. If initData or initPanel throws, the exception is logged and reported and
        /// DoDataBind never runs, so the page shows but none of its buttons, grids or radio buttons
        /// respond.
        /// </summary>
        public EtherCATIOCoupler(string name, SlaveDeviceEtherCATInfo slaveDevice)
        {
            InitializeComponent();
            try
            {
                initData(name, slaveDevice);
                initPanel();
                // Handlers are attached only after initGeneral has set the radio buttons, so
                // setting their initial state does not write anything back into the init commands.
                DoDataBind();
            }
            catch (Exception e)
            {
                LogHelper.LogException(e);
                FieldBusLogger.PrintTranslatedError(DTOTools.GTR("EtherCAT从站初始化失败"));
            }
        }

        /// <summary>
        /// Attaches every handler this control uses; each call adds them again, so one call per
        /// instance keeps each event firing its handler once.
        /// </summary>
        public void DoDataBind()
        {
            btn_Add.Click += new EventHandler(addModule);
            btn_Delete.Click += new EventHandler(deleteModule);
            inoSlaveTab.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tabSlave_SelectedPageChanged);
            // All five grids share one draw handler; it decides bolding and colouring from the
            // columns each table happens to have.
            gridViewCanSelect.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
            gridViewSelected.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridView_CustomDrawCell);      //绘制成bold的状态
            // Focus changes on the selected-card grid are passed on to the owner as a node
            // selection.
            gridViewSelected.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridViewSelected_FocusedRowChanged);      //选中框选中
            gridViewSelected.DoubleClick += new EventHandler(gridViewSelected_DoubleClick);
            gridViewSDO.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
            gridViewPDO.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
            gridViewIOMapping.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
            // Double-clicking a mapping row opens the parameter dialog for that row.
            gridViewIOMapping.DoubleClick += new EventHandler(gridViewIOMapping_DoubleClick);

            //配置部分绑定事件
            for (int i = 0; i < GeneralValue.Count; i++)
            {
                // Option n is bound to the button named "radioButton{n}_1". Find(...)[0] throws if
                // no control has that name, so the designer names and the GeneralValue count must
                // stay in step.
                RadioButton r1 = Controls.Find("radioButton" + (i + 1).ToString() + "_1", true)[0] as RadioButton;

                if (r1 == null) throw new Exception(DTOTools.GTR("耦合器页面控件初始化失败！"));

                // Only the "_1" button of each pair is hooked. Its CheckedChanged also fires when
                // the "_2" button takes the check, so one handler covers both buttons.
                r1.CheckedChanged += new EventHandler(sDOStatusChanged);
            }

            // Only the SDO grid gets the base-conversion menu, since only its table holds a value
            // column in a chosen radix.
            gridViewSDO.PopupMenuShowing += new PopupMenuShowingEventHandler(gridView_PopupMenuShowing);
        }

        /// <summary>
        /// 初始化耦合器接口模块
        /// </summary>
        private void initData(string name, SlaveDeviceEtherCATInfo slaveDevice)
        {
            _controller = GlobalData.Controller;
            // The device record supplies the station number that every lookup below depends on.
            _slaveDevice = slaveDevice;
            this.Name = name;

            // StationNo serves as the node id that matches nodeID in the slave cache.
            _curNodeId = _slaveDevice.StationNo;
            // Find returns null when no cached slave has this node id; that case is rejected a few
            // lines below.
            _curSlave = GlobalEtherCAT.EtherCATSlavesCache.Find(c => c.nodeID == _curNodeId);
            // The servo count shifts the mapping slave indices, so it is read before the mapping
            // lookup.
            int servoNum = EtherCATHelper.GetServoNum(_controller);
            // Mapping entries count servos first, so a coupler node matches the entry whose slave
            // index minus the servo count plus 1 equals the node id. Example: with 2 servos, node
            // 1 maps to slave index 2.
            _slaveMap = GlobalEtherCAT.EtherCATMappingInfo.Find(c => c.u16SlaveIndex - servoNum + 1 == _curNodeId);

            // The SDO grid starts in hex. CARDBOARDNUM doubles as the hex base value 16 here and
            // in the base-conversion menu.
            _currentBaseType = CARDBOARDNUM;
            // Both lookups must succeed before anything else runs. The constructor catches this
            // exception, logs it, and leaves the page without data.
            if (_curSlave == null || _slaveMap == null) throw new Exception(DTOTools.GTR("耦合器界面变量创建为空！"));
            // Each GeneralIndexList entry is an (index, subindex) pair, so loop position n belongs
            // to radio pair n + 1.
            foreach (var item in GlobalEtherCAT.GeneralIndexList)
            {
                // Every entry in GeneralIndexList must exist in the init commands, or cmd is null
                // and initialisation fails. GeneralValue keeps the same order as GeneralIndexList,
                // and that order matches the radio button numbers 1..n.
                Initcmd cmd = _curSlave.coe.initcmds.Find(c => c.index == item.Item1 && c.subindex == item.Item2);
                // The raw data string is stored unchanged here; initGeneral parses it later to
                // choose a button.
                GeneralValue.Add(cmd.data);
            }
        }

        /// <summary>
        /// 初始化基础Panel
        /// </summary>
        private void initPanel()
        {
            // The property-view paint style is set before the tabs are filled.
            inoSlaveTab.PaintStyleName = "PropertyView";
            // initInfo and initGeneral both read _curSlave, which is why initData has to finish
            // first.
            initInfo();
            initGeneral();
            // The General tab is hidden, but initGeneral still runs first, so GeneralValue and the
            // radio states stay in sync with the init commands.
            this.tabGeneral.PageVisible = false;
            // Builds both card tables last, once the slave's slot list is known to exist.
            initCardBoard();
        }

        /// <summary>
        /// 初始化信息页面
        /// </summary>
        private void initInfo()
        {
            // The name, plate and instruction labels all show the device name from the passed-in
            // record.
            labelNameECAT.Text = _slaveDevice.DeviceName;
            labelType.Text = "IOCoupler";
            // VendorId is converted to int, then both ids are written in upper-case hex after a
            // 16# prefix; for example 26 and 43 give "16#1A_2B".
            labelID.Text = "16#" + Convert.ToInt32(_curSlave.VendorId).ToString("X") + "_" + _curSlave.productCode.ToString("X");
            // The revision number is shown the same way, so 10 becomes "Revision=16#A".
            labelVersion.Text = "Revision=16#" + _curSlave.revisionNo.ToString("X");
            labelPlate.Text = _slaveDevice.DeviceName;
            // The instruction text builds the XML file name from the device name plus ".xml".
            labelInstruction.Text = "EtherCAT Slave imported from Slave XML:" + _slaveDevice.DeviceName + ".xml Device:" + _slaveDevice.DeviceName;
        }

        /// <summary>
        /// 初始化general页面
        /// </summary>
        private void initGeneral()
        {
            // Uses the same "radioButton{n}_1" and "_2" naming as DoDataBind; both buttons of each
            // pair must exist.
            for (int i = 0; i < GeneralValue.Count; i++)
            {
                RadioButton r1 = Controls.Find("radioButton" + (i + 1).ToString() + "_1", true)[0] as RadioButton;
                // Find(...)[0] throws when the "_2" button is missing, before the null check below
                // can run.
                RadioButton r2 = Controls.Find("radioButton" + (i + 1).ToString() + "_2", true)[0] as RadioButton;

                if (r1 == null || r2 == null) throw new Exception(DTOTools.GTR("耦合器页面控件初始化失败！"));

                // A value of 0 checks the first button; any non-zero value checks the second. The
                // value is parsed as decimal, so "01" reads as 1.
                bool b = Convert.ToInt32(GeneralValue[i]) == 0 ? false : true;
                // Both buttons are set explicitly, so the pair ends with exactly one checked even
                // if they do not share a container group.
                r1.Checked = !b;
                r2.Checked = b;
            }
        }

        /// <summary>
        /// 初始化CardBoard页面
        /// </summary>
        private void initCardBoard()
        {
            #region 可选板卡列表
            //设置数据源
            _canSelectModuleDt.Columns.Add(GlobalEtherCAT.ModuleTypeName, typeof(string));
            // The card-name column is later read back in addModule to find the chosen card
            // template.
            _canSelectModuleDt.Columns.Add(GlobalEtherCAT.ModuleCSName, typeof(string));
            // Every card template gets a row, including those whose product code falls to the
            // default case.
            foreach (var item in GlobalEtherCAT.ECATCardBoardsDictionary)
            {
                // The product code is compared as text, so the matching below is exact string
                // equality.
                string type = item.Info.Productcode;
                string moduleType;
                switch (type)
                {
                    // Product codes are grouped into digital or analog I/O for the grouping
                    // column. Any other code gets an empty group.
                    case "284430368":
                    case "284430352":
                        moduleType = GlobalEtherCAT.DigitalIOName;
                        break;
                    case "284430384":
                    case "284430400":
                        moduleType = GlobalEtherCAT.AnalogIOName;
                        break;
                    default:
                        moduleType = string.Empty;
                        break;
                }
                // This name must match the Info.Name.Data lookup in addSlaveInfo, or adding the
                // card fails with an error dialog.
                string moduleName = item.Info.Name.Data;
                _canSelectModuleDt.Rows.Add(moduleType, moduleName);
            }
            // Binding happens after all rows are added, so the grid shows the full list at once.
            GridCtrlCanSelect.DataSource = _canSelectModuleDt;
            UIHelper.GridviewSetting(gridViewCanSelect);
            // Grouping by module type and expanding all groups lets the user pick a card without
            // opening each group.
            gridViewCanSelect.Columns[GlobalEtherCAT.ModuleTypeName].Group();
            UIHelper.ExpandAllGroups(GridCtrlCanSelect);
            #endregion
            #region 已选中列表
            // The slot column holds the 1-based slot number that delete, focus and double-click
            // read back.
            _selectedModuelDt.Columns.Add(GlobalEtherCAT.SlotName, typeof(string));
            _selectedModuelDt.Columns.Add(GlobalEtherCAT.ModuleSName, typeof(string));
            // virSlotId[0] belongs to the coupler itself. Module slots start at index 1, so the
            // slot shown in the grid equals its index in virSlotId.
            for (int i = 1; i < _curSlave.virSlotId.Count; i++)
                _selectedModuelDt.Rows.Add(i, GlobalEtherCAT.GetModuleName(_curSlave.virSlotId[i]));     //名称必须与板卡XML相同                                               
            // The selected grid starts with the slots already stored in the slave, in virSlotId
            // order.
            GridCtrlSelected.DataSource = _selectedModuelDt;
            UIHelper.GridviewSetting(gridViewSelected);
            #endregion
        }
        #endregion

        #region 功能接口区
        /// <summary>
        /// 外界接口，用于刷新SDO页面内容
        /// </summary>
        public void RefreshSDO()
        {
            // The SDO table is rebuilt only when its tab is visible; otherwise it reloads when the
            // tab is selected.
            if (inoSlaveTab.SelectedTabPage == tabSDO)
            {
                // Called from outside after other code has changed the SDO data.
                refreshSdoData();
            }
        }
        #endregion
        #region 逻辑处理区
        /// <summary>
        /// 刷新SDO数据
        /// </summary>
        private void refreshSdoData()
        {
            // The table and its columns are made only once, so later refreshes keep the same
            // columns.
            if (_sdoDt == null)
            {
                _sdoDt = new DataTable();
                _sdoDt.Columns.Add(GlobalEtherCAT.RowNum, typeof(string));                //行数
                _sdoDt.Columns.Add(GlobalEtherCAT.IndexSubIndex, typeof(string));                //index:subindex
                _sdoDt.Columns.Add(GlobalEtherCAT.Description, typeof(string));           //描述
                _sdoDt.Columns.Add(GlobalEtherCAT.ValueName, typeof(string));                     //值
                _sdoDt.Columns.Add(GlobalEtherCAT.BitLength, typeof(string));                     //位长
            }

            // The rows are cleared so that each rebuild shows the current init commands, including
            // those added or shifted by card edits.
            _sdoDt.Rows.Clear();
            //数据加载过程
            try
            {
                // The first 18 init commands are not listed; row numbers restart at 1 from the
                // 19th command (i + 1 - 18).
                for (int i = 18 /*直接从第19个SDO开始*/; i < _curSlave.coe.initcmds.Count; i++)
                {
                    // Each row is built from the live init command, so values edited elsewhere
                    // appear on the next rebuild.
                    Initcmd item = _curSlave.coe.initcmds[i];
                    int bitLen = 0;
                    // bitLen is the zero-pad width: the bit length in binary, a quarter of it in
                    // hex, and 0 in decimal.
                    if (_currentBaseType == (int)IBaseType.BIN)
                    {
                        bitLen = item.bitlen;
                    }
                    else if (_currentBaseType == CARDBOARDNUM)
                    {
                        // In hex each digit holds 4 bits, so a 16-bit value is padded to 4 digits.
                        // In binary the pad width is the bit length itself. In decimal bitLen
                        // stays 0, so no padding is added.
                        bitLen = item.bitlen / 4;
                    }

                    string value = item.data;
                    // Index and subindex are both written in hex; for example index 8192 with
                    // subindex 1 gives "16#2000:1".
                    string index = "16#"+item.index.ToString("X") + ":" + item.subindex.ToString("X");
                    long c;
                    // Any bit length of 9 or more takes the two-byte swap path.
                    if (Convert.ToInt32(item.bitlen) > 8)
                    {
                        // Values wider than 8 bits are stored with their two bytes swapped.
                        // Parsing as Int16 and reversing the bytes gives the display order, e.g.
                        // "3412" becomes 1234. Only two bytes are handled here.
                        byte[] temp = BitConverter.GetBytes(Convert.ToInt16(item.data,16));
                        // BitConverter works in the machine's byte order; reversing the array
                        // swaps the two bytes, whatever that order is.
                        Array.Reverse(temp);
                        // A swapped value with its top bit set is a negative Int16, and
                        // ToString("X") gives its four hex digits, so "FFFF" stays "FFFF".
                        value = BitConverter.ToInt16(temp, 0).ToString("X");
                    }
                    // At this point value is always hex text, whether raw or byte-swapped. Decimal
                    // and binary output are derived from this number.
                    c = Convert.ToInt64(value, 16);
                    if (_currentBaseType != (int)IBaseType.HEX)
                    {
                        // For example, 26 becomes "11010" in base 2 or "26" in base 10; in hex the
                        // text from above is kept as it is.
                        value = Convert.ToString(c, _currentBaseType);
                    }
                    if (_currentBaseType != (int)IBaseType.DEC)
                    {
                        // The prefix is added only for binary and hex. Decimal values are shown
                        // bare.
                        value = EtherCATHelper.BaseConversion(_currentBaseType, value.PadLeft(bitLen, '0'), EtherCATHelper.EOperatePrefix.ADDPrefix);
                    }
                    // The row number restarts at 1 for the 19th command, and the raw bit length
                    // fills the last column.
                    _sdoDt.Rows.Add(i + 1-18, index, item.comment, value, item.bitlen);
                }
            }
            catch (Exception e)
            {
                // An exception stops the loop, but rows already added stay and the table is still
                // bound below.
                LogHelper.LogException(e);
                FieldBusLogger.PrintTranslatedError(e.Message);
            }
            // The same table object is assigned each time; the grid settings helper runs again
            // after every bind.
            gridControlSDO.DataSource = _sdoDt;
            UIHelper.GridviewSetting(gridViewSDO);
        }

        /// <summary>
        /// 刷新PDO数据
        /// </summary>
        private void refreshPdoData()
        {
            // The PDO table has no value column, so the base menu does not apply here.
            if (_pdoDt == null)
            {
                _pdoDt = new DataTable();
                _pdoDt.Columns.Add(GlobalEtherCAT.IO, typeof(string));                      //IN/OUT
                _pdoDt.Columns.Add(GlobalEtherCAT.Description, typeof(string));             //描述
                _pdoDt.Columns.Add(GlobalEtherCAT.IndexSubIndex, typeof(string));           //index:subindex
                _pdoDt.Columns.Add(GlobalEtherCAT.BitLength, typeof(string));               //位长
                _pdoDt.Columns.Add(GlobalEtherCAT.FlagName, typeof(string));                //F/M
                _pdoDt.Columns.Add(GlobalEtherCAT.SM, typeof(string));
            }

            // Rows are cleared for each rebuild; the coupler's own PDOs come first, then those
            // appended by addSlaveInfo, in list order.
            _pdoDt.Rows.Clear();
            try
            {
                // Null PDO entries are skipped, not shown as blank rows.
                foreach (Pdo item in _curSlave.pdos)
                {
                    //数据加载过程
                    if (item == null) continue;
                    // Both "0x" and "#x" prefixes are shown as "16#".
                    string index = item.index.value.Replace("0x", "16#");
                    // After both replacements, "0x1A00" and "#x1A00" both display as "16#1A00".
                    index = index.Replace("#x", "16#");


                    // Each PDO row is followed by one row per entry. Header rows use the
                    // INPUT/OUTPUT constants; entry rows use lower-case text, and
                    // gridView_CustomDrawCell bolds only the header rows.
                    _pdoDt.Rows.Add(item.type == GlobalEtherCAT.TXPDO ? GlobalEtherCAT.INPUT : GlobalEtherCAT.OUTPUT, item.name,
                                      index, item.BitLength,
                                      (item.Fixed ? "F" : "") + (item.mandatory ? "M" : ""), item.sm);
                    // Each entry row shows its own index and subindex, with the flag and SM cells
                    // left empty.
                    foreach (Entry info in item.entries)
                    {
                        if (info == null) return;
                        // Only the "#x" prefix is rewritten for entries; the subindex is appended
                        // as stored.
                        _pdoDt.Rows.Add(item.type == GlobalEtherCAT.TXPDO ? "input" : "output", info.name, info.index.value.Replace("#x", "16#") + ":" + info.subindex, info.bitlen, string.Empty, string.Empty);
                    }
                }
            }
            catch (Exception e)
            {
                // A failure part way leaves the rows built so far, and the table is still bound.
                LogHelper.LogException(e);
                FieldBusLogger.PrintTranslatedError(e.Message);
            }
            gridControlPDO.DataSource = _pdoDt;
            UIHelper.GridviewSetting(gridViewPDO);
        }

        /// <summary>
        /// 刷新IOMapping数据
        /// </summary>
        private void refreshIOMapping()
        {
            // Columns are created once; the mapping column holds the process-image byte position,
            // padded on both sides.
            if (_ioMappingDt == null)
            {
                _ioMappingDt = new DataTable();
                _ioMappingDt.Columns.Add(GlobalEtherCAT.IO, typeof(string));                //IN/OUT
                _ioMappingDt.Columns.Add(GlobalEtherCAT.Description, typeof(string));       //描述
                _ioMappingDt.Columns.Add(GlobalEtherCAT.MappingName, typeof(string));       //站点映射
                _ioMappingDt.Columns.Add(GlobalEtherCAT.IndexSubIndex, typeof(string));     //index:subindex
                _ioMappingDt.Columns.Add(GlobalEtherCAT.BitLength, typeof(string));         //位长
                _ioMappingDt.Columns.Add(GlobalEtherCAT.EntyiesNumName, typeof(string));    //可选增加条数
            }

            // Rows are cleared first, so an early return below leaves this table empty.
            _ioMappingDt.Rows.Clear();

            try
            {

                // The mapping entries carry the index, subindex and bit address that each PDO
                // entry is matched against.
                List<EcatEntryInfo> lst = _slaveMap.pstSlavePdoMapping;
                List<Pdo> pdoLst = _curSlave.pdos;
                // With no PDOs or no mapping the table stays empty, but the return skips the
                // rebinding at the end of the method.
                if (pdoLst == null || lst == null) return;
                // Every PDO adds a header row, even when none of its entries has a mapping.
                foreach (Pdo item in pdoLst)
                {
                    //数据加载过程
                    if (item == null) continue;
                    // Header rows use the INPUT and OUTPUT constants so the draw handler bolds
                    // them.
                    string ioStr = item.type == GlobalEtherCAT.TXPDO ? GlobalEtherCAT.INPUT : GlobalEtherCAT.OUTPUT;

                    // The last column holds the bit length divided by 8, rounded down, so a 4-bit
                    // entry shows 0.
                    _ioMappingDt.Rows.Add(ioStr, item.name, "", item.index.value.Replace("#x", "0x"), item.BitLength, item.BitLength / 8);

                    // Only mapped entries add rows, so a PDO can appear with no entry rows under
                    // it.
                    foreach (Entry info in item.entries)
                    {
                        // Convert.ToUInt16 with base 16 accepts a leading "0x", which is why "#x"
                        // is rewritten before parsing in the lookup below.
                        if (info != null)
                        {
                            // An entry is shown only when the mapping holds the same index and
                            // subindex. Entries without a mapping are skipped.
                            EcatEntryInfo single = lst.FirstOrDefault(entry => entry.u16Index == Convert.ToUInt16(info.index.value.Replace("#x", "0x"), CARDBOARDNUM) && entry.u8SubIndex == info.subindex);
                            if (single == null) continue;
                            // ioStr first holds the "InB" or "OutB" prefix for the mapping column
                            // and is then set back to lower-case text for the IO column.
                            ioStr = item.type == GlobalEtherCAT.TXPDO ? "InB" : "OutB";
                            // i16MemAddr is a bit address. Entries of 8 bits or less show one
                            // byte; wider entries show a byte range. Example: address 20 with 16
                            // bits gives "2~4" (20/8 = 2, 35/8 = 4).
                            string byteSite = info.bitlen <= 8 ? (single.i16MemAddr / 8).ToString() : ((single.i16MemAddr / 8).ToString() + "~" + ((single.i16MemAddr + (short)info.bitlen - 1) / 8).ToString());
                            // For example, an input entry gives "InB2" or "InB2~4".
                            string siteStr = ioStr + byteSite;
                            ioStr = item.type == GlobalEtherCAT.TXPDO ? "input" : "output";
                            // The byte-count column is bitlen / 8 rounded down, so an 8-bit entry
                            // shows 1 and a 1-bit entry shows 0.
                            _ioMappingDt.Rows.Add(ioStr, info.name,
                                                  GlobalEtherCAT.SIXEMPTY + siteStr + GlobalEtherCAT.SIXEMPTY, info.index.value.Replace("#x", "0x") + ":" + info.subindex,
                                                  info.bitlen, info.bitlen / 8);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and reported; the grid still rebinds to whatever rows were
                // built.
                LogHelper.LogException(e);
                FieldBusLogger.PrintTranslatedError(e.Message);
            }
            // Setting DataSource to null first makes the grid rebind even though the same table
            // object is reassigned.
            gridIOMapping.DataSource = null;
            gridIOMapping.DataSource = _ioMappingDt;
            // The grid settings are applied again after each rebind.
            UIHelper.GridviewSetting(gridViewIOMapping);
        }
        #endregion
        #region 事件区
        /// <summary>
        /// 选项卡索引变化导致显示行发生变化，进而需要更新可编辑列表，如所选择的板卡编辑起始必须等于结束时的默认值、SDO显示与编辑等
        /// </summary>
        private void tabSlave_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Errors from bolding or from any table rebuild are caught here, so a failed tab load
            // does not break tab switching.
            try
            {
                //更改文本加粗
                if (e.PrevPage.Appearance.Header.Font.Bold)
                {
                    // A new Font is built from the old one with Regular style, because the font's
                    // style cannot be changed in place.
                    e.PrevPage.Appearance.Header.Font = new System.Drawing.Font(e.PrevPage.Appearance.Header.Font, System.Drawing.FontStyle.Regular);
                }
                // The newly selected tab header is always set to bold.
                e.Page.Appearance.Header.Font = new System.Drawing.Font(e.Page.Appearance.Header.Font, System.Drawing.FontStyle.Bold);

                //数据加载过程
                if (e.Page == tabSDO)
                {
                    // Each visit rebuilds from the current caches, so card adds and deletes show
                    // up when the tab is opened again.
                    refreshSdoData();
                }
                else if (e.Page == tabPDO)
                {
                    refreshPdoData();
                }
                else if (e.Page == tabIOMapping)
                {
                    // The Info, General and card tabs are not rebuilt here; their contents are set
                    // at construction and by the add and delete handlers.
                    refreshIOMapping();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }

        /// <summary>
        /// 添加模块
        /// </summary>
        private void addModule(object sender, EventArgs e)
        {
            // The available-card grid is grouped, so a focused group row also has a negative
            // handle and gets this warning.
            if (gridViewCanSelect.FocusedRowHandle < 0)
            {
                MessageBoxHelper.ShowDialogOK(DTOTools.GTR("请选择要添加的模块！"), MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // The card name is read from the name column, which addSlaveInfo uses as its
                // lookup key.
                string moduleName = gridViewCanSelect.GetFocusedRowCellValue(GlobalEtherCAT.ModuleCSName).ToString();
                // New modules always go to the next slot after the last one (Rows.Count + 1). At
                // most CARDBOARDNUM (16) slots are allowed.
                int moduleIndex = _selectedModuelDt.Rows.Count + 1;
                // With 16 rows already present, moduleIndex is 17 and the add stops before any
                // cache is touched.
                if (moduleIndex > CARDBOARDNUM)
                {
                    MessageBoxHelper.ShowDialogWarning(DTOTools.GTR("板卡数量已达上限！"), MessageBoxIcon.Warning);
                    return;
                }
                // The slave cache is updated first, with a zero-based slot index. The grid row is
                // only added when that succeeds, so the grid and the cache keep the same slot
                // count.
                if (!addSlaveInfo(moduleName, moduleIndex - 1)) return;
                // The slot number goes in as an int, and the grid reads it back as text for names
                // and deletes.
                _selectedModuelDt.Rows.Add(moduleIndex, moduleName);
                // The rebind makes the new row visible at once.
                refreshDataSource(_selectedModuelDt);
                // Focus the new row; its row handle is the slot number minus 1.
                gridViewSelected.FocusedRowHandle = moduleIndex - 1;
                //外界接口添加板卡信息
                EtherCATHelper.NodeModifyModel nodeModifyModel = new EtherCATHelper.NodeModifyModel
                {
                    NodeOperate = EtherCATHelper.NodeOperate.AddNode,
                    ParentName = this.Name,
                    CurrentModuleIndex = moduleIndex,
                    CurrentModuleName = moduleName
                };
                // The outside listener is told about the change only after the local grid and
                // cache are updated.
                _modifyECATCardBoard?.Invoke(nodeModifyModel);
            }
            catch (Exception ex)
            {
                // An exception after addSlaveInfo has returned leaves the caches holding the new
                // card even though the grid or the owner did not get it.
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }

        /// <summary>
        /// 删除模块
        /// </summary>
        private void deleteModule(object sender, EventArgs e)
        {
            // A negative handle means no row is focused, so nothing is deleted.
            if (gridViewSelected.FocusedRowHandle < 0)
            {
                MessageBoxHelper.ShowDialogOK(DTOTools.GTR("请选择要删除的模块！"), MessageBoxIcon.Warning);
                return;
            }
            try
            {
                string moduleName = gridViewSelected.GetFocusedRowCellValue(GlobalEtherCAT.ModuleSName).ToString();
                // The slot cell holds the 1-based slot number; the helper below gets it minus 1.
                string moduleIndex = gridViewSelected.GetFocusedRowCellValue(GlobalEtherCAT.SlotName).ToString();
                // This card name must match the name used when the detail page was opened on
                // double-click (parent name, ":", module name, "_", slot).
                string cardName = this.Name + ":" + moduleName + "_" + moduleIndex;

                // Delete order matters. The helper removes this slot's mapping and init data
                // first; DeleteModule then shifts the later slots; only after that are the tree
                // page and node told.
                if (!EtherCATSlaveHelper.DeleteSlaveInfo(moduleName, Convert.ToInt32(moduleIndex) - 1, _curNodeId, EtherCATHelper.GetServoNum(_controller))) return;
                // DeleteModule takes the 1-based slot and renumbers the grid rows after it.
                DeleteModule(Convert.ToInt32(moduleIndex));
                //外界接口删除板卡界面
                _deleteECATCardBoradPage?.Invoke(cardName, this.Name);
                //外界接口修改板卡信息
                EtherCATHelper.NodeModifyModel nodeModifyModel = new EtherCATHelper.NodeModifyModel
                {
                    NodeOperate = EtherCATHelper.NodeOperate.DeleteNode,
                    ParentName = this.Name,
                    CurrentModuleIndex = Convert.ToInt32(moduleIndex),
                    CurrentModuleName = moduleName
                };
                // The delete is reported with the slot number the card had before the rows were
                // renumbered.
                _modifyECATCardBoard?.Invoke(nodeModifyModel);
            }
            catch (Exception ex)
            {
                // Errors are logged and reported; steps already done by the helper are not undone.
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }


        /// <summary>
        /// 删除页面的具体操作
        /// </summary>
        public void DeleteModule(int slotNum)
        {
            // Later slots only need their indices shifted when the removed slot is not the last
            // one. This must run before the row is removed, while virSlotId still holds the full
            // list.
            if (slotNum != _selectedModuelDt.Rows.Count)
                RefreshCouplerCache(Convert.ToInt32(slotNum) - 1);
            // Row position slot - 1 matches slot numbering because rows are kept in slot order
            // with no gaps.
            _selectedModuelDt.Rows.RemoveAt(Convert.ToInt32(slotNum) - 1);
            foreach (DataRow item in _selectedModuelDt.Rows)
            {
                // Slot numbers above the removed slot drop by one so the numbering stays gap-free,
                // e.g. slots 1,2,3,4 minus slot 2 become 1,2,3.
                if (Convert.ToInt32(item[GlobalEtherCAT.SlotName].ToString()) > Convert.ToInt32(slotNum)) item[GlobalEtherCAT.SlotName] = Convert.ToInt32(item[GlobalEtherCAT.SlotName].ToString()) - 1;
            }
            // The rebind shows the renumbered rows before focus moves.
            refreshDataSource(_selectedModuelDt);
            // Focus moves to the row before the removed one, or to the first row when slot 1 was
            // removed.
            if (_selectedModuelDt.Rows.Count > 0) gridViewSelected.FocusedRowHandle = Convert.ToInt32(slotNum) - 2 >= 0 ? Convert.ToInt32(slotNum) - 2 : 0;

            // Only the tab that is visible is reloaded; the other tabs reload when they are
            // selected.
            XtraTabPage currentPage = inoSlaveTab.SelectedTabPage;
            // Only the visible tab is rebuilt, because the other tables reload on their next
            // selection.
            if (currentPage == tabSDO)
                refreshSdoData();
            else if (currentPage == tabPDO)
                refreshPdoData();
            else if (currentPage == tabIOMapping)
                refreshIOMapping();
        }

        /// <summary>
        /// DataGrid表格绘制函数
        /// </summary>
        private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // The same handler serves all five grids, so sender picks the view whose cell is being
            // drawn.
            GridView gridView = sender as GridView;
            // Tables without an IO column, such as the card lists and the SDO table, yield no
            // value here, so they are never bolded by this step.
            object pValue = gridView.GetRowCellValue(e.RowHandle, GlobalEtherCAT.IO);
            if (pValue != null)
            {
                // Rows whose IO text contains the INPUT or OUTPUT constant are drawn bold.
                if (pValue.ToString().Contains(GlobalEtherCAT.INPUT) || pValue.ToString().Contains(GlobalEtherCAT.OUTPUT))
                {
                    // FontStyleDelta adds bold on top of the cell's current font and leaves the
                    // other appearance settings alone.
                    e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
                }
            }
            // The focused row uses the focus look instead of the input/output colours.
            if (gridView.FocusedRowHandle == e.RowHandle)
                UIHelper.SetFocusedRowAppearance(e);
            else
            {
                // Rows without an index column stay uncoloured; this keeps the module lists plain.
                // Output rows are drawn in ColorG and all other rows in ColorR.
                pValue = gridView.GetRowCellValue(e.RowHandle, GlobalEtherCAT.IndexSubIndex);
                // The card-list tables have no index column, so their cells return here and keep
                // the default colours.
                if (pValue == null) return;
                // ColorR is set before the IO lookup, so SDO rows, which have an index column but
                // no IO column, are all drawn in ColorR.
                e.Appearance.BackColor = GlobalEtherCAT.ColorR;
                pValue = gridView.GetRowCellValue(e.RowHandle, GlobalEtherCAT.IO);
                if (pValue == null) return;
                // The lower-case "out" check matches the output constant, "output" and "OutB" text
                // alike.
                if (pValue.ToString().ToLower().Contains("out"))
                {
                    e.Appearance.BackColor = GlobalEtherCAT.ColorG;
                }
                else
                {
                    e.Appearance.BackColor = GlobalEtherCAT.ColorR;
                }
            }
        }

        /// <summary>
        /// 显示模块Detail子页面
        /// </summary>
        private void gridViewSelected_DoubleClick(object sender, EventArgs e)
        {
            // Handle values below zero (no row, group rows) are ignored.
            if (gridViewSelected.FocusedRowHandle >= 0)
            {
                // The slot and module name are read from the focused row as text.
                string slotNum = gridViewSelected.GetFocusedRowCellValue(GlobalEtherCAT.SlotName).ToString();
                string moduleName = gridViewSelected.GetFocusedRowCellValue(GlobalEtherCAT.ModuleSName).ToString();
                // This page name must match the name built in deleteModule, so the owner can close
                // the page when that card is removed.
                string cardName = this.Name + ":" + moduleName + "_" + slotNum;

                // The detail page receives the whole slave entry together with the 1-based slot
                // number.
                EtherCATCardBoardInfo modifyModel = new EtherCATCardBoardInfo
                {
                    SlotNum = Convert.ToInt32(slotNum),
                    CardInfo = _curSlave
                };
                // Nothing opens when no add delegate has been set.
                _addECATCardBoardPage?.Invoke(cardName, modifyModel);
            }
        }

        /// <summary>
        /// 设置选中节点
        /// </summary>
        private void gridViewSelected_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // A negative handle, such as when the grid has no rows, sends no selection.
            if (gridViewSelected.FocusedRowHandle >= 0)
            {
                string slotNum = gridViewSelected.GetFocusedRowCellValue(GlobalEtherCAT.SlotName).ToString();
                // The node name is built from the module name and its current slot, so renumbering
                // after a delete changes the names sent afterwards.
                string moduleName = gridViewSelected.GetFocusedRowCellValue(GlobalEtherCAT.ModuleSName).ToString();
                // Unlike the detail page name, this node name has no parent prefix; the node id
                // tells which coupler it belongs to.
                string cardName = moduleName + "_" + slotNum;
                //外界接口设置选中节点
                _setNodeSelected?.Invoke(cardName, _curNodeId);
            }
        }

        /// <summary>
        /// 显示IOMapping具体信息
        /// </summary>
        private void gridViewIOMapping_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // sender is the mapping grid view, since this handler is attached only there.
                if (sender == null) return;
                GridView gridView = sender as GridView;
                if (gridView == null) return;
                // The helper builds the dialog settings from the view, the slave and the mapping
                // entry; a null result opens no dialog.
                EtherCATIOMappingSetting mappingSetting = EtherCATSlaveHelper.EcatIoMappingSetting(gridView, _curSlave, _slaveMap);
                if (mappingSetting != null)
                {
                    // The dialog reports changes through updateVariableValue, which writes them
                    // into the mapping only when isUpdate is set.
                    using (var dialog = new EtherCATSetMappingParameter(mappingSetting, updateVariableValue))
                    {
                        // The dialog is modal, so updateVariableValue runs while it is open and
                        // the dialog is disposed afterwards.
                        dialog.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one logs the full exception text as a message.
                LogHelper.LogMessage(ex.ToString());
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }

        /// <summary>
        /// 刷新配置中SDO参数
        /// </summary>
        private void sDOStatusChanged(object sender, EventArgs e)
        {
            // Only "_1" buttons are wired to this handler, so sender is always the first button of
            // a pair.
            RadioButton r = sender as RadioButton;
            if (r == null) return;

            try
            {
                string controName = r.Name;
                int num = 0;
                // The pattern takes the first run of digits, so a name with no digits falls to the
                // error branch.
                string pattern = @"\d+";
                // The option number is the first run of digits in the control name, e.g.
                // "radioButton3_1" gives 3.
                Match match = Regex.Match(controName, pattern);
                if (match.Success)
                {
                    num = int.Parse(match.Value);
                    // Numbers beyond the option count are rejected before they are used as list
                    // positions.
                    if (num > GeneralValue.Count) throw new Exception(DTOTools.GTR("控件匹配出错"));
                }
                else throw new Exception(DTOTools.GTR("控件匹配出错"));

                string str;

                // r.Checked is the state of the "_1" button, which fires this handler both when it
                // gains and when it loses the check.
                bool b = r.Checked;

                // The "_1" button checked means "00"; unchecked (its "_2" partner checked) means
                // "01". This matches initGeneral, where 0 checks the first button.
                if (b) str = "00";
                else
                {
                    str = "01";
                    // Choosing the second button warns for every option except option 4.
                    if (num != 4) FieldBusLogger.PrintTranslatedWarning(DTOTools.GTR("设置成停止输出后，异常错误会导致模块工作异常"));
                }
                // GeneralValue and the init command are updated together, so the two stay in step.
                GeneralValue[num - 1] = str;

                // num - 1 turns the 1-based button number into the list position used in initData.
                Tuple<int, int> index = GlobalEtherCAT.GeneralIndexList[num - 1];
                // The same index/subindex pair as in initData is written back, so the change goes
                // straight into the slave's init commands.
                Initcmd cmd = _curSlave.coe.initcmds.Find(c => c.index == index.Item1 && c.subindex == index.Item2);
                // The new string replaces the init command's data, so the next SDO rebuild shows
                // the change.
                cmd.data = str;
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                // Any failure here is reported with a request to reopen the page, since the
                // buttons and the stored values may then disagree.
                FieldBusLogger.PrintTranslatedError(DTOTools.GTR("控件响应失败，请重启页面！") + "\r\n" + ex.Message);
            }

        }

        /// <summary>
        /// Adds binary, decimal and hex items to the SDO grid's row menu for value-column cells.
        /// Each item asks the helper to convert the visible column from the current base to the
        /// chosen one and records the new base only when the helper reports success. The items are
        /// created each time the menu opens, so they never pile up.
        /// </summary>
        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
            // Column-header and group-panel menus are left unchanged.
            if (e.MenuType == GridMenuType.Row)
            {
                // The base menu is added only for cells in the value column.
                if (e.HitInfo.Column == null || e.HitInfo.Column.FieldName != GlobalEtherCAT.ValueName) return;
                // The row menu can be null, in which case nothing is added.
                var menu = e.Menu;
                if (menu != null)
                {
                    var subItem1 = new DevExpress.Utils.Menu.DXMenuItem(DTOTools.GTR("二进制"));
                    // The lambda captures the view, so the conversion runs on the grid whose menu
                    // was opened.
                    subItem1.Click += (object s, EventArgs arg) =>
                    {
                        // The current base changes only when every cell converts. Otherwise
                        // refreshSdoData would format with a base the grid does not show.
                        if (EtherCATHelper.ConvertColumnDataToBase(view, (int)IBaseType.BIN, this._currentBaseType)) this._currentBaseType = (int)IBaseType.BIN;
                    };
                    var subItem2 = new DevExpress.Utils.Menu.DXMenuItem(DTOTools.GTR("十进制"));
                    subItem2.Click += (object s, EventArgs arg) =>
                    {
                        // Decimal output drops the prefix and padding, matching the decimal path
                        // of refreshSdoData.
                        if (EtherCATHelper.ConvertColumnDataToBase(view, (int)IBaseType.DEC, this._currentBaseType)) this._currentBaseType = (int)IBaseType.DEC;
                    };
                    var subItem3 = new DevExpress.Utils.Menu.DXMenuItem(DTOTools.GTR("十六进制"));
                    subItem3.Click += (object s, EventArgs arg) =>
                    {
                        // CARDBOARDNUM is used as the hex radix, the same value _currentBaseType
                        // starts with.
                        if (EtherCATHelper.ConvertColumnDataToBase(view, CARDBOARDNUM, this._currentBaseType)) this._currentBaseType = CARDBOARDNUM;
                    };
                    // The items are added in binary, decimal, hex order.
                    menu.Items.Add(subItem1);
                    menu.Items.Add(subItem2);
                    menu.Items.Add(subItem3);
                }
            }
        }
        #endregion
        /// <summary>
        /// 添加板卡委托绑定
        /// </summary>
        /// <param name="addECATCardBoardPage"></param>
        public void SetAddAction(Action<string, EtherCATCardBoardInfo> addECATCardBoardPage)
        {
            // Each setter replaces any delegate set before, so there is only one listener per
            // callback.
            _addECATCardBoardPage = addECATCardBoardPage;
        }

        public void SetDeleteAction(Action<string, string> deleteECATCardBoardPage)
        {
            // Receives the card page name and this control's name after a delete.
            _deleteECATCardBoradPage = deleteECATCardBoardPage;
        }

        /// <summary>
        /// 修改板卡委托绑定
        /// </summary>
        /// <param name="modifytyECATCardBoard"></param>
        public void ModifyCardBoardAction(Action<EtherCATHelper.NodeModifyModel> modifytyECATCardBoard)
        {
            // Receives the add and delete node changes.
            _modifyECATCardBoard = modifytyECATCardBoard;
        }

        /// <summary>
        /// 设置选中节点委托绑定
        /// </summary>
        /// <param name="setNodeSelected"></param>
        public void SetNodeSelected(Action<string, int> setNodeSelected)
        {
            // Receives the node name and node id on each focus change in the selected-card grid.
            _setNodeSelected = setNodeSelected;
        }

        #region 辅助功能函数
        /// <summary>
        /// 刷新板卡窗口，使得显示与后台交互统一
        /// </summary>
        private void refreshDataSource(DataTable sourceTable)
        {
            // Clearing DataSource first forces the grid to rebind to the same table after rows
            // change.
            GridCtrlSelected.DataSource = null;
            // Clearing DataSource first makes the grid rebind to the same table.
            GridCtrlSelected.DataSource = sourceTable;
            // Column auto-width is set again after each rebind so the two columns fill the grid.
            this.gridViewSelected.OptionsView.ColumnAutoWidth = true;
        }

        /// <summary>
        /// 添加板卡功能函数
        /// </summary>
        /// <param name="moduleName">板卡名称</param>
        /// <param name="index">板卡号</param>
        private bool addSlaveInfo(string moduleName, int index)
        {
            // The card template is found by display name, and the first match is used.
            CGL20Card cardInfo = GlobalEtherCAT.ECATCardBoardsDictionary.Find(c => c.Info.Name.Data == moduleName);

            if (cardInfo == null)
            {
                MessageBoxHelper.ShowDialogError(DTOTools.GTR("板卡信息获取失败！"));
                return false;
            }
            // Cards over the limit for their product code are rejected before any cache is
            // changed.
            if (EtherCATHelper.IsOverLimit(cardInfo.Info.Productcode)) return false;
            // The input PDO is added before the output PDO, which fixes their order in the slave's
            // PDO list.
            List<Pdo> pdos = new List<Pdo>();
            // index is the 0-based slot, from which GetPdoInfo shifts the PDO and entry indices.
            if (cardInfo.TxPdo != null) pdos.Add(GetPdoInfo(cardInfo.TxPdo, index, GlobalData.FieldBusIOType.FieldBusIOIn));
            if (cardInfo.RxPdo != null) pdos.Add(GetPdoInfo(cardInfo.RxPdo, index, GlobalData.FieldBusIOType.FieldBusIOOut));
            foreach (Pdo pdo in pdos)
            {
                if (pdo == null) continue;
                // The mapping cache is updated before each PDO is added, so a failed mapping leaves
                // that PDO out of the PDO list.
                if (!EtherCATSlaveHelper.ModifyAddMappingCache(pdo, _slaveMap.u16SlaveIndex)) return false;
                // A PDO is added to the slave's list only after its mapping entry is in place.
                _curSlave.pdos.Add(pdo);
            }
            // The product code text is parsed as decimal, and deleteSlaveInfo and
            // RefreshCouplerCache turn the int back into text for lookups.
            int productCode = Convert.ToInt32(cardInfo.Info.Productcode);
            // The product code is appended, so virSlotId index n is slot n and stays in step with
            // the grid rows.
            _curSlave.virSlotId.Add(productCode);
            // The card's init commands are appended at the end, following the per-slot block
            // layout used for deletion.
            _curSlave.coe.initcmds.AddRange(EtherCATSlaveConfig.GetCoEInfo(cardInfo.initcmds.List, index));

            // true tells addModule to add the grid row and notify the owner.
            return true;
        }

        /// <summary>
        /// Builds a Pdo for a 0-based slot from a card's TxPdo or RxPdo template; the type argument
        /// picks which cast is tried, and a wrong object type returns null, which addSlaveInfo
        /// skips. The entries come from the config helper for that slot, BitLength is the sum of
        /// their bit lengths, and the PDO index is the template index plus 8 per slot, stored in
        /// upper-case hex with the "#x" prefix so that later string matches find it.
        /// </summary>
        public Pdo GetPdoInfo(object pdoData, int index, GlobalData.FieldBusIOType type)
        {
            if (type == GlobalData.FieldBusIOType.FieldBusIOIn)
            {
                CTxPdo pdo = pdoData as CTxPdo;
                if (pdo == null) return null;
                // The helper gives the slot's shifted entry list, which is also used for the bit
                // sum below.
                List<Entry> lsttemp = EtherCATSlaveConfig.GetTxPdoEntryInfo(pdo, index);
                int currentIndex;
                int byteLen = 0;
                // BitLength is the sum of the entry bit lengths, although the variable is named
                // byteLen.
                foreach (Entry item in lsttemp)
                    byteLen += item.bitlen;
                // The "#x" prefix is removed so that the text parses as base 16.
                string tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.DeletePrefix, pdo.Index.Value, "#x");
                // PDO indices step by 8 per slot, e.g. base 0x1A00 in slot 2 becomes 0x1A10. Entry
                // indices use the 64 step instead.
                currentIndex = Convert.ToInt32(tempValue, CARDBOARDNUM) + index * 8;
                // The flag, SM and slot fields are copied from the template as they are; only the
                // index text depends on the slot.
                Pdo result = new Pdo
                {
                    type = GlobalEtherCAT.TXPDO,
                    Fixed = Convert.ToBoolean(pdo.Fixed),
                    mandatory = Convert.ToBoolean(pdo.Mandatory),
                    sm = Convert.ToInt32(pdo.Sm),
                    exitctrlorstsword = Convert.ToInt32(pdo.Exitctrlorstsword),
                    slotidx = Convert.ToInt32(pdo.Slotidx),
                    index = new SyvaTia.Model.Index
                    {
                        dependonslot = Convert.ToBoolean(pdo.Index.DependOnSlot),
                        selected = Convert.ToInt32(pdo.Index.Selected),
                        value = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.ADDPrefix, Convert.ToString(currentIndex, CARDBOARDNUM).ToUpper(), "#x")
                    },
                    name = pdo.Name,
                    entries = lsttemp,
                    BitLength = byteLen
                };

                // The Pdo is not yet in any list; the caller adds it after its mapping succeeds.
                return result;
            }
            else
            {
                CRxPdo pdo1 = pdoData as CRxPdo;
                if (pdo1 == null) return null;
                // The output branch mirrors the input branch, using the RxPdo entry helper.
                List<Entry> lsttemp = EtherCATSlaveConfig.GetRxPdoEntryInfo(pdo1, index);
                int currentIndex;
                int byteLen = 0;
                foreach (Entry item in lsttemp)
                    byteLen += item.bitlen;
                string tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.DeletePrefix, pdo1.Index.Value, "#x");
                // For example, template index 0x1600 in 0-based slot 1 becomes 0x1608.
                currentIndex = Convert.ToInt32(tempValue, CARDBOARDNUM) + index * 8;
                Pdo result = new Pdo
                {
                    type = GlobalEtherCAT.RXPDO,
                    Fixed = Convert.ToBoolean(pdo1.Fixed),
                    mandatory = Convert.ToBoolean(pdo1.Mandatory),
                    sm = Convert.ToInt32(pdo1.Sm),
                    exitctrlorstsword = Convert.ToInt32(pdo1.Exitctrlorstsword),
                    slotidx = Convert.ToInt32(pdo1.Slotidx),
                    index = new SyvaTia.Model.Index
                    {
                        dependonslot = Convert.ToBoolean(pdo1.Index.DependOnSlot),
                        selected = Convert.ToInt32(pdo1.Index.Selected),
                        value = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.ADDPrefix, Convert.ToString(currentIndex, CARDBOARDNUM).ToUpper(), "#x")
                    },
                    name = pdo1.Name,
                    entries = lsttemp,
                    BitLength = byteLen
                };

                // Same shape as the input result, so both kinds go through the same deletion and
                // shift code.
                return result;
            }
        }

        /// <summary>
        /// 删除板卡功能函数
        /// </summary>
        /// <param name="moduleName">板卡名称</param>
        /// <param name="slotNum">板卡号</param>
        private bool deleteSlaveInfo(string moduleName, int slotNum)
        {
            // Looks up the same card template by name as addSlaveInfo does.
            CGL20Card cardInfo = GlobalEtherCAT.ECATCardBoardsDictionary.Find(c => c.Info.Name.Data == moduleName);

            if (cardInfo == null)
            {
                MessageBoxHelper.ShowDialogError(DTOTools.GTR("板卡信息获取失败！"));
                return false;
            }
            if (cardInfo.TxPdo != null)
            {
                // The first template entry's index serves as the card's key for both the mapping
                // cache and the PDO list.
                string tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.DeletePrefix, cardInfo.TxPdo.Entries[0].Index.Value, "#x");
                // Object indices for a card's entries step by 64 per slot, e.g. slot 2 adds 128 to
                // the card's base entry index.
                int currentIndex = Convert.ToInt32(tempValue, CARDBOARDNUM) + slotNum * 64;
                // The mapping entry is removed before the PDO, and a failure stops the delete with
                // the slot's PDOs and init commands left in place.
                if (!EtherCATSlaveHelper.ModifyDelMappingCache(_slaveMap.u16SlaveIndex, currentIndex)) return false;
                tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.ADDPrefix, Convert.ToString(currentIndex, CARDBOARDNUM).ToUpper(), "#x");
                // PDOs are matched by exact text, so the key must use the same upper-case "#x"
                // format that GetPdoInfo produces.
                _curSlave.pdos.RemoveAll(item => item.entries[0].index.value == tempValue);
            }
            if (cardInfo.RxPdo != null)
            {
                string tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.DeletePrefix, cardInfo.RxPdo.Entries[0].Index.Value, "#x");
                int currentIndex = Convert.ToInt32(tempValue, CARDBOARDNUM) + slotNum * 64;
                if (!EtherCATSlaveHelper.ModifyDelMappingCache(_slaveMap.u16SlaveIndex, currentIndex)) return false;
                tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.ADDPrefix, Convert.ToString(currentIndex, CARDBOARDNUM).ToUpper(), "#x");
                // The output PDOs of this slot are removed with the same key rule.
                _curSlave.pdos.RemoveAll(item => item.entries[0].index.value == tempValue);
            }
            // Init commands are laid out as the coupler block first, then one block per slot in
            // slot order. The start of slot k is the coupler count plus the counts of slots 1..k.
            // Example: counts 18, 4, 6 give slot 2 a start of 22 and a length of 6.
            int startIndex = GlobalEtherCAT.ProductInitCmdsCount["284430336"];
            // The loop adds the block sizes of slots 0..slotNum-1, read from virSlotId entries
            // 1..slotNum.
            for (int i = 0; i < slotNum; i++)
                startIndex += GlobalEtherCAT.ProductInitCmdsCount[Convert.ToString(_curSlave.virSlotId[i + 1])];
            // The removed block's length comes from this slot's product code, so virSlotId must
            // still hold it here.
            int initialCmdSize = GlobalEtherCAT.ProductInitCmdsCount[Convert.ToString(_curSlave.virSlotId[slotNum + 1])];
            _curSlave.coe.initcmds.RemoveRange(startIndex, initialCmdSize);
            // The slot is removed from virSlotId last, because the two lookups above need it.
            _curSlave.virSlotId.RemoveAt(slotNum + 1);

            return true;
        }

        /// <summary>
        /// 刷新耦合器对象
        /// </summary>
        /// <param name="slotNum">删除的板卡号</param>
        public void RefreshCouplerCache(int slotNum)
        {
            // Any failure is logged and reported, and the shifts done so far stay in place.
            try
            {
                #region 删除InitialCmd中对应板卡项

                // Same block layout as in deleteSlaveInfo. The sum of the coupler block and the
                // earlier slots gives the first init command that belongs to the removed slot.
                int startIndex = GlobalEtherCAT.ProductInitCmdsCount["284430336"];
                for (int i = 0; i < slotNum; i++)
                    startIndex += GlobalEtherCAT.ProductInitCmdsCount[Convert.ToString(_curSlave.virSlotId[i + 1])];

                // Every init command from the removed slot's block to the end moves down one slot
                // step of 64.
                for (int i = startIndex; i < _curSlave.coe.initcmds.Count; i++)
                {
                    // Every later init command moves down by one slot step, while its data stays
                    // the same.
                    Initcmd item = _curSlave.coe.initcmds[i];
                    // Cards start at an offset of 64, so the slot step here is also 64.
                    item.index -= 64;//板卡是从偏移64开始所以这里也需要-64
                }
                #endregion

                #region 根据Slave下板卡刷新映射信息
                // One template copy per card after the removed slot, in slot order.
                List<CGL20Card> lstCard = new List<CGL20Card>();
                // Cards after the removed slot are copied from the card dictionary to get their
                // base entry indices. virSlotId still includes the removed slot at this point.
                for (int i = slotNum + 1; i < _curSlave.virSlotId.Count; i++)
                {
                    // Templates are matched by product code as int, the same form stored in
                    // virSlotId.
                    var cardInfo = GlobalEtherCAT.ECATCardBoardsDictionary.FirstOrDefault(item => Convert.ToInt32(item.Info.Productcode) == _curSlave.virSlotId[i]);
                    // The copy gives a template whose entry indices can be read without touching
                    // the shared dictionary.
                    lstCard.Add(EtherCATSlaveHelper.CopyXmlObjectInfo<CGL20Card>(cardInfo));
                }

                // The mapping entry is looked up again by slave index, so the entries edited below
                // are those held in the global mapping list.
                EcatSlaveMap map = GlobalEtherCAT.EtherCATMappingInfo.Find(c => c.u16SlaveIndex == _slaveMap.u16SlaveIndex);

                // List position i holds the card in 0-based slot slotNum + 1 + i.
                for (int i = 0; i < lstCard.Count; i++)
                {
                    #region 先删除IO映射信息并保存
                    if (lstCard[i].TxPdo != null)
                    {
                        // The template's first entry index is the base that the per-slot offset is
                        // added to.
                        string tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.DeletePrefix, lstCard[i].TxPdo.Entries[0].Index.Value, "#x");
                        // A card at list position i sits in slot slotNum + 1 + i (zero-based), so
                        // its current entry index is its base index plus that slot times 64.
                        int curIndex = Convert.ToInt32(tempValue, CARDBOARDNUM) + (slotNum + 1 + i) * 64;
                        // The key is built in the same upper-case "#x" text that GetPdoInfo
                        // writes.
                        tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.ADDPrefix, Convert.ToString(curIndex, CARDBOARDNUM).ToUpper(), "#x");

                        // PDOs are matched by the text of their first entry index.
                        List<Pdo> lstPDO = _curSlave.pdos.FindAll(item => item.entries[0].index.value == tempValue);

                        // The PDOs and mapping entries are collected before any index changes,
                        // while they still match the old index.
                        List<EcatEntryInfo> lstEntries = map.pstSlavePdoMapping.FindAll(item => item.u16Index == curIndex);

                        // Each later card moves down by one slot: entry indices by 64, and PDO
                        // indices by 8 below.
                        curIndex -= 64;
                        // For example, base 0x6000 at 0-based slot 1 is 0x6040 and becomes 0x6000
                        // after the shift.
                        tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.ADDPrefix, Convert.ToString(curIndex, CARDBOARDNUM).ToUpper(), "#x");

                        foreach (Pdo item in lstPDO)
                        {
                            // Every entry of a matched PDO gets the same new index text, since a
                            // card's entries share one index.
                            foreach (Entry info in item.entries)
                                info.index.value = tempValue;
                        }

                        // The mapping entries found under the old index now take the new one, so
                        // the I/O mapping lookup still finds them.
                        foreach (EcatEntryInfo item in lstEntries)
                            item.u16Index = Convert.ToUInt16(curIndex);

                        //重新添加
                        foreach (Pdo item in lstPDO)
                        {
                            // The PDO's own index goes through the same prefix removal and parse
                            // as in GetPdoInfo.
                            tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.DeletePrefix, item.index.value, "#x");
                            // The PDO index moves down by 8, the per-slot step used in GetPdoInfo.
                            curIndex = Convert.ToInt32(tempValue, CARDBOARDNUM) - 8;
                            tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.ADDPrefix, Convert.ToString(curIndex, CARDBOARDNUM).ToUpper(), "#x");
                            // The shifted PDO index replaces the old text in place.
                            item.index.value = tempValue;
                        }

                    }
                    // The output side goes through the same collect-then-shift steps as the input
                    // side.
                    if (lstCard[i].RxPdo != null)
                    {
                        string tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.DeletePrefix, lstCard[i].RxPdo.Entries[0].Index.Value, "#x");
                        // Same shift as for TxPdo, applied to the output side.
                        int curIndex = Convert.ToInt32(tempValue, CARDBOARDNUM) + (slotNum + 1 + i) * 64;
                        tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.ADDPrefix, Convert.ToString(curIndex, CARDBOARDNUM).ToUpper(), "#x");

                        // Matching uses the output template's first entry index, the key
                        // deleteSlaveInfo uses for outputs.
                        List<Pdo> lstPDO = _curSlave.pdos.FindAll(item => item.entries[0].index.value == tempValue);

                        List<EcatEntryInfo> lstEntries = map.pstSlavePdoMapping.FindAll(item => item.u16Index == curIndex);

                        // Entry indices move down 64 per slot on the output side too.
                        curIndex -= 64;
                        tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.ADDPrefix, Convert.ToString(curIndex, CARDBOARDNUM).ToUpper(), "#x");

                        foreach (Pdo item in lstPDO)
                        {
                            foreach (Entry info in item.entries)
                                info.index.value = tempValue;
                        }

                        // The output mapping entries are moved to the new index the same way.
                        foreach (EcatEntryInfo item in lstEntries)
                            item.u16Index = Convert.ToUInt16(curIndex);


                        //重新添加
                        foreach (Pdo item in lstPDO)
                        {
                            tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.DeletePrefix, item.index.value, "#x");
                            curIndex = Convert.ToInt32(tempValue, CARDBOARDNUM) - 8;
                            tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.ADDPrefix, Convert.ToString(curIndex, CARDBOARDNUM).ToUpper(), "#x");
                            // Output PDO indices also drop by 8, one slot step.
                            item.index.value = tempValue;
                        }
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception e)
            {
                // The message names the card delete, since this method runs as part of it.
                LogHelper.LogException(e);
                FieldBusLogger.PrintTranslatedError(DTOTools.GTR("删除板卡时出现异常！") + "\r\n" + e.Message);
            }
        }

        /// <summary>
        /// 更新变量值
        /// </summary>
        /// <param name="model"></param>
        private void updateVariableValue(EtherCATIOMappingUpdate model)
        {
            try
            {
                if (model == null) return;
                // The dialog can return without changes; only a set isUpdate flag writes into the
                // mapping.
                if (!model.isUpdate) return;
                //取得相应组合的初始化变量数据
                EtherCATSlaveHelper.UpdateIoMapping(model, gridViewIOMapping, _curSlave, _slaveMap);
            }
            catch (Exception e)
            {
                // Failures are logged as full text and reported, and the dialog stays open.
                LogHelper.LogMessage(e.ToString());
                FieldBusLogger.PrintTranslatedError(e.Message);
            }
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Remains null unless the designer adds components, so Dispose checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private InoTableLayoutPanel inoPanel;
        /// <summary>
        /// Holds the six pages; SelectedPageChanged on it drives the lazy table rebuilds.
        /// </summary>
        private InoXtraTabControl inoSlaveTab;
        private DevExpress.XtraTab.XtraTabPage tabInfo;
        private DevExpress.XtraTab.XtraTabPage tabCardBoard;
        private DevExpress.XtraTab.XtraTabPage tabSDO;
        private DevExpress.XtraTab.XtraTabPage tabPDO;
        private DevExpress.XtraTab.XtraTabPage tabIOMapping;
        /// <summary>
        /// Its page is hidden in initPanel, but its radio buttons still hold the option states.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.LabelControl labelNameECAT;
        private DevExpress.XtraEditors.LabelControl labelInstruction;
        private DevExpress.XtraEditors.LabelControl labelPlate;
        private DevExpress.XtraEditors.LabelControl labelVersion;
        private DevExpress.XtraEditors.LabelControl labelID;
        private DevExpress.XtraEditors.LabelControl labelType;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.LabelControl labelModelID;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.LabelControl labelSupplier;
        private DevExpress.XtraEditors.LabelControl labelGroup;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        private DevExpress.XtraEditors.LabelControl labelControl52;
        private DevExpress.XtraEditors.LabelControl labelControl53;
        private DevExpress.XtraEditors.LabelControl labelControl54;
        private DevExpress.XtraGrid.GridControl gridControlSDO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSDO;
        private DevExpress.XtraGrid.GridControl gridControlPDO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPDO;
        private Braneza.DralaRaLab.UI.View.RenroRix gridIOMapping;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewIOMapping;
        private InoTableLayoutPanel inoTableGeneral;
        private InoGroupControl inoGroupControl4;
        private InoTableLayoutPanel inoTableLayoutPanel4;
        /// <summary>
        /// The radio-button names must keep the "radioButton{n}_{1|2}" pattern, with n matching the
        /// GeneralIndexList position, because the code finds them by name.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton4_2;
        private System.Windows.Forms.RadioButton radioButton4_1;
        private InoGroupControl inoGroupControl1;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButton1_2;
        private System.Windows.Forms.RadioButton radioButton1_1;
        private InoGroupControl inoGroupControl3;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private System.Windows.Forms.RadioButton radioButton3_2;
        private System.Windows.Forms.RadioButton radioButton3_1;
        private InoGroupControl inoGroupControl2;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private System.Windows.Forms.RadioButton radioButton2_2;
        private System.Windows.Forms.RadioButton radioButton2_1;
        private InoTableLayoutPanel inoTableLayoutPanel5;
        /// <summary>
        /// Clicks on this button run addModule, and btn_Delete runs deleteModule, once DoDataBind
        /// has run.
        /// </summary>
        private InoSimpleButton btn_Add;
        private InoSimpleButton btn_Delete;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSelected;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCanSelect;
        /// <summary>
        /// Shows the fitted cards bound to _selectedModuelDt; GridCtrlCanSelect shows the available
        /// templates.
        /// </summary>
        private Braneza.DralaRaLab.UI.View.RenroRix GridCtrlSelected;
        private Braneza.DralaRaLab.UI.View.RenroRix GridCtrlCanSelect;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, if any, before the base control releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control, adds the six tab pages with the info page selected,
        /// and names the radio buttons that DoDataBind and initGeneral look up. Since the info page
        /// starts selected, the SDO, PDO and mapping tables stay empty until their tab is first
        /// chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.inoPanel = new InoTableLayoutPanel();
            this.inoSlaveTab = new InoXtraTabControl();
            this.tabInfo = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.labelNameECAT = new DevExpress.XtraEditors.LabelControl();
            this.labelInstruction = new DevExpress.XtraEditors.LabelControl();
            this.labelPlate = new DevExpress.XtraEditors.LabelControl();
            this.labelVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelID = new DevExpress.XtraEditors.LabelControl();
            this.labelType = new DevExpress.XtraEditors.LabelControl();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.labelModelID = new DevExpress.XtraEditors.LabelControl();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.labelSupplier = new DevExpress.XtraEditors.LabelControl();
            this.labelGroup = new DevExpress.XtraEditors.LabelControl();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl48 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl49 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl50 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl51 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl52 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl53 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl54 = new DevExpress.XtraEditors.LabelControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.inoTableGeneral = new InoTableLayoutPanel();
            this.inoGroupControl4 = new InoGroupControl();
            this.inoTableLayoutPanel4 = new InoTableLayoutPanel();
            this.radioButton4_2 = new System.Windows.Forms.RadioButton();
            this.radioButton4_1 = new System.Windows.Forms.RadioButton();
            this.inoGroupControl1 = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.radioButton1_2 = new System.Windows.Forms.RadioButton();
            this.radioButton1_1 = new System.Windows.Forms.RadioButton();
            this.inoGroupControl3 = new InoGroupControl();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            this.radioButton3_2 = new System.Windows.Forms.RadioButton();
            this.radioButton3_1 = new System.Windows.Forms.RadioButton();
            this.inoGroupControl2 = new InoGroupControl();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.radioButton2_2 = new System.Windows.Forms.RadioButton();
            this.radioButton2_1 = new System.Windows.Forms.RadioButton();
            this.tabCardBoard = new DevExpress.XtraTab.XtraTabPage();
            this.inoTableLayoutPanel5 = new InoTableLayoutPanel();
            this.btn_Add = new InoSimpleButton();
            this.btn_Delete = new InoSimpleButton();
            this.GridCtrlSelected = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewSelected = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridCtrlCanSelect = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewCanSelect = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabSDO = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlSDO = new DevExpress.XtraGrid.GridControl();
            this.gridViewSDO = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPDO = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlPDO = new DevExpress.XtraGrid.GridControl();
            this.gridViewPDO = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabIOMapping = new DevExpress.XtraTab.XtraTabPage();
            this.gridIOMapping = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewIOMapping = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.inoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoSlaveTab)).BeginInit();
            this.inoSlaveTab.SuspendLayout();
            this.tabInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.inoTableGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl4)).BeginInit();
            this.inoGroupControl4.SuspendLayout();
            this.inoTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl1)).BeginInit();
            this.inoGroupControl1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl3)).BeginInit();
            this.inoGroupControl3.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl2)).BeginInit();
            this.inoGroupControl2.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.tabCardBoard.SuspendLayout();
            this.inoTableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCtrlSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridCtrlCanSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCanSelect)).BeginInit();
            this.tabSDO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSDO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSDO)).BeginInit();
            this.tabPDO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPDO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPDO)).BeginInit();
            this.tabIOMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridIOMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIOMapping)).BeginInit();
            this.SuspendLayout();
            // 
            // inoPanel
            // 
            this.inoPanel.AutoSize = true;
            this.inoPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoPanel.ColumnCount = 1;
            this.inoPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoPanel.Controls.Add(this.inoSlaveTab, 0, 0);
            this.inoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoPanel.Location = new System.Drawing.Point(0, 0);
            this.inoPanel.Margin = new System.Windows.Forms.Padding(0);
            this.inoPanel.Name = "inoPanel";
            this.inoPanel.Padding = new System.Windows.Forms.Padding(5);
            this.inoPanel.RowCount = 1;
            this.inoPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoPanel.Size = new System.Drawing.Size(970, 663);
            this.inoPanel.TabIndex = 0;
            // 
            // inoSlaveTab
            // 
            this.inoSlaveTab.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inoSlaveTab.AppearancePage.Header.Options.UseFont = true;
            this.inoSlaveTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoSlaveTab.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
            this.inoSlaveTab.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.inoSlaveTab.Location = new System.Drawing.Point(8, 8);
            this.inoSlaveTab.Name = "inoSlaveTab";
            this.inoSlaveTab.SelectedTabPage = this.tabInfo;
            this.inoSlaveTab.Size = new System.Drawing.Size(954, 647);
            this.inoSlaveTab.TabIndex = 0;
            this.inoSlaveTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabInfo,
            this.tabGeneral,
            this.tabCardBoard,
            this.tabSDO,
            this.tabPDO,
            this.tabIOMapping});
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.groupControl1);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.Size = new System.Drawing.Size(841, 645);
            this.tabInfo.Text = UITools.GTR("信息");
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl1.Controls.Add(this.tableLayoutPanel7);
            this.groupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControl1.Location = new System.Drawing.Point(2, 2);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(444, 250);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = UITools.GTR("概括：");
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.Controls.Add(this.labelNameECAT, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelInstruction, 2, 7);
            this.tableLayoutPanel7.Controls.Add(this.labelPlate, 2, 6);
            this.tableLayoutPanel7.Controls.Add(this.labelVersion, 2, 5);
            this.tableLayoutPanel7.Controls.Add(this.labelID, 2, 4);
            this.tableLayoutPanel7.Controls.Add(this.labelType, 2, 3);
            this.tableLayoutPanel7.Controls.Add(this.labelControl35, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelControl30, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelControl32, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.labelControl33, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.labelControl36, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.labelControl37, 0, 5);
            this.tableLayoutPanel7.Controls.Add(this.labelModelID, 0, 6);
            this.tableLayoutPanel7.Controls.Add(this.labelControl39, 0, 7);
            this.tableLayoutPanel7.Controls.Add(this.labelSupplier, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelGroup, 2, 2);
            this.tableLayoutPanel7.Controls.Add(this.labelControl47, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelControl48, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelControl49, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.labelControl50, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.labelControl51, 1, 4);
            this.tableLayoutPanel7.Controls.Add(this.labelControl52, 1, 5);
            this.tableLayoutPanel7.Controls.Add(this.labelControl53, 1, 6);
            this.tableLayoutPanel7.Controls.Add(this.labelControl54, 1, 7);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(15, 24);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 9;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.Size = new System.Drawing.Size(427, 224);
            this.tableLayoutPanel7.TabIndex = 2;
            // 
            // labelNameECAT
            // 
            this.labelNameECAT.Location = new System.Drawing.Point(50, 2);
            this.labelNameECAT.Margin = new System.Windows.Forms.Padding(2);
            this.labelNameECAT.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelNameECAT.Name = "labelNameECAT";
            this.labelNameECAT.Size = new System.Drawing.Size(375, 24);
            this.labelNameECAT.TabIndex = 16;
            this.labelNameECAT.Text = UITools.GTR("EtherCAT-SlaveStation");
            // 
            // labelInstruction
            // 
            this.labelInstruction.Location = new System.Drawing.Point(50, 198);
            this.labelInstruction.Margin = new System.Windows.Forms.Padding(2);
            this.labelInstruction.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelInstruction.Name = "labelInstruction";
            this.labelInstruction.Size = new System.Drawing.Size(375, 24);
            this.labelInstruction.TabIndex = 15;
            this.labelInstruction.Text = UITools.GTR("EtherCAT-SlaveStation");
            // 
            // labelPlate
            // 
            this.labelPlate.Location = new System.Drawing.Point(50, 170);
            this.labelPlate.Margin = new System.Windows.Forms.Padding(2);
            this.labelPlate.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelPlate.Name = "labelPlate";
            this.labelPlate.Size = new System.Drawing.Size(375, 24);
            this.labelPlate.TabIndex = 15;
            this.labelPlate.Text = UITools.GTR("Slave");
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(50, 142);
            this.labelVersion.Margin = new System.Windows.Forms.Padding(2);
            this.labelVersion.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(375, 24);
            this.labelVersion.TabIndex = 15;
            this.labelVersion.Text = UITools.GTR("Revision = 00000000");
            // 
            // labelID
            // 
            this.labelID.Location = new System.Drawing.Point(50, 114);
            this.labelID.Margin = new System.Windows.Forms.Padding(2);
            this.labelID.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(375, 24);
            this.labelID.TabIndex = 15;
            this.labelID.Text = UITools.GTR("100000");
            // 
            // labelType
            // 
            this.labelType.Location = new System.Drawing.Point(50, 86);
            this.labelType.Margin = new System.Windows.Forms.Padding(2);
            this.labelType.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(375, 24);
            this.labelType.TabIndex = 15;
            this.labelType.Text = UITools.GTR("0");
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(2, 2);
            this.labelControl35.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl35.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(24, 24);
            this.labelControl35.TabIndex = 6;
            this.labelControl35.Text = UITools.GTR("名称");
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(2, 30);
            this.labelControl30.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl30.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(36, 24);
            this.labelControl30.TabIndex = 7;
            this.labelControl30.Text = UITools.GTR("供应商");
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(2, 58);
            this.labelControl32.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl32.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(12, 24);
            this.labelControl32.TabIndex = 8;
            this.labelControl32.Text = UITools.GTR("组");
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(2, 86);
            this.labelControl33.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl33.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(24, 24);
            this.labelControl33.TabIndex = 9;
            this.labelControl33.Text = UITools.GTR("类型");
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(2, 114);
            this.labelControl36.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl36.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(12, 24);
            this.labelControl36.TabIndex = 10;
            this.labelControl36.Text = UITools.GTR("ID");
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(2, 142);
            this.labelControl37.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl37.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(24, 24);
            this.labelControl37.TabIndex = 11;
            this.labelControl37.Text = UITools.GTR("版本");
            // 
            // labelModelID
            // 
            this.labelModelID.Location = new System.Drawing.Point(2, 170);
            this.labelModelID.Margin = new System.Windows.Forms.Padding(2);
            this.labelModelID.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelModelID.Name = "labelModelID";
            this.labelModelID.Size = new System.Drawing.Size(36, 24);
            this.labelModelID.TabIndex = 12;
            this.labelModelID.Text = UITools.GTR("板块号");
            // 
            // labelControl39
            // 
            this.labelControl39.Location = new System.Drawing.Point(2, 198);
            this.labelControl39.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl39.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(24, 24);
            this.labelControl39.TabIndex = 13;
            this.labelControl39.Text = UITools.GTR("说明");
            // 
            // labelSupplier
            // 
            this.labelSupplier.Location = new System.Drawing.Point(50, 30);
            this.labelSupplier.Margin = new System.Windows.Forms.Padding(2);
            this.labelSupplier.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelSupplier.Name = "labelSupplier";
            this.labelSupplier.Size = new System.Drawing.Size(375, 24);
            this.labelSupplier.TabIndex = 4;
            this.labelSupplier.Text = UITools.GTR("Braneza");
            // 
            // labelGroup
            // 
            this.labelGroup.Location = new System.Drawing.Point(50, 58);
            this.labelGroup.Margin = new System.Windows.Forms.Padding(2);
            this.labelGroup.MinimumSize = new System.Drawing.Size(375, 24);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(375, 24);
            this.labelGroup.TabIndex = 14;
            this.labelGroup.Text = UITools.GTR("Slave");
            // 
            // labelControl47
            // 
            this.labelControl47.Location = new System.Drawing.Point(42, 2);
            this.labelControl47.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl47.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(4, 24);
            this.labelControl47.TabIndex = 17;
            this.labelControl47.Text = UITools.GTR(":");
            // 
            // labelControl48
            // 
            this.labelControl48.Location = new System.Drawing.Point(42, 30);
            this.labelControl48.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl48.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl48.Name = "labelControl48";
            this.labelControl48.Size = new System.Drawing.Size(4, 24);
            this.labelControl48.TabIndex = 18;
            this.labelControl48.Text = UITools.GTR(":");
            // 
            // labelControl49
            // 
            this.labelControl49.Location = new System.Drawing.Point(42, 58);
            this.labelControl49.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl49.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl49.Name = "labelControl49";
            this.labelControl49.Size = new System.Drawing.Size(4, 24);
            this.labelControl49.TabIndex = 19;
            this.labelControl49.Text = UITools.GTR(":");
            // 
            // labelControl50
            // 
            this.labelControl50.Location = new System.Drawing.Point(42, 86);
            this.labelControl50.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl50.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl50.Name = "labelControl50";
            this.labelControl50.Size = new System.Drawing.Size(4, 24);
            this.labelControl50.TabIndex = 20;
            this.labelControl50.Text = UITools.GTR(":");
            // 
            // labelControl51
            // 
            this.labelControl51.Location = new System.Drawing.Point(42, 114);
            this.labelControl51.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl51.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl51.Name = "labelControl51";
            this.labelControl51.Size = new System.Drawing.Size(4, 24);
            this.labelControl51.TabIndex = 21;
            this.labelControl51.Text = UITools.GTR(":");
            // 
            // labelControl52
            // 
            this.labelControl52.Location = new System.Drawing.Point(42, 142);
            this.labelControl52.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl52.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl52.Name = "labelControl52";
            this.labelControl52.Size = new System.Drawing.Size(4, 24);
            this.labelControl52.TabIndex = 22;
            this.labelControl52.Text = UITools.GTR(":");
            // 
            // labelControl53
            // 
            this.labelControl53.Location = new System.Drawing.Point(42, 170);
            this.labelControl53.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl53.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl53.Name = "labelControl53";
            this.labelControl53.Size = new System.Drawing.Size(4, 24);
            this.labelControl53.TabIndex = 23;
            this.labelControl53.Text = UITools.GTR(":");
            // 
            // labelControl54
            // 
            this.labelControl54.Location = new System.Drawing.Point(42, 198);
            this.labelControl54.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl54.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControl54.Name = "labelControl54";
            this.labelControl54.Size = new System.Drawing.Size(4, 24);
            this.labelControl54.TabIndex = 24;
            this.labelControl54.Text = UITools.GTR(":");
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.inoTableGeneral);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(841, 645);
            this.tabGeneral.Text = UITools.GTR("一般配置");
            // 
            // inoTableGeneral
            // 
            this.inoTableGeneral.AutoSize = true;
            this.inoTableGeneral.ColumnCount = 2;
            this.inoTableGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableGeneral.Controls.Add(this.inoGroupControl4, 1, 1);
            this.inoTableGeneral.Controls.Add(this.inoGroupControl1, 0, 0);
            this.inoTableGeneral.Controls.Add(this.inoGroupControl3, 0, 1);
            this.inoTableGeneral.Controls.Add(this.inoGroupControl2, 1, 0);
            this.inoTableGeneral.Location = new System.Drawing.Point(0, 0);
            this.inoTableGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableGeneral.Name = "inoTableGeneral";
            this.inoTableGeneral.RowCount = 2;
            this.inoTableGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableGeneral.Size = new System.Drawing.Size(522, 243);
            this.inoTableGeneral.TabIndex = 1;
            // 
            // inoGroupControl4
            // 
            this.inoGroupControl4.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.inoGroupControl4.AppearanceCaption.Options.UseFont = true;
            this.inoGroupControl4.AutoSize = true;
            this.inoGroupControl4.Controls.Add(this.inoTableLayoutPanel4);
            this.inoGroupControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoGroupControl4.Location = new System.Drawing.Point(266, 126);
            this.inoGroupControl4.Margin = new System.Windows.Forms.Padding(5);
            this.inoGroupControl4.Name = "inoGroupControl4";
            this.inoGroupControl4.Padding = new System.Windows.Forms.Padding(5);
            this.inoGroupControl4.Size = new System.Drawing.Size(251, 112);
            this.inoGroupControl4.TabIndex = 5;
            this.inoGroupControl4.Text = UITools.GTR("内部错误后处理方式");
            // 
            // inoTableLayoutPanel4
            // 
            this.inoTableLayoutPanel4.AutoSize = true;
            this.inoTableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel4.ColumnCount = 2;
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.Controls.Add(this.radioButton4_2, 0, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.radioButton4_1, 0, 0);
            this.inoTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel4.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel4.Name = "inoTableLayoutPanel4";
            this.inoTableLayoutPanel4.RowCount = 3;
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.Size = new System.Drawing.Size(237, 77);
            this.inoTableLayoutPanel4.TabIndex = 3;
            // 
            // radioButton4_2
            // 
            this.radioButton4_2.AutoSize = true;
            this.radioButton4_2.Location = new System.Drawing.Point(3, 27);
            this.radioButton4_2.Name = "radioButton4_2";
            this.radioButton4_2.Size = new System.Drawing.Size(49, 18);
            this.radioButton4_2.TabIndex = 1;
            this.radioButton4_2.TabStop = true;
            this.radioButton4_2.Text = UITools.GTR("报警");
            this.radioButton4_2.UseVisualStyleBackColor = true;
            // 
            // radioButton4_1
            // 
            this.radioButton4_1.AutoSize = true;
            this.radioButton4_1.Location = new System.Drawing.Point(3, 3);
            this.radioButton4_1.Name = "radioButton4_1";
            this.radioButton4_1.Size = new System.Drawing.Size(61, 18);
            this.radioButton4_1.TabIndex = 0;
            this.radioButton4_1.TabStop = true;
            this.radioButton4_1.Text = UITools.GTR("不报警");
            this.radioButton4_1.UseVisualStyleBackColor = true;
            // 
            // inoGroupControl1
            // 
            this.inoGroupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.inoGroupControl1.AppearanceCaption.Options.UseFont = true;
            this.inoGroupControl1.AutoSize = true;
            this.inoGroupControl1.Controls.Add(this.inoTableLayoutPanel1);
            this.inoGroupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoGroupControl1.Location = new System.Drawing.Point(5, 5);
            this.inoGroupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoGroupControl1.Name = "inoGroupControl1";
            this.inoGroupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.inoGroupControl1.Size = new System.Drawing.Size(251, 111);
            this.inoGroupControl1.TabIndex = 2;
            this.inoGroupControl1.Text = UITools.GTR("配置错误后运行状态");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.radioButton1_2, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.radioButton1_1, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(237, 76);
            this.inoTableLayoutPanel1.TabIndex = 3;
            // 
            // radioButton1_2
            // 
            this.radioButton1_2.AutoSize = true;
            this.radioButton1_2.Location = new System.Drawing.Point(3, 27);
            this.radioButton1_2.Name = "radioButton1_2";
            this.radioButton1_2.Size = new System.Drawing.Size(73, 18);
            this.radioButton1_2.TabIndex = 1;
            this.radioButton1_2.TabStop = true;
            this.radioButton1_2.Text = UITools.GTR("停止输出");
            this.radioButton1_2.UseVisualStyleBackColor = true;
            // 
            // radioButton1_1
            // 
            this.radioButton1_1.AutoSize = true;
            this.radioButton1_1.Location = new System.Drawing.Point(3, 3);
            this.radioButton1_1.Name = "radioButton1_1";
            this.radioButton1_1.Size = new System.Drawing.Size(97, 18);
            this.radioButton1_1.TabIndex = 0;
            this.radioButton1_1.TabStop = true;
            this.radioButton1_1.Text = UITools.GTR("保持当前状态");
            this.radioButton1_1.UseVisualStyleBackColor = true;
            // 
            // inoGroupControl3
            // 
            this.inoGroupControl3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.inoGroupControl3.AppearanceCaption.Options.UseFont = true;
            this.inoGroupControl3.AutoSize = true;
            this.inoGroupControl3.Controls.Add(this.inoTableLayoutPanel3);
            this.inoGroupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoGroupControl3.Location = new System.Drawing.Point(5, 126);
            this.inoGroupControl3.Margin = new System.Windows.Forms.Padding(5);
            this.inoGroupControl3.Name = "inoGroupControl3";
            this.inoGroupControl3.Padding = new System.Windows.Forms.Padding(5);
            this.inoGroupControl3.Size = new System.Drawing.Size(251, 112);
            this.inoGroupControl3.TabIndex = 4;
            this.inoGroupControl3.Text = UITools.GTR("Port0断线后状态管理");
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 2;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.radioButton3_2, 0, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.radioButton3_1, 0, 0);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 3;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(237, 77);
            this.inoTableLayoutPanel3.TabIndex = 3;
            // 
            // radioButton3_2
            // 
            this.radioButton3_2.AutoSize = true;
            this.radioButton3_2.Location = new System.Drawing.Point(3, 27);
            this.radioButton3_2.Name = "radioButton3_2";
            this.radioButton3_2.Size = new System.Drawing.Size(73, 18);
            this.radioButton3_2.TabIndex = 1;
            this.radioButton3_2.TabStop = true;
            this.radioButton3_2.Text = UITools.GTR("停止输出");
            this.radioButton3_2.UseVisualStyleBackColor = true;
            // 
            // radioButton3_1
            // 
            this.radioButton3_1.AutoSize = true;
            this.radioButton3_1.Location = new System.Drawing.Point(3, 3);
            this.radioButton3_1.Name = "radioButton3_1";
            this.radioButton3_1.Size = new System.Drawing.Size(97, 18);
            this.radioButton3_1.TabIndex = 0;
            this.radioButton3_1.TabStop = true;
            this.radioButton3_1.Text = UITools.GTR("保持当前状态");
            this.radioButton3_1.UseVisualStyleBackColor = true;
            // 
            // inoGroupControl2
            // 
            this.inoGroupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.inoGroupControl2.AppearanceCaption.Options.UseFont = true;
            this.inoGroupControl2.AutoSize = true;
            this.inoGroupControl2.Controls.Add(this.inoTableLayoutPanel2);
            this.inoGroupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoGroupControl2.Location = new System.Drawing.Point(266, 5);
            this.inoGroupControl2.Margin = new System.Windows.Forms.Padding(5);
            this.inoGroupControl2.Name = "inoGroupControl2";
            this.inoGroupControl2.Padding = new System.Windows.Forms.Padding(5);
            this.inoGroupControl2.Size = new System.Drawing.Size(251, 111);
            this.inoGroupControl2.TabIndex = 3;
            this.inoGroupControl2.Text = UITools.GTR("模块错误后运行状态");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 2;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.radioButton2_2, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.radioButton2_1, 0, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(237, 76);
            this.inoTableLayoutPanel2.TabIndex = 3;
            // 
            // radioButton2_2
            // 
            this.radioButton2_2.AutoSize = true;
            this.radioButton2_2.Location = new System.Drawing.Point(3, 27);
            this.radioButton2_2.Name = "radioButton2_2";
            this.radioButton2_2.Size = new System.Drawing.Size(73, 18);
            this.radioButton2_2.TabIndex = 1;
            this.radioButton2_2.TabStop = true;
            this.radioButton2_2.Text = UITools.GTR("停止输出");
            this.radioButton2_2.UseVisualStyleBackColor = true;
            // 
            // radioButton2_1
            // 
            this.radioButton2_1.AutoSize = true;
            this.radioButton2_1.Location = new System.Drawing.Point(3, 3);
            this.radioButton2_1.Name = "radioButton2_1";
            this.radioButton2_1.Size = new System.Drawing.Size(97, 18);
            this.radioButton2_1.TabIndex = 0;
            this.radioButton2_1.TabStop = true;
            this.radioButton2_1.Text = UITools.GTR("保持当前状态");
            this.radioButton2_1.UseVisualStyleBackColor = true;
            // 
            // tabCardBoard
            // 
            this.tabCardBoard.Controls.Add(this.inoTableLayoutPanel5);
            this.tabCardBoard.Name = "tabCardBoard";
            this.tabCardBoard.Size = new System.Drawing.Size(841, 645);
            this.tabCardBoard.Text = UITools.GTR("板卡配置");
            // 
            // inoTableLayoutPanel5
            // 
            this.inoTableLayoutPanel5.AutoSize = true;
            this.inoTableLayoutPanel5.ColumnCount = 3;
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel5.Controls.Add(this.btn_Add, 1, 1);
            this.inoTableLayoutPanel5.Controls.Add(this.btn_Delete, 1, 3);
            this.inoTableLayoutPanel5.Controls.Add(this.GridCtrlSelected, 0, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.GridCtrlCanSelect, 2, 0);
            this.inoTableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel5.Name = "inoTableLayoutPanel5";
            this.inoTableLayoutPanel5.RowCount = 7;
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.Size = new System.Drawing.Size(841, 645);
            this.inoTableLayoutPanel5.TabIndex = 0;
            // 
            // btn_Add
            // 
            this.btn_Add.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Add.AutoSize = true;
            this.btn_Add.Location = new System.Drawing.Point(380, 118);
            this.btn_Add.Margin = new System.Windows.Forms.Padding(5);
            this.btn_Add.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_Add.Size = new System.Drawing.Size(80, 25);
            this.btn_Add.TabIndex = 0;
            this.btn_Add.Text = UITools.GTR("<");
            // 
            // btn_Delete
            // 
            this.btn_Delete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Delete.AutoSize = true;
            this.btn_Delete.Location = new System.Drawing.Point(380, 266);
            this.btn_Delete.Margin = new System.Windows.Forms.Padding(5);
            this.btn_Delete.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_Delete.Size = new System.Drawing.Size(80, 25);
            this.btn_Delete.TabIndex = 1;
            this.btn_Delete.Text = UITools.GTR("×");
            // 
            // GridCtrlSelected
            // 
            this.GridCtrlSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCtrlSelected.Location = new System.Drawing.Point(5, 5);
            this.GridCtrlSelected.MainView = this.gridViewSelected;
            this.GridCtrlSelected.Margin = new System.Windows.Forms.Padding(5);
            this.GridCtrlSelected.Name = "GridCtrlSelected";
            this.inoTableLayoutPanel5.SetRowSpan(this.GridCtrlSelected, 5);
            this.GridCtrlSelected.Size = new System.Drawing.Size(365, 400);
            this.GridCtrlSelected.TabIndex = 2;
            this.GridCtrlSelected.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSelected});
            // 
            // gridViewSelected
            // 
            this.gridViewSelected.GridControl = this.GridCtrlSelected;
            this.gridViewSelected.Name = "gridViewSelected";
            // 
            // GridCtrlCanSelect
            // 
            this.GridCtrlCanSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCtrlCanSelect.Location = new System.Drawing.Point(470, 5);
            this.GridCtrlCanSelect.MainView = this.gridViewCanSelect;
            this.GridCtrlCanSelect.Margin = new System.Windows.Forms.Padding(5);
            this.GridCtrlCanSelect.Name = "GridCtrlCanSelect";
            this.inoTableLayoutPanel5.SetRowSpan(this.GridCtrlCanSelect, 5);
            this.GridCtrlCanSelect.Size = new System.Drawing.Size(366, 400);
            this.GridCtrlCanSelect.TabIndex = 3;
            this.GridCtrlCanSelect.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCanSelect});
            // 
            // gridViewCanSelect
            // 
            this.gridViewCanSelect.GridControl = this.GridCtrlCanSelect;
            this.gridViewCanSelect.Name = "gridViewCanSelect";
            // 
            // tabSDO
            // 
            this.tabSDO.Controls.Add(this.gridControlSDO);
            this.tabSDO.Name = "tabSDO";
            this.tabSDO.Size = new System.Drawing.Size(841, 645);
            this.tabSDO.Text = UITools.GTR("启动参数（SDO）");
            // 
            // gridControlSDO
            // 
            this.gridControlSDO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSDO.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.gridControlSDO.Location = new System.Drawing.Point(0, 0);
            this.gridControlSDO.MainView = this.gridViewSDO;
            this.gridControlSDO.Margin = new System.Windows.Forms.Padding(2);
            this.gridControlSDO.Name = "gridControlSDO";
            this.gridControlSDO.Size = new System.Drawing.Size(841, 645);
            this.gridControlSDO.TabIndex = 2;
            this.gridControlSDO.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSDO});
            // 
            // gridViewSDO
            // 
            this.gridViewSDO.DetailHeight = 280;
            this.gridViewSDO.GridControl = this.gridControlSDO;
            this.gridViewSDO.Name = "gridViewSDO";
            this.gridViewSDO.OptionsView.ShowGroupPanel = false;
            this.gridViewSDO.OptionsView.ShowIndicator = false;
            // 
            // tabPDO
            // 
            this.tabPDO.Controls.Add(this.gridControlPDO);
            this.tabPDO.Name = "tabPDO";
            this.tabPDO.Size = new System.Drawing.Size(841, 645);
            this.tabPDO.Text = UITools.GTR("过程数据（PDO）");
            // 
            // gridControlPDO
            // 
            this.gridControlPDO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlPDO.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.gridControlPDO.Location = new System.Drawing.Point(0, 0);
            this.gridControlPDO.MainView = this.gridViewPDO;
            this.gridControlPDO.Margin = new System.Windows.Forms.Padding(2);
            this.gridControlPDO.Name = "gridControlPDO";
            this.gridControlPDO.Size = new System.Drawing.Size(841, 645);
            this.gridControlPDO.TabIndex = 3;
            this.gridControlPDO.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPDO});
            // 
            // gridViewPDO
            // 
            this.gridViewPDO.DetailHeight = 280;
            this.gridViewPDO.GridControl = this.gridControlPDO;
            this.gridViewPDO.Name = "gridViewPDO";
            this.gridViewPDO.OptionsView.ShowGroupPanel = false;
            this.gridViewPDO.OptionsView.ShowIndicator = false;
            // 
            // tabIOMapping
            // 
            this.tabIOMapping.Controls.Add(this.gridIOMapping);
            this.tabIOMapping.Name = "tabIOMapping";
            this.tabIOMapping.Size = new System.Drawing.Size(841, 645);
            this.tabIOMapping.Text = UITools.GTR("I/O映射");
            // 
            // gridIOMapping
            // 
            this.gridIOMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridIOMapping.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.gridIOMapping.Location = new System.Drawing.Point(0, 0);
            this.gridIOMapping.MainView = this.gridViewIOMapping;
            this.gridIOMapping.Margin = new System.Windows.Forms.Padding(4);
            this.gridIOMapping.Name = "gridIOMapping";
            this.gridIOMapping.Size = new System.Drawing.Size(841, 645);
            this.gridIOMapping.TabIndex = 1;
            this.gridIOMapping.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewIOMapping});
            // 
            // gridViewIOMapping
            // 
            this.gridViewIOMapping.DetailHeight = 280;
            this.gridViewIOMapping.GridControl = this.gridIOMapping;
            this.gridViewIOMapping.Name = "gridViewIOMapping";
            this.gridViewIOMapping.OptionsView.ShowGroupPanel = false;
            this.gridViewIOMapping.OptionsView.ShowIndicator = false;
            // 
            // EtherCATIOCoupler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inoPanel);
            this.Name = "EtherCATIOCoupler";
            this.Size = new System.Drawing.Size(970, 663);
            this.inoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inoSlaveTab)).EndInit();
            this.inoSlaveTab.ResumeLayout(false);
            this.tabInfo.ResumeLayout(false);
            this.tabInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.inoTableGeneral.ResumeLayout(false);
            this.inoTableGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl4)).EndInit();
            this.inoGroupControl4.ResumeLayout(false);
            this.inoGroupControl4.PerformLayout();
            this.inoTableLayoutPanel4.ResumeLayout(false);
            this.inoTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl1)).EndInit();
            this.inoGroupControl1.ResumeLayout(false);
            this.inoGroupControl1.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl3)).EndInit();
            this.inoGroupControl3.ResumeLayout(false);
            this.inoGroupControl3.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl2)).EndInit();
            this.inoGroupControl2.ResumeLayout(false);
            this.inoGroupControl2.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.tabCardBoard.ResumeLayout(false);
            this.tabCardBoard.PerformLayout();
            this.inoTableLayoutPanel5.ResumeLayout(false);
            this.inoTableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCtrlSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridCtrlCanSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCanSelect)).EndInit();
            this.tabSDO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSDO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSDO)).EndInit();
            this.tabPDO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPDO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPDO)).EndInit();
            this.tabIOMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridIOMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIOMapping)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
