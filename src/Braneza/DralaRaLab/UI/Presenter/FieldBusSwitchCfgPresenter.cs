/*
 * Presents and edits the controller's field-bus switch settings: Modbus RTU/TCP, EtherNet/IP,
 * EtherCAT slave, MC and Profinet. It keeps one working FieldBusSwitchCfgIo snapshot, reads it
 * from the current robot's field-bus switch manager, posts it into the view through
 * View.SyncContext and copies view values back into it before writing or exporting. Switch-change
 * handlers check connection and permission first. Because only one bus may be active, they then
 * offer to close the others. MC changes are written at once and confirmed by short background
 * polls, while the other buses wait for SaveData. GetConnectSts polls connection state into tables
 * and view indicators, and two flags keep code-driven view updates and pending MC writes from
 * being treated as user edits or overwritten by polling.
 */
namespace Braneza.DralaRaLab.UI.Presenter {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Braneza.DralaRaLab.BLL.Framework;
    using Braneza.DralaRaLab.BLL.ControllerManager;
    using Braneza.DralaRaLab.BLL.Core;
    using Braneza.DralaRaLab.BLL.Log;
    using MelraLia;
    using System.Threading.Tasks;
    using System.Threading;
    using Braneza.DralaRaLab.DTO.Core;

    /// <summary>
    /// Implements IViewShowRefresh: OnViewLoad registers this instance with AddShowRefresh and
    /// OnViewDestroyed removes it again, so registration lasts as long as the view.
    /// </summary>
    public class FieldBusSwitchCfgPresenter : SimpleParamPresenter<IFieldBusSwitchCfgView>, IViewShowRefresh    {
        private IFieldBusSwitchCfgView _view;
        /// <summary>
        /// Working snapshot shared by every read, write, import and export path. ReadParam and
        /// ImportIoMappingFromFile replace it through ref, and background tasks started by
        /// DelayRefreshData, DelayRefreshReconnectPara and DelayRefreshMCAllData also assign into
        /// it from thread-pool threads.
        /// </summary>
        private FieldBusSwitchCfgIo _jsnParamMgr;
        /// <summary>
        /// Must be assigned before any member that reaches the field-bus manager is used, because
        /// the constructor does not set it and almost every property and handler dereferences it.
        /// </summary>
        public Controller Controller { get; set; }


        /// <summary>
        /// Stored on the manager rather than in this presenter, so other users of the same manager
        /// see it. SetECATProperties sets it to -1 when a read fails and otherwise to the new or
        /// old layout value.
        /// </summary>
        public int ECATNewPropertiesShowStrategy
        {
            get
            {
                return Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ECATNewPropertiesShowStrategy;
            }
            set
            {
                Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ECATNewPropertiesShowStrategy = value;
            }
        }

        const int VIRSION_25 = 02;


        /// <summary>
        /// Keyed by the ID column (see InitDts); each row's Tag cell holds an int array of column
        /// widths.
        /// </summary>
        public DataTable WidthMgrDt = new DataTable();
        /// <summary>
        /// One row per Modbus TCP client that the controller reports as connected.
        /// Refresh_ModbusTcpEx keeps it in step with the controller.
        /// </summary>
        public DataTable ModbusTcpDt = new DataTable();
        /// <summary>
        /// Holds exactly MCRemoteDevicesNum rows created in InitDts. Rows are addressed by
        /// position, and SetMCDataToView and Refresh_MC index into them without adding rows.
        /// </summary>
        public DataTable MCDt = new DataTable();
        /// <summary>
        /// Row position must equal the M_PROPINFOENUM value used in SetECATProperties, because
        /// values are written with Rows[(int)enum].
        /// </summary>
        public DataTable ECATProperties = new DataTable();
        /// <summary>
        /// Scratch list rebuilt by the Modbus TCP and EtherNet/IP refresh methods; it is cleared at
        /// the start of each use, so it carries nothing between polls.
        /// </summary>
        private List<BusClintInfo> clintList = new List<BusClintInfo>();
        private const int _IpSbyteLength = 16;
        /// <summary>
        /// Reused buffer for one client IP: the controller packs each client's address into 16
        /// consecutive sbytes, so client slot 2 is copied from ModbusTcpClientIP[32] to [47].
        /// </summary>
        private sbyte[] ipSbytes = new sbyte[_IpSbyteLength];

        /// <summary>
        /// True while code is pushing values into the view. The change-flag setters ignore writes
        /// and CheckPermision returns true during that time, so view events raised by these updates
        /// neither mark the config dirty nor trigger permission prompts.
        /// </summary>
        private bool _isRefreshByCode = false;
        /// <summary>
        /// While true, Refresh_MC skips its poll so it cannot overwrite MC rows that a pending
        /// connection write is still being confirmed for.
        /// </summary>
        private bool _isMCIp_ConnectionClicked = false;
        private bool _isReadingConfig = false;

        /// <summary>
        /// IdName is the primary-key column of WidthMgrDt, and TagName holds the width array for
        /// that key.
        /// </summary>
        public const string IdName = "ID";
        public const string ParentIdName = "ParentID";
        public const string NodeName = "NodeName";
        public const string TagName = "Tag";


        /// <summary>
        /// Localised once at type initialisation through DTOTools.GTR; the same strings are the
        /// column names of MCDt and ModbusTcpDt and the keys used to read cells from the view's
        /// MCIpTable, so they must match exactly.
        /// </summary>
        public static string NumName = DTOTools.GTR("序号");
        public static string IpName = DTOTools.GTR("IP地址");
        public static string PortName = DTOTools.GTR("端口号");
        public static string ConnStsName = DTOTools.GTR("连接状态");
        public static string ConnSwitchName = DTOTools.GTR("连接开关");
        public static string ReconnectName = DTOTools.GTR("自动重连");
        public static string StrECATProperties = DTOTools.GTR(DTOTools.GTR("ECAT从站属性"));
        public static string StrECATPropVal = DTOTools.GTR(DTOTools.GTR("值"));


        // 宽度控制
        public const int NumWidtch = 50;
        /// <summary>
        /// Width values combined into the per-table arrays that InitDts stores in WidthMgrDt.
        /// </summary>
        public const int ConnStsWidth = 50;
        public const int IpWidth = 120;
        public const int PortWidth = 50;
        public const int ConnSwitchWidth = 150;
        public const int ReconnectWidth = 50;

        /// <summary>
        /// Default address and port written into every MCDt row before the controller's MC
        /// configuration is first read.
        /// </summary>
        public const string IP = "192.168.0.1";
        public const int Port = 1024;

        /// <summary>
        /// Keys 0 to 18 become both the PrimaryKey column and the row order of ECATProperties, so
        /// they must stay contiguous and in the same order as M_PROPINFOENUM. SetECATProperties
        /// returns 1 without writing if the row count and the dictionary count differ.
        /// </summary>
        public Dictionary<int, string> ECATPropertiesDict = new Dictionary<int, string>()
        {
            { 0, DTOTools.GTR("PHY - link状态") },
            { 1, DTOTools.GTR("EtherCAT状态机") },
            { 2, DTOTools.GTR("通信故障码") },
            { 3, DTOTools.GTR("应用层状态码") },
            { 4, DTOTools.GTR("端口0无效帧计数") },
            { 5, DTOTools.GTR("端口0接收错误帧计数") },
            { 6, DTOTools.GTR("端口1无效帧计数") },
            { 7, DTOTools.GTR("端口1接收错误帧计数") },
            { 8, DTOTools.GTR("端口0转发错误计数") },
            { 9, DTOTools.GTR("端口1转发错误计数") },
            { 10, DTOTools.GTR("数据帧处理单元错误计数") },
            { 11, DTOTools.GTR("PDI错误计数") },
            { 12, DTOTools.GTR("端口0链接丢失计数") },
            { 13, DTOTools.GTR("端口1链接丢失计数") },
            { 14, DTOTools.GTR("从站累积丢帧计数") },
            { 15, DTOTools.GTR("主站设置的站点正名") },
            { 16, DTOTools.GTR("ESC的版本信息") },
            { 17, DTOTools.GTR("XML版本信息") },
            { 18, DTOTools.GTR("软件版本号") },

        };

        /// <summary>
        /// Builds the tables only and makes no controller call, so it can run before Controller is
        /// assigned.
        /// </summary>
        public FieldBusSwitchCfgPresenter(IFieldBusSwitchCfgView view) : base(view) {
            _view = view;
            _jsnParamMgr = new FieldBusSwitchCfgIo();

            InitDts();
        }

        /// <summary>
        /// Reads come from the field-bus manager. Writes reach the manager only when the change
        /// does not come from code, so SetDataToView cannot mark the Modbus configuration as
        /// changed. The three flags below follow the same rule.
        /// </summary>
        public bool IsModbusCfgChanged
        {
            get
            {
                return Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().IsModbusCfgChanged;
            }
            set
            {
                if (!_isRefreshByCode)
                    Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().IsModbusCfgChanged = value;
            }
        }

        public bool IsEthernetIpCfgChanged
        {
            get
            {
                return Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().IsEthernetIpCfgChanged;
            }
            set
            {
                if (!_isRefreshByCode)
                    Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().IsEthernetIpCfgChanged = value;
            }
        }

        public bool IsEtherCatSlaveChanged
        {
            get
            {
                return Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().IsEtherCatSlaveChanged;
            }
            set
            {
                if (!_isRefreshByCode)
                    Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().IsEtherCatSlaveChanged = value;
            }
        }

        public bool IsProfinetCfgChanged
        {
            get
            {
                return Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().IsProfinetCfgChanged;
            }
            set
            {
                if (!_isRefreshByCode)
                    Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().IsProfinetCfgChanged = value;
            }
        }

        /// <summary>
        /// Set only by OnImportFile. It is cleared through a post to View.SyncContext, so it stays
        /// true until the view updates queued before that post have run.
        /// </summary>
        public bool IsReadingConfig
        {
            get
            {
                return _isReadingConfig;
            }
            private set
            {
                _isReadingConfig = value;
            }
        }

        /// <summary>
        /// Optionally blocks enabling the EtherCAT slave, reads the current settings as oldData,
        /// copies view values into the snapshot and writes them for the current bus tab. It then
        /// asks the controller to save to file, shows restart notices for settings that changed,
        /// and starts a delayed reread.
        /// </summary>
        public override void SaveData(object sender, EventArgs e) {
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->总线配置->开关设置->保存");

            int major = 0;
            int minor = 0;
            int infix = 0;
            // The vision check below runs only when this call returns 0 and the reported version
            // passes.
            int m = MController.GetInstance().GetRcVersionNum(ref major, ref minor, ref infix);

            //版本需为4.24.2及以上
            bool vcheck = major > 4 || (major == 4 && minor > 24) || (major == 4 && minor == 24 && infix >= 2);
            // Version example: 4.24.1 fails because the infix is below 2; 4.24.2 passes, and so do
            // 4.25.0 and 5.0.0. When the check fails, saving goes on without the vision check.
            if ((m == 0) && vcheck)
            {
                // M_VisionOTM(视觉一拖多)功能团
                M_VisionOTMFnMutex param = new M_VisionOTMFnMutex();
                object objVisionOTM = param;
                // Reads the vision function state from the controller path. Any non-zero result
                // logs an error and aborts the whole save.
                int nResult = Command.GetData(Controller.PathCode,
                                    VISIONCMDENUM.MP_CMD_ENUM_M_VisionOTMFnMutex,
                                    ref objVisionOTM);
                if (nResult != 0)
                {
                    Logger.PrintError(DTOTools.GTR("读取视觉一拖多功能状态失败。"));
                    return;
                }
                M_VisionOTMFnMutex data = (M_VisionOTMFnMutex)objVisionOTM;
                // When byte 1 of the reply is 3 or 5 and the user has the EtherCAT slave switch
                // on, the switch is reset to the last loaded ActiveCmd and nothing is written.
                if ((data.u8Data[1] == 3 || data.u8Data[1] == 5) && View.EtherCATSlaveSwitchSts)
                {
                    View.EtherCATSlaveSwitchSts = _jsnParamMgr.EthCATPara.ActiveCmd == 1 ? true : false;
                    Logger.PrintError(DTOTools.GTR("若要开启EtherCAT从站功能，请勿配置视觉一拖多从控!"));
                    return;
                }
            }

            // The settings are read before the write so that the address type, site alias, link
            // enhancement, XML reset and EtherCAT activation can be compared afterwards. This
            // read's result is replaced by the write result, so the comparisons use whatever
            // ReadParam left in oldData.
            var oldData = new FieldBusSwitchCfgIo();
            var result = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ReadParam(ref oldData);

            // Only the bus settings are copied from the view here; MC settings are not, because MC
            // changes are written through their own handlers.
            GetDataFromView();
            result = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().WriteParam(_jsnParamMgr, View.GetCurBusTypeTab());
            if (!result) {
                Logger.PrintTranslatedMessage("保存总线开关设置命令发送失败");
                return;
            }
            // The file save runs only when WaitCanWriteAndSaveParam reports the controller ready;
            // otherwise the written settings stay in effect but are not persisted, and no message
            // is logged.
            if (Controller.WaitCanWriteAndSaveParam())
                Controller.SaveFlieCommand();
            if (result)
            {
                // A changed Modbus address type changes the parameter tree, so the nodes are
                // rebuilt and focus returns to the hardware settings group.
                if (oldData.ModbusParaConfig.ModbusAddrType != _jsnParamMgr.ModbusParaConfig.ModbusAddrType)
                {
                    Controller.ParameterSettingsView.RefreshNodes();
                    Controller.ParameterSettingsView.FocusNode(CtrlParaGroup.GroupHardwareSetting.Id);
                }
                if (oldData.EthCATPara.SiteAlias != _jsnParamMgr.EthCATPara.SiteAlias)
                {
                    MessageBox.Show(DTOTools.GTR("站点别名修改后，重启电柜生效，界面仍将显示为当前生效的数值"));
                }
                if (oldData.EthCATPara.ARMSetLinkEnhanSwitch != _jsnParamMgr.EthCATPara.ARMSetLinkEnhanSwitch ||
                    oldData.EthCATPara.EtherCATXMLReset != _jsnParamMgr.EthCATPara.EtherCATXMLReset)
                {
                    MessageBox.Show(DTOTools.GTR("ECAT可配置项修改后, 重启电柜生效"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                }
            }
            // The oldData snapshot is passed on so that, after the reread, SetDataToView can tell
            // the user whether the EtherCAT slave activation changed.
            DelayRefreshData(true, oldData);
        }

        /// <summary>
        /// async void: it is started without waiting, and SaveData returns at once. On a
        /// thread-pool thread it waits 500 ms for the controller to apply the write, then rereads
        /// into the snapshot. A failed read leaves the snapshot, the Profinet flag and the view
        /// unchanged.
        /// </summary>
        private async void DelayRefreshData(bool saved, FieldBusSwitchCfgIo oldData)
        {
            const int DELAYTIME = 500;
            await Task.Run(() => {
                System.Threading.Thread.Sleep(DELAYTIME);
                var result = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ReadParam(ref _jsnParamMgr);
                if (!result)
                    return;
                // The global Profinet flag is true only when the reread snapshot has Profinet
                // settings with ActiveCmd 1; any null along the way counts as inactive.
                if (_jsnParamMgr != null &&
                    _jsnParamMgr.ProfinetPara != null &&
                    _jsnParamMgr.ProfinetPara.ActiveCmd == 1)
                {
                    GlobalFieldBus.IsPNActived = true;
                }
                else
                {
                    GlobalFieldBus.IsPNActived = false;
                }
                SetDataToView(saved, oldData);
            });
        }

        /// <summary>
        /// When the controller is not connected, every switch and connection indicator is forced
        /// off and the EtherCAT parameters are set to 0xFF, the same reset that GetConnectSts uses;
        /// nothing is read.
        /// </summary>
        public override void RefreshData(object sender, EventArgs e) {
            if (!Controller.IsConnected()) {
                View.EthernetIpSwitchSts = false;
                View.EtherCATSlaveSwitchSts = false;
                View.ModbusRtuSwitchSts = false;
                View.ModbusTcpSwitchSts = false;
                View.SetEcatConSts(false);
                View.SetEipConSts(false, "");
                View.SetEcatConSts(false);
                View.SetECATParam(0xFF, 0xFF);
                return;
            }

            // The result of ReadParam is not checked, so on failure the view is filled from
            // whatever the snapshot already holds.
            Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ReadParam(ref _jsnParamMgr);
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->总线配置->开关设置->刷新");
            SetDataToView();
            SetMCDataToView();
            //ECAT
            SetECATProperties();
            // Called after SetECATProperties has written the table. That method's return code is
            // ignored, so on failure the previous values or "-" stay visible.
            View.RefreshECATProperties();
        }

        /// <summary>
        /// Rereads the full settings but refreshes only the MC grid. It then re-enables the MC
        /// switch on the UI thread if the view had made it read-only.
        /// </summary>
        public void RefreshMCData()
        {
            var result = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ReadParam(ref _jsnParamMgr);
            SetMCDataToView();
            if (View.MCSwitchReadonlySts)
            {
                View.SyncContext.Post((state) => {
                    View.MCSwitchReadonlySts = false;
                }, null);
            }
        }

        /// <summary>
        /// Polling entry point. When connected, it refreshes in order: Modbus TCP clients,
        /// EtherNet/IP master, EtherCAT state, MC rows and Profinet. A failed read in one step
        /// returns from that step only and does not stop the others.
        /// </summary>
        public void GetConnectSts()
        {
            if (!Controller.IsConnected()) {
                View.EthernetIpSwitchSts = false;
                View.EtherCATSlaveSwitchSts = false;
                View.ModbusRtuSwitchSts = false;
                View.ModbusTcpSwitchSts = false;
                View.SetEcatConSts(false);
                View.SetEipConSts(false, "");
                View.SetEcatConSts(false);
                View.SetECATParam(0xFF, 0xFF);
                return;
            }

            Refresh_ModbusTcpEx();
            Refresh_EthernetIp();
            Refresh_EtherCAT();
            Refresh_MC();
            Refresh_Pn();
        }

    private void InitDts()
        {
            WidthMgrDt.Columns.Add(IdName, typeof(uint));
            WidthMgrDt.Columns.Add(TagName, typeof(object));
            //新加一行
            int[] columnWidth1 = new int[] { NumWidtch, IpWidth, PortWidth };
            // Table IDs 1, 2, 3 and 5 each get a width array. For example, ID 5 stores {50, 120,
            // 50, 150, 50, 50} for the number, IP, port, connection switch, status and reconnect
            // columns.
            int[] columnWidth2 = new int[] { NumWidtch, IpWidth, PortWidth };
            int[] columnWidth3 = new int[] { ConnStsWidth };
            int[] columnWidth5 = new int[] { NumWidtch, IpWidth, PortWidth, ConnSwitchWidth, ConnStsWidth, ReconnectWidth };
            WidthMgrDt.Rows.Add(1, columnWidth1);
            WidthMgrDt.Rows.Add(2, columnWidth2);
            WidthMgrDt.Rows.Add(3, columnWidth3);
            WidthMgrDt.Rows.Add(5, columnWidth5);
            WidthMgrDt.PrimaryKey = new DataColumn[] { WidthMgrDt.Columns[IdName] };


            ModbusTcpDt.Columns.Add(ConnStsName, typeof(bool));
            ModbusTcpDt.Columns.Add(IpName, typeof(string));
            ModbusTcpDt.Columns.Add(PortName, typeof(string));

            MCDt.Columns.Add(NumName, typeof(int));
            MCDt.Columns.Add(IpName, typeof(string));
            MCDt.Columns.Add(PortName, typeof(string));
            MCDt.Columns.Add(ConnSwitchName, typeof(bool));
            MCDt.Columns.Add(ConnStsName, typeof(bool));
            MCDt.Columns.Add(ReconnectName, typeof(bool));

            // MC rows are numbered from 1 in the Num column, while ConnectIndex and row positions
            // start at 0. A controller ConnectIndex of MCRemoteDevicesNum or more would fall
            // outside these rows.
            for (int i = 0; i < FieldBusSwitchManager.MCRemoteDevicesNum; i++) {
                MCDt.Rows.Add(new object[] { i + 1, IP, Port, false, false, false });
            }

            ECATProperties.Columns.Add("PrimaryKey", typeof(int));
            ECATProperties.Columns.Add(StrECATProperties, typeof(string));
            ECATProperties.Columns.Add(StrECATPropVal, typeof(string));
            // Every property row starts with "-" as its value until SetECATProperties fills it.
            foreach (var kvp in ECATPropertiesDict)
            {
                ECATProperties.Rows.Add(new object[] { kvp.Key, kvp.Value, "-" });
            }


        }

        public void OnViewLoad(object sender, EventArgs e) {
            AddShowRefresh(this);

            RefreshData(null, null);
        }

        /// <summary>
        /// Resets the Modbus, EtherNet/IP and EtherCAT change flags directly on the manager,
        /// bypassing the _isRefreshByCode guard in the presenter setters; the Profinet flag is left
        /// as it is.
        /// </summary>
        public void OnViewDestroyed(object sender, EventArgs e) {
            RemoveShowRefresh(this);

            var manager = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager();
            manager.IsModbusCfgChanged = false;
            manager.IsEthernetIpCfgChanged = false;
            manager.IsEtherCatSlaveChanged = false;
        }

        /// <summary>
        /// Exports what is currently shown in the view, including the MC table, not a fresh
        /// controller read. No permission check is made, and the dialog offers the switch file name
        /// as the default.
        /// </summary>
        public void OnExportFile(object sender, EventArgs e) {
            IMainViewPresenterService mainViewPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            using (var fileDlg = mainViewPresenterService.CreateSaveFileDlg()) {
                fileDlg.Caption = DTOTools.GTR("导出配置文件");
                fileDlg.ButtonOpenText = DTOTools.GTR("确定");
                fileDlg.EditBoxLabelName = DTOTools.GTR("文件名");

                fileDlg.FileName = FieldBusFilePathResource.SwitchFileName;
                fileDlg.FileFilters = new List<string>() { DTOTools.GTR("配置文件(.jsn)") };
                if (fileDlg.ShowDialog() != DialogResult.OK) return;

                var filePath = Path.Combine(fileDlg.CurDiertory, fileDlg.FileName);
                GetDataFromView();
                GetMCDataFromView();
                Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ExportIoMappingToFile(_jsnParamMgr, filePath);
            }
        }

        public void SetButtonVisable(bool visable)
        {
            View.setButtonVisable(visable);
        }

        /// <summary>
        /// Needs permission, then imports into the working snapshot. If the imported MC settings
        /// are active, they are sent to the controller at once: first the active state, then each
        /// connection entry, stopping at the first failed write.
        /// </summary>
        public void OnImportFile(object sender, EventArgs e) {
            if (!CheckPermision()) return;
            IMainViewPresenterService mainViewPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            using (var fileDlg = mainViewPresenterService.CreateOpenFileDlg()) {
                fileDlg.Caption = DTOTools.GTR("导入配置文件");
                fileDlg.ButtonOpenText = DTOTools.GTR("导入");
                fileDlg.FileFilters = new List<string>() { DTOTools.GTR("配置文件(.jsn)") };
                if (fileDlg.ShowDialog() != DialogResult.OK) return;
                var filePath = Path.Combine(fileDlg.CurDiertory, fileDlg.FileName);

                bool b = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ImportIoMappingFromFile(ref _jsnParamMgr, filePath);
                if (!b) {
                    return;
                }
            }

            if (_jsnParamMgr.MCPara.ActiveCmd == 1)
            {
                M_MC_ACTIVE_PARA mc_Param = new M_MC_ACTIVE_PARA();
                mc_Param.activeCmd = _jsnParamMgr.MCPara.ActiveCmd;
                bool b2 = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().WriteMCActiveSts(mc_Param);
                if (!b2)
                {
                    return;
                }
                for (int i = 0; i < _jsnParamMgr.MCPara.para.Length; i++)
                {
                    b2 = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().WriteMCIpConnectConfig(_jsnParamMgr.MCPara.para[i]);
                    if (!b2)
                    {
                        return;
                    }
                }
            }
            // Marks that the view is being filled from an import, not changed by the user.
            IsReadingConfig = true;

            // On the Profinet tab, other active buses are switched off without asking, and the
            // imported settings are written straight away through ChangeProfinet. On any other
            // tab, the view is only filled, and the settings reach the controller only when the
            // user saves.
            if (View.GetCurBusTypeTab() == FieldBusType.Profinet)
            {
                if (!CanBusActivated(MonitorBusConnType.ProfinetConnectStatus))
                {
                    CloseOtherBus(MonitorBusConnType.ProfinetConnectStatus);
                }
                SetDataToView();
                ChangeProfinet();
            }
            else
            {
                SetDataToView();
                SetMCDataToView();
            }
            // Posted after the view updates queued by SetDataToView and SetMCDataToView, so the
            // flag is cleared only once those updates have run.
            View.SyncContext.Post((state) => {
                IsReadingConfig = false;
            }, null);
        }

        /// <summary>
        /// Copies every bus setting from the view into the snapshot except MC. Each switch becomes
        /// 1 when on and 0 when off.
        /// </summary>
        private void GetDataFromView() {
            _jsnParamMgr.ModbusParaConfig.ModbusAddrType = (byte)View.ModbusAddrType;

            M_MODBUS_TCP_PARA modbusTcpPara = new M_MODBUS_TCP_PARA();
            View.GetModbusTcpConfig(ref modbusTcpPara);
            _jsnParamMgr.ModbusParaConfig.ModbusTcpPara = modbusTcpPara;

            M_MODBUS_RTU_PARA modbusRtuPara = new M_MODBUS_RTU_PARA();
            View.GetModbusRtuConfig(ref modbusRtuPara);
            _jsnParamMgr.ModbusParaConfig.ModbusRtuPara = modbusRtuPara;

            _jsnParamMgr.EthernetIPPara.ActiveCmd = View.EthernetIpSwitchSts ? (byte)1 : (byte)0;
            _jsnParamMgr.EthCATPara.ActiveCmd = View.EtherCATSlaveSwitchSts ? (byte)1 : (byte)0;
 
            _jsnParamMgr.EthCATPara.SiteAlias = View.EtherCATSlaveSiteAlias;
            _jsnParamMgr.EthCATPara.MaxFramLossTimes = View.EtherCATSlaveMaxFramLoss;
            //ECATARM 强行拉高超时 可配置 FBECATL-22
            _jsnParamMgr.EthCATPara.ARMSetLinkEnhanSwitch = View.EtherCATARMLinkEnhan;
            // EtherCAT link enhancement and XML reset are copied from the view as they stand.
            // SaveData compares them with the previous read to decide whether to show the restart
            // notice.
            _jsnParamMgr.EthCATPara.EtherCATXMLReset = View.EtherCATXMLReset;

            // The maximum Profinet frame drop is taken from the view only while Profinet is on;
            // when it is off, 10 is written regardless of what the view shows.
            _jsnParamMgr.ProfinetPara.ActiveCmd = View.ProfinetSwitchSts ? (byte)1 : (byte)0;
            if (_jsnParamMgr.ProfinetPara.ActiveCmd == 1)
            {
                _jsnParamMgr.ProfinetPara.MaxFrameDropNumber = View.ProfinetMaxFrameDropNumber;
            }
            else
            {
                _jsnParamMgr.ProfinetPara.MaxFrameDropNumber = 10;
            }
        }

        /// <summary>
        /// Replaces the whole MC block with a new MCPara filled by the view, so every MC entry
        /// comes from the grid.
        /// </summary>
        private void GetMCDataFromView() {
            MCPara mcPara = new MCPara();
            View.GetMCConfig(ref mcPara);
            _jsnParamMgr.MCPara = mcPara;
        }

        /// <summary>
        /// May be called from a worker thread, so all view access is posted to the UI thread. The
        /// snapshot is read when the post runs, not when it is queued. The flag stays set around
        /// the assignments, which stops the switch handlers and change flags from reacting to them.
        /// </summary>
        private void SetDataToView(bool saved = false, FieldBusSwitchCfgIo data = null) {
            View.SyncContext.Post((state) => {
                _isRefreshByCode = true;
                View.ModbusAddrType = _jsnParamMgr.ModbusParaConfig.ModbusAddrType;                
                View.SetModbusTcpConfig(_jsnParamMgr.ModbusParaConfig.ModbusTcpPara);
                View.SetModbusRtuConfig(_jsnParamMgr.ModbusParaConfig.ModbusRtuPara);

                View.EthernetIpSwitchSts = _jsnParamMgr.EthernetIPPara.ActiveCmd == 1;
                View.EtherCATSlaveSwitchSts = _jsnParamMgr.EthCATPara.ActiveCmd == 1;
                View.EtherCATSlaveSiteAlias = _jsnParamMgr.EthCATPara.SiteAlias;
                View.EtherCATSlaveMaxFramLoss = _jsnParamMgr.EthCATPara.MaxFramLossTimes;

                View.ProfinetSwitchSts = _jsnParamMgr.ProfinetPara.ActiveCmd == 1;
                View.ProfinetMaxFrameDropNumber = _jsnParamMgr.ProfinetPara.MaxFrameDropNumber;
                _isRefreshByCode = false;
                // Shown only after a save, and only when the EtherCAT activation differs from
                // oldData. For example, oldData ActiveCmd 0 and a reread value of 1 produce the
                // "activated, restart the cabinet to take effect" notice.
                if (saved && data != null && data.EthCATPara.ActiveCmd != _jsnParamMgr.EthCATPara.ActiveCmd)
                {
                    var type = _jsnParamMgr.EthCATPara.ActiveCmd;
                    MessageBox.Show((type == 1 ? DTOTools.GTR("EtherCAT从站{0}，重启电柜生效").Replace("{0}", DTOTools.GTR("已激活")) 
                        : DTOTools.GTR("EtherCAT从站{0}，重启电柜生效").Replace("{0}", DTOTools.GTR("已关闭"))),
                        DTOTools.GTR("提示"), MessageBoxButtons.OK);
                }
            }, null);
        }

        /// <summary>
        /// Each controller entry is written into the row given by its own ConnectIndex, not by its
        /// array position. Both the connection switch and the status column come from ConnectFlag,
        /// and the grid is refreshed before the flag is cleared.
        /// </summary>
        private void SetMCDataToView() {
            View.SyncContext.Post((state) => {
                _isRefreshByCode = true;
                View.MCSwitchSts = _jsnParamMgr.MCPara.ActiveCmd == 1 ? true : false;
                for (int i = 0; i < _jsnParamMgr.MCPara.para.Length; i++) {
                    int index = _jsnParamMgr.MCPara.para[i].ConnectIndex;
                    MCDt.Rows[index][NumName] = _jsnParamMgr.MCPara.para[i].ConnectIndex + 1;
                    MCDt.Rows[index][IpName] = new string(_jsnParamMgr.MCPara.para[i].ServerIp);
                    MCDt.Rows[index][PortName] = _jsnParamMgr.MCPara.para[i].Port.ToString();
                    MCDt.Rows[index][ConnSwitchName] = _jsnParamMgr.MCPara.para[i].ConnectFlag == 1 ? true : false;
                    MCDt.Rows[index][ConnStsName] = _jsnParamMgr.MCPara.para[i].ConnectFlag == 1 ? true : false;
                    MCDt.Rows[index][ReconnectName] = _jsnParamMgr.MCPara.para[i].IsAutoConnect == 1 ? true : false;
                }
                View.RefreshMCGridView();
                _isRefreshByCode = false;
            }, null);
        }

        /// <summary>
        /// Returns the error from either controller read, 1 when the table and dictionary row
        /// counts differ, 2 when the reply is not M_ETHCAT_PROP, and otherwise the last read's
        /// result. Any read failure also sets the layout strategy to -1.
        /// </summary>
        private int SetECATProperties()
        {
            object data = new object();
            int nResult = Command.GetData(Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().GetFieldBusPathCode(),
                VISIONCMDENUM.MPE_CMD_ENUM_M_ETHCAT_PROP, ref data);
            if (nResult != 0)
            {
                ECATNewPropertiesShowStrategy = -1;
                return nResult;
            }
            int ECATNewSwStrategy = 0;
            nResult = DataSerManage.Inst().MReadEtherCATPropertiesShowStrategy(ref ECATNewSwStrategy);
            if (nResult != 0)
            {
                ECATNewPropertiesShowStrategy = -1;
                return nResult;
            }
            if (ECATNewSwStrategy == 1)
                ECATNewPropertiesShowStrategy = (int)M_ECATPROPERTIESLAYOUTTYPE.MECATPROPERTIESNEWLAYOUT;
            else
                ECATNewPropertiesShowStrategy = (int)M_ECATPROPERTIESLAYOUTTYPE.MECATPROPERTIESOLDLAYOUT;
            if (ECATProperties.Rows.Count != ECATPropertiesDict.Count) return 1;

            M_ETHCAT_PROP stEcat = data as M_ETHCAT_PROP;
            if (stEcat == null) return 2;
            // The x2 format gives at least two lowercase hex digits: 5 shows as 0x05, and a 16-bit
            // value of 300 shows as 0x12c.
            ECATProperties.Rows[(int)M_PROPINFOENUM.MLinkState][StrECATPropVal] = string.Format("0x"+stEcat.u8LinkState.ToString("x2"));
            ECATProperties.Rows[(int)M_PROPINFOENUM.MEscState][StrECATPropVal] = string.Format("0x"+stEcat.u8EscState.ToString("x2"));
            ECATProperties.Rows[(int)M_PROPINFOENUM.MAppFaultCode][StrECATPropVal] = string.Format("0x"+stEcat.u16AppFaultCode.ToString("x2"));
            ECATProperties.Rows[(int)M_PROPINFOENUM.MAppStateCode][StrECATPropVal] = string.Format("0x"+stEcat.u16AppStateCode.ToString("x2"));
            ECATProperties.Rows[(int)M_PROPINFOENUM.MPort0InvFraCount][StrECATPropVal] = string.Format("0x" + stEcat.u8Port0InvFraCount.ToString("x2"));
            ECATProperties.Rows[(int)M_PROPINFOENUM.MPort0AptErrFraCount][StrECATPropVal] = string.Format("0x" + stEcat.u8Port0AptErrFraCount.ToString("x2"));
            ECATProperties.Rows[(int)M_PROPINFOENUM.MPort1InvFraCount][StrECATPropVal] = string.Format("0x" + stEcat.u8Port1InvFraCount.ToString("x2"));
            ECATProperties.Rows[(int)M_PROPINFOENUM.MPort1AptErrFraCount][StrECATPropVal] = string.Format("0x" + stEcat.u8Port1AptErrFraCount.ToString("x2"));
            ECATProperties.Rows[(int)M_PROPINFOENUM.MPort0ForErrCount][StrECATPropVal] = string.Format(("0x" + stEcat.u8Port0ForErrCount.ToString("x2")));
            ECATProperties.Rows[(int)M_PROPINFOENUM.MPort1ForErrCount][StrECATPropVal] = string.Format(("0x" + stEcat.u8Port1ForErrCount.ToString("x2")));
            ECATProperties.Rows[(int)M_PROPINFOENUM.MDataFrmProcessingErrCount][StrECATPropVal] = string.Format(("0x" + stEcat.u8DataFrmProcessingErrCount.ToString("x2")));
            ECATProperties.Rows[(int)M_PROPINFOENUM.MPIDErrCount][StrECATPropVal] = string.Format(("0x" + stEcat.u8PIDErrCount.ToString("x2")));
            ECATProperties.Rows[(int)M_PROPINFOENUM.MPort0LinkLostCount][StrECATPropVal] = string.Format(("0x" + stEcat.u8Port0LinkLostCount.ToString("x2")));
            ECATProperties.Rows[(int)M_PROPINFOENUM.MPort1LinkLostCount][StrECATPropVal] = string.Format(("0x" + stEcat.u8Port1LinkLostCount.ToString("x2")));
            ECATProperties.Rows[(int)M_PROPINFOENUM.MSlaveLossCount][StrECATPropVal] = string.Format(("0x" + stEcat.u16MCUUpSlaveLost.ToString("x2")));
            ECATProperties.Rows[(int)M_PROPINFOENUM.MSlaveName][StrECATPropVal] = string.Format(("0x" + stEcat.u16SlaveAdderss.ToString("x2")));
            // The ESC and XML version rows hold real values only when the controller reports the
            // new layout; with the old layout they show "--".
            if (ECATNewPropertiesShowStrategy == (uint)M_ECATPROPERTIESLAYOUTTYPE.MECATPROPERTIESNEWLAYOUT)
            {
                ECATProperties.Rows[(int)M_PROPINFOENUM.MESCInfoVer][StrECATPropVal] = string.Format(("0x" + stEcat.u16ESCVerInfor.ToString("x2")));
                ECATProperties.Rows[(int)M_PROPINFOENUM.MXMLVerInfo][StrECATPropVal] = string.Format(("0x" + stEcat.u16MCUUpXMLVerInfor.ToString("x2")));
            }
            else//!=1
            {
                ECATProperties.Rows[(int)M_PROPINFOENUM.MESCInfoVer][StrECATPropVal] = ("--");
                ECATProperties.Rows[(int)M_PROPINFOENUM.MXMLVerInfo][StrECATPropVal] = ("--");
            }
            ECATProperties.Rows[(int)M_PROPINFOENUM.MSoftVer][StrECATPropVal] = string.Format(("0x" + stEcat.u16SoftVersion.ToString("x2")));
     
            // Passes the link enhancement and XML reset values reported by the controller to the
            // view, separately from the configured values in the snapshot.
            View.SetECATParam(stEcat.u16ARMSetLinkEnhanSwitch, stEcat.u16EtherCATXMLReset);
            return nResult;
        }

        /// <summary>
        /// The checks run in order: running state, debugging state, management user mode, then
        /// teach-pendant control authority. The first failure returns false, with a message when
        /// showMsg is true. While code is updating the view, it returns true without checking.
        /// </summary>
        private bool CheckPermision(bool showMsg = true) {
            if (_isRefreshByCode) return true;
            if (!Controller.ConfirmIsRunning(false, showMsg)) return false;
            if (!Controller.ConfirmDebugging(false, showMsg)) return false;
            if (!Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_MANAGE, showMsg))
                return false;
            if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, showMsg))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// The handler runs after the switch has already flipped, so oldValue is the new state and
        /// setting !oldValue puts back the previous one. Turning Modbus RTU off ends here; the
        /// change reaches the controller on save.
        /// </summary>
        public void OnModbusRtuSwitchChanged(object sender, EventArgs e) {
            if (!Controller.IsConnected())
            {
                return;
            }
            bool oldValue = View.ModbusRtuSwitchSts;
            if (!CheckPermision()) {
                View.ModbusRtuSwitchSts = !oldValue;
                return;
            }

            // An owner value of 1 means the Modbus RTU configuration cannot be changed from this
            // page, so the switch is reverted and a message is logged.
            if (_jsnParamMgr.ModbusParaConfig.ModbusRtuPara.owner == 1) {
                View.ModbusRtuSwitchSts = !oldValue;
                Logger.PrintTranslatedMessage("Modbus-RTU从站配置权不在DralaRaLab");
                return;
            }

            if (!View.ModbusRtuSwitchSts) {
                return;
            }
            else {
                // CanBusActivated returns true when no other bus is on. If another bus is on, the
                // user picks between closing the others or leaving Modbus RTU off.
                if (CanBusActivated(MonitorBusConnType.ModbusConnectStatus)) {
                    return;
                }
                else {
                    var dr = MessageBox.Show(DTOTools.GTR("只能激活一种总线，是否关闭其他总线？"), DTOTools.GTR("激活Modbus提示"), MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes) {
                        CloseOtherBus(MonitorBusConnType.ModbusConnectStatus);
                        return;
                    }
                    else {
                        View.ModbusRtuSwitchSts = false;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same rules as the RTU handler. Modbus TCP and RTU do not exclude each other,
        /// because CanBusActivated leaves out the Modbus switches when the requested bus is Modbus.
        /// </summary>
        public void OnModbusTcpSwitchChanged(object sender, EventArgs e) {
            if (!Controller.IsConnected())
            {
                return;
            }
            bool oldValue = View.ModbusTcpSwitchSts;
            if (!CheckPermision()) {
                View.ModbusTcpSwitchSts = !oldValue;
                return;
            }

            if (_jsnParamMgr.ModbusParaConfig.ModbusTcpPara.owner == 1) {
                View.ModbusTcpSwitchSts = !oldValue;
                Logger.PrintTranslatedMessage("Modbus TCP从站配置权不在DralaRaLab");
                return;
            }

            if (!View.ModbusTcpSwitchSts) {
                return;
            }
            else {
                if (CanBusActivated(MonitorBusConnType.ModbusConnectStatus)) {
                }
                else {
                    var dr = MessageBox.Show(DTOTools.GTR("只能激活一种总线，是否关闭其他总线？"), DTOTools.GTR("激活Modbus提示"), MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes) {
                        CloseOtherBus(MonitorBusConnType.ModbusConnectStatus);
                    }
                    else {
                        View.ModbusTcpSwitchSts = false;
                    }
                }
            }
        }

        /// <summary>
        /// Enabling EtherNet/IP goes through permission, then the one-bus check and its prompt.
        /// Turning it off needs nothing more until save.
        /// </summary>
        public void OnEthernetIpSwitchChanged(object sender, EventArgs e) {
            if (!Controller.IsConnected())
            {
                return;
            }
            bool oldValue = View.EthernetIpSwitchSts;
            if (!CheckPermision()) {
                View.EthernetIpSwitchSts = !oldValue;
                return;
            }
            if (!View.EthernetIpSwitchSts) {
                return;
            }
            else {
                if (CanBusActivated(MonitorBusConnType.EthernetIpConnectStatus)) {
                }
                else {
                    var dr = MessageBox.Show(DTOTools.GTR("只能激活一种总线，是否关闭其他总线？"), DTOTools.GTR("激活EtherNet/IP提示"), MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes) {
                        CloseOtherBus(MonitorBusConnType.EthernetIpConnectStatus);
                    }
                    else {
                        View.EthernetIpSwitchSts = false;
                    }
                }
            }
        }

        /// <summary>
        /// Enabling the EtherCAT slave follows the same pattern. The vision check in SaveData can
        /// still reject it later.
        /// </summary>
        public void OnEtherCATSwitchChanged(object sender, EventArgs e) {
            if (!Controller.IsConnected())
            {
                return;
            }
            bool oldValue = View.EtherCATSlaveSwitchSts;
            if (!CheckPermision()) {
                View.EtherCATSlaveSwitchSts = !oldValue;
                return;
            }

            if (!View.EtherCATSlaveSwitchSts) {
                return;
            }
            else {
                if (CanBusActivated(MonitorBusConnType.EthercatConnectStatus)) {
                }
                else {
                    var dr = MessageBox.Show(DTOTools.GTR("只能激活一种总线，是否关闭其他总线？"), DTOTools.GTR("激活EtherCAT提示"), MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes) {
                        CloseOtherBus(MonitorBusConnType.EthercatConnectStatus);
                    }
                    else {
                        View.EtherCATSlaveSwitchSts = false;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other bus switches, MC changes are sent to the controller at once and then
        /// confirmed by DelayRefreshMCAllData. Events raised while code updates the view are
        /// ignored here.
        /// </summary>
        public void OnMCSwitchChanged(object sender, EventArgs e) {
            if (!Controller.IsConnected())
            {
                return;
            }
            if (_isRefreshByCode) return;
            bool oldValue = View.MCSwitchSts;


            if (!Controller.ConfirmConnected() || !CheckPermision()) {
                View.MCSwitchSts = !oldValue;
                return;
            }

            // Turning MC off writes the inactive state straight away and polls until the
            // controller reports the change.
            if (!View.MCSwitchSts) {
                WriteMCActiveSts();
                DelayRefreshMCAllData();
            }
            else {
                if (CanBusActivated(MonitorBusConnType.MCConnectStatus)) {
                    // SaveData first writes the other buses' settings, then the MC active state is
                    // written separately.
                    SaveData(sender, e);
                    //因为InovSaveParamFile()在接口中是异步的，发送完成即返回，并没有等下位机完成重启
                    //这里需要确保的是InovSaveParamFile()返回时，下位机已经完成了重新启动抓取数据的操作
                    //下面这段程序模拟了一次MC总线的开启和关闭操作，确保NRT数据抓取数据成功   FBECATL-14
                    WriteMCActiveSts();
                    DelayRefreshMCAllData();
                }
                else {
                    var dr = MessageBox.Show(DTOTools.GTR("只能激活一种总线，是否关闭其他总线？"), DTOTools.GTR("激活MC提示"), MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes) {
                        CloseOtherBus(MonitorBusConnType.MCConnectStatus);
                        SaveData(sender, e);
                        //因为InovSaveParamFile()在接口中是异步的，发送完成即返回，并没有等下位机完成重启
                        //这里需要确保的是InovSaveParamFile()返回时，下位机已经完成了重新启动抓取数据的操作
                        //下面这段程序模拟了一次MC总线的开启和关闭操作，确保NRT数据抓取数据成功   FBECATL-14
                        WriteMCActiveSts();
                    }
                    else {
                        View.MCSwitchSts = false;
                    }

                    // Runs after both answers, so choosing No also rereads the controller's MC
                    // state into the grid.
                    DelayRefreshMCAllData();
                }

            }
        }

        /// <summary>
        /// 开启关闭Profinet总线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnPnSwitchChanged(object sender, EventArgs e)
        {
            // Unlike the other switch handlers, this one makes no connection check before the
            // permission check. Turning Profinet on with another bus active prompts to close the
            // others; No turns Profinet back off.
            bool oldValue = View.ProfinetSwitchSts;
            if (!CheckPermision()) {
                View.ProfinetSwitchSts = !oldValue;
                return;
            }
            if (!View.ProfinetSwitchSts) {
                return;
            }
            if (CanBusActivated(MonitorBusConnType.ProfinetConnectStatus)) {
                return;
            }
            var dr = MessageBox.Show(DTOTools.GTR("只能激活一种总线，是否关闭其他总线？"),
                DTOTools.GTR("激活Profinet提示"), MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                CloseOtherBus(MonitorBusConnType.ProfinetConnectStatus);
            }
            else
            {
                View.ProfinetSwitchSts = false;
            }
        }

        public void OnPnLoadFileClicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 升级Profinet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnPnUpgradeClicked(object sender, EventArgs e) {
            // The upgrade needs a controller connection, permission and a Profinet bus reporting
            // ConnectSts 1. It then clears and recreates the remote firmware directory, uploads
            // the selected file over FTP to the controller's reported address and FTP port, and
            // asks the controller to start the upgrade. Each failure logs a message and stops.
            if (!Controller.IsConnected())
            {
                Logger.PrintTranslatedMessage("未连接控制器，无法进行Profinet总线升级操作");
                return;
            }
            if (!CheckPermision()) {
                return;
            }

            object data = new object();
            int nResult = Command.GetData(BusConnPathCode, VISIONCMDENUM.MPn_CMD_ENUM_M_PN_CONNECT, ref data);
            if (nResult != 0) {
                Logger.PrintTranslatedError("获取Profinet总线状态失败");
                return;
            }
            M_PN_CONNECT_STS stPn = (M_PN_CONNECT_STS)data;

            if (stPn.ConnectSts != 1) {
                Logger.PrintTranslatedMessage("Profinet总线未连接");
                return;
            }

            string profinetPath = View.ProfinetUpgradeFilePath;
            string remoteDir = "/media/sdcard1/Firmware/Profinet/";
            string itemPathCode = Command.GetItemPathCode(Controller.PathCode, CmdWorkDataTypeConst.CONTROLLERITEM);
            DataSerManage dataMgr = RobotController.GetDataSvrManage(itemPathCode);
            if (dataMgr == null) {
                Logger.PrintTranslatedError("Profinet总线升级失败，获取控制器节点路径码失败");
                return;
            }
            // The results of deleting and recreating the directory are not checked; a missing
            // directory shows up only as a failed upload.
            int result = dataMgr.MDelDir(remoteDir);
            result = dataMgr.MCreateDir(remoteDir);
            RobotController controller = RobotController.GetControllerItemOnPath(itemPathCode);
            if (controller == null) {
                Logger.PrintTranslatedError("Profinet总线升级失败，获取控制器节点失败");
                return;
            }
            string ip = controller.GetCurIpAddr();
            int port = controller.GetFtpPort();
            MFtpClient ftpClient = new MFtpClient();
            bool b = ftpClient.LogOn(ip, port, "robot", "YOUR_FTP_PASSWORD");
            if (!b) {
                Logger.PrintTranslatedError("Profinet总线升级失败，FTP登录失败");
                ftpClient.LogOff();
                return;
            }

            bool upload = ftpClient.PutFile(remoteDir, profinetPath);
            if (!upload) {
                Logger.PrintTranslatedError("Profinet总线升级失败，FTP传输文件失败");
                ftpClient.LogOff();
                return;
            }
            // The FTP session is closed before the upgrade command, and on every failure path
            // after logon.
            ftpClient.LogOff();
            result = dataMgr.MBeginProfinetUpgrade();
            if (result!=0) {
                Logger.PrintTranslatedError("Profinet总线升级失败，启动升级失败");
                return;
            }
        }

        /// <summary>
        /// Sets the flag first so Refresh_MC stops polling. Each early return clears it, and on
        /// success DelayRefreshMCAllData clears it when its poll ends. A rejected change is undone
        /// by flipping the toggle back.
        /// </summary>
        public void OnMCIp_Connection(object sender, EventArgs e) {
            _isMCIp_ConnectionClicked = true;
            var toggleSwitch = sender as ToggleSwitch;
            if (toggleSwitch == null) {
                _isMCIp_ConnectionClicked = false;
                return;
            }

            if (!View.MCSwitchSts) {
                toggleSwitch.IsOn = !toggleSwitch.IsOn;
                Logger.PrintTranslatedMessage("请先激活MC总线");
                _isMCIp_ConnectionClicked = false;
                return;
            }
            var tag = (sender as ToggleSwitch).Tag;
            // The toggle Tag holds the 1-based row number, so index - 1 selects the grid row and
            // is the index passed to the duplicate checks.
            int index = Convert.ToInt32(tag);
            // CheckMultConnections refuses if any other row's switch is on, even when this toggle
            // is being turned off. For example, with row 1 on, switching row 2 either on or off is
            // reverted.
            if (!Controller.ConfirmConnected() ||
                !CheckPermision() ||
                CheckMultConnections(index - 1) ||
                CheckSameIp(index - 1)) {
                toggleSwitch.IsOn = !toggleSwitch.IsOn;
                _isMCIp_ConnectionClicked = false;
                return;
            }

            var row = View.MCIpTable.Rows[index - 1];
            if (toggleSwitch.IsOn) {
                row[ConnSwitchName] = true;
            }
            else {
                row[ConnSwitchName] = false;
            }

            M_MC_CONNECT_PARA mc_connect_para = new M_MC_CONNECT_PARA();
            // The whole row is sent, not only the changed flag. The connection index comes from
            // the 1-based Num cell minus one, and the port text is parsed as ushort, which throws
            // on non-numeric text or values above 65535.
            mc_connect_para.ConnectIndex = (byte)((int)row[NumName] - 1);
            mc_connect_para.ServerIp = ((string)row[IpName]).ToCharArray();
            mc_connect_para.Port = Convert.ToUInt16((string)row[PortName]);
            mc_connect_para.ConnectFlag = (bool)row[ConnSwitchName] ? (byte)1 : (byte)0;
            mc_connect_para.IsAutoConnect = (bool)row[ReconnectName] ? (byte)1 : (byte)0;

            bool b = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().WriteMCIpConnectConfig(mc_connect_para);
            if (!b) {
                _isMCIp_ConnectionClicked = false;
                return;
            }
            DelayRefreshMCAllData();
        }

        /// <summary>
        /// Same flow as OnMCIp_Connection for the auto-reconnect checkbox, but without the
        /// one-connection and same-address checks. It does not set the flag that pauses MC polling.
        /// </summary>
        public void OnMCReconnectStateChanged(object sender, EventArgs e) {
            var checkEdit = sender as CheckEdit;
            if (checkEdit == null) {
                return;
            }

            if (!View.MCSwitchSts) {
                checkEdit.Checked = !checkEdit.Checked;
                Logger.PrintTranslatedMessage("请先激活MC总线");
                return;
            }
            var tag = (sender as CheckEdit).Tag;
            int index = Convert.ToInt32(tag);
            if (!Controller.ConfirmConnected() || !CheckPermision()) {
                checkEdit.Checked = !checkEdit.Checked;
                return;
            }
            var row = View.MCIpTable.Rows[index - 1];
            if (checkEdit.Checked) {
                row[ReconnectName] = true;
            }
            else {
                row[ReconnectName] = false;
            }

            M_MC_CONNECT_PARA mc_connect_para = new M_MC_CONNECT_PARA();
            mc_connect_para.ConnectIndex = (byte)((int)row[NumName] - 1);
            mc_connect_para.ServerIp = ((string)row[IpName]).ToCharArray();
            mc_connect_para.Port = Convert.ToUInt16((string)row[PortName]);
            mc_connect_para.ConnectFlag = (bool)row[ConnSwitchName] ? (byte)1 : (byte)0;
            mc_connect_para.IsAutoConnect = (bool)row[ReconnectName] ? (byte)1 : (byte)0;

            bool b = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().WriteMCIpConnectConfig(mc_connect_para);
            if (!b) {
                Logger.PrintTranslatedMessage("自动设置重连失败");
                return;
            }
            DelayRefreshReconnectPara();
        }

        /// <summary>
        /// Reads the MC active state and connection list five times, 100 ms apart, and redraws the
        /// grid after every successful pair. The first failed read ends the loop.
        /// </summary>
        private async void DelayRefreshReconnectPara()
        {
            await Task.Run(() => {
                List<M_MC_CONNECT_PARA> list = new List<M_MC_CONNECT_PARA>();
                M_MC_ACTIVE_PARA par = new M_MC_ACTIVE_PARA();

                for (int nIndex = 0; nIndex < 5; nIndex++)
                {
                    System.Threading.Thread.Sleep(100);
                    bool b = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ReadMCSwitchActiveSts(ref par);
                    if (!b)
                        return;
                    b = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ReadMCIpConnectConfig(ref list);
                    if (!b)
                        return;
                    _jsnParamMgr.MCPara.ActiveCmd = par.activeCmd;
                    _jsnParamMgr.MCPara.para = list.ToArray();
                    SetMCDataToView();
                }
            });
        }

        private bool CheckSameIp(int index) {
            for (int i = 0; i < View.MCIpTable.Rows.Count; i++) {
                if (index == i) continue;
                if (View.MCIpTable.Rows[i][IpName].ToString() == View.MCIpTable.Rows[index][IpName].ToString() &&
                    View.MCIpTable.Rows[i][PortName].ToString() == View.MCIpTable.Rows[index][PortName].ToString() &&
                    (bool)View.MCIpTable.Rows[i][ConnSwitchName]) {
                    Logger.PrintTranslatedMessage("相同的IP地址和端口号不允许建立多个连接");
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true if any row other than index has its connection switch on, which allows at
        /// most one MC connection to be switched on at a time.
        /// </summary>
        private bool CheckMultConnections(int index) {
            for (int i = 0; i < View.MCIpTable.Rows.Count; i++) {
                if (index == i) continue;
                if ((bool)View.MCIpTable.Rows[i][ConnSwitchName]) {
                    Logger.PrintTranslatedMessage("不允许建立多个连接");
                    return true;
                }
            }
            return false;
        }

        private async void DelayRefreshMCAllData()
        {
            await Task.Run(() => {
                // This blocks Refresh_MC for the whole poll: up to 10 reads at 100 ms each, about
                // one second. The flag is cleared at the end, or when a read fails.
                _isMCIp_ConnectionClicked = true;
                // Each change flag latches once a difference is seen, so that part stops being
                // read for the rest of the loop. The active state is shown once, while connection
                // changes are shown again every time they occur.
                bool activeChanged = false;
                bool connectChanged = false;
                bool activeShown = false;
                List<M_MC_CONNECT_PARA> list = new List<M_MC_CONNECT_PARA>();
                M_MC_ACTIVE_PARA par = new M_MC_ACTIVE_PARA();

                //反复读取10次，一旦读到变化就刷新界面
                for (int nIndex = 0; nIndex < 10; nIndex++)
                {
                    System.Threading.Thread.Sleep(100);
                    // The active state is compared with the snapshot; the first difference is
                    // stored, and no further active reads are made.
                    if (!activeChanged)
                    {
                        bool b = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ReadMCSwitchActiveSts(ref par);
                        if (!b)
                        {
                            _isMCIp_ConnectionClicked = false;
                            return;
                        }
                        if (_jsnParamMgr.MCPara.ActiveCmd != par.activeCmd)
                        {
                            _jsnParamMgr.MCPara.ActiveCmd = par.activeCmd;
                            activeChanged = true;
                        }
                    }
                    if (!connectChanged)
                    {
                        bool b = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ReadMCIpConnectConfig(ref list);
                        if (!b)
                        {
                            _isMCIp_ConnectionClicked = false;
                            return;
                        }
                        // Connection flags are compared by position. The list must have at least
                        // as many entries as the snapshot, or list[i] throws.
                        for (int i = 0; i < _jsnParamMgr.MCPara.para.Length; i++)
                        {
                            if (_jsnParamMgr.MCPara.para[i].ConnectFlag != list[i].ConnectFlag)
                            {
                                _jsnParamMgr.MCPara.para = list.ToArray();
                                connectChanged = true;
                            }
                        }
                    }
                    if (activeChanged && !activeShown)
                    {
                        SetMCDataToView();
                        activeShown = true;
                    }
                    // Clearing connectChanged after redrawing means the next pass reads the
                    // connection list again, so a later change is also picked up within the ten
                    // passes.
                    if (connectChanged)
                    {
                        SetMCDataToView();
                        connectChanged = false;
                    }
                }

                // After ten passes the last values read are written into the snapshot and shown,
                // whether or not a change was seen.
                _jsnParamMgr.MCPara.ActiveCmd = par.activeCmd;
                _jsnParamMgr.MCPara.para = list.ToArray();
                SetMCDataToView();
                _isMCIp_ConnectionClicked = false;
            });
        }

        /// <summary>
        /// Sends 1 or 0 according to the view's MC switch as it is now. A success message is logged
        /// only on success; failure returns silently.
        /// </summary>
        private void WriteMCActiveSts()
        {
            M_MC_ACTIVE_PARA par = new M_MC_ACTIVE_PARA();
            par.activeCmd = View.MCSwitchSts ? (byte)1 : (byte)0;
            bool b = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().WriteMCActiveSts(par);
            if (!b) {
                return;
            }
            Logger.PrintMessage(par.activeCmd == 1 ? DTOTools.GTR("激活MC总线成功") : DTOTools.GTR("关闭MC总线成功"));
        }

        /// <summary>
        /// The result is true when none of the other buses is switched on in the view. For example,
        /// asking for Modbus while Profinet is on gives false, and an unknown type gives true.
        /// </summary>
        private bool CanBusActivated(MonitorBusConnType type) {
            bool result = false;
            bool modbus = View.ModbusRtuSwitchSts || View.ModbusTcpSwitchSts;
            bool eip = View.EthernetIpSwitchSts;
            bool ecat = View.EtherCATSlaveSwitchSts;
            bool mc = View.MCSwitchSts;
            bool pn = View.ProfinetSwitchSts;
            switch (type) {
                case MonitorBusConnType.ModbusConnectStatus:
                    result = eip || ecat || mc || pn;
                    break;
                case MonitorBusConnType.EthernetIpConnectStatus:
                    result = modbus || ecat || mc || pn;
                    break;
                case MonitorBusConnType.EthercatConnectStatus:
                    result = modbus || eip || mc || pn;
                    break;
                case MonitorBusConnType.MCConnectStatus:
                    result = modbus || eip || ecat || pn;
                    break;
                case MonitorBusConnType.ProfinetConnectStatus:
                    result = modbus || eip || ecat || mc;
                    break;
                default:
                    break;
            }
            return !result;
        }

        /// <summary>
        /// Only the view switches are changed, so the closed buses reach the controller on the next
        /// save. MC is the exception: if it was on, ChangeMCSwitchSts writes its deactivation at
        /// once. Asking for MC leaves the MC switch alone.
        /// </summary>
        private void CloseOtherBus(MonitorBusConnType type) {
            switch (type) {
                case MonitorBusConnType.ModbusConnectStatus:
                    View.EthernetIpSwitchSts = false;
                    View.EtherCATSlaveSwitchSts = false;
                    View.ProfinetSwitchSts = false;
                    ChangeMCSwitchSts(View.MCSwitchSts);
                    break;
                case MonitorBusConnType.EthernetIpConnectStatus:
                    View.ModbusRtuSwitchSts = false;
                    View.ModbusTcpSwitchSts = false;
                    View.EtherCATSlaveSwitchSts = false;
                    View.ProfinetSwitchSts = false;
                    ChangeMCSwitchSts(View.MCSwitchSts);
                    break;
                case MonitorBusConnType.EthercatConnectStatus:
                    View.ModbusRtuSwitchSts = false;
                    View.ModbusTcpSwitchSts = false;
                    View.EthernetIpSwitchSts = false;
                    View.ProfinetSwitchSts = false;
                    ChangeMCSwitchSts(View.MCSwitchSts);
                    break;
                case MonitorBusConnType.MCConnectStatus:
                    View.ModbusRtuSwitchSts = false;
                    View.ModbusTcpSwitchSts = false;
                    View.EtherCATSlaveSwitchSts = false;
                    View.EthernetIpSwitchSts = false;
                    View.ProfinetSwitchSts = false;
                    break;
                case MonitorBusConnType.ProfinetConnectStatus:
                    View.ModbusRtuSwitchSts = false;
                    View.ModbusTcpSwitchSts = false;
                    View.EtherCATSlaveSwitchSts = false;
                    View.EthernetIpSwitchSts = false;
                    ChangeMCSwitchSts(View.MCSwitchSts);
                    break;
            }
        }

        /// <summary>
        /// 改变MC总线使能，需要发送使能的命令
        /// </summary>
        /// <param name="connect">原MC总线状态</param>
        private void ChangeMCSwitchSts(bool connect)
        {
            // Acts only when MC was on: it turns the switch off, writes the inactive state and
            // starts the confirming poll. When MC was off, nothing is sent.
            if (connect)
            {
                View.MCSwitchSts = false;
                WriteMCActiveSts();
                DelayRefreshMCAllData();
            }
        }

        /// <summary>
        /// Connection-state queries use a path code built in two steps, first the field-bus
        /// management item under the controller, then its connection-status item.
        /// </summary>
        private string BusConnPathCode
        {
            get
            {
                string itemPathCode = Command.GetItemPathCode(Controller.PathCode, FieldBusItem.FieldBusManageItem);
                return Command.GetItemPathCode(itemPathCode, FieldBusItem.FieldBusConnStatus);
            }
        }

        /// <summary>
        /// Clears the Modbus TCP table and rebuilds it from scratch on every call, unlike
        /// Refresh_ModbusTcpEx, which keeps rows that are still connected.
        /// </summary>
        private void Refresh_ModbusTcp()
        {
            object data = new object();
            int nResult = Command.GetData(BusConnPathCode, VISIONCMDENUM.MPe_CMD_ENUM_M_MODBUS_CONNECT, ref data);
            if (nResult != 0) {
                return;
            }
            M_MODBUS_CONNECT_STS stModbus = (M_MODBUS_CONNECT_STS)data;
            //1、Modbus功能开关使能，通过监控通道下发什么，读到什么
            //2、Modbus功能开关失能，读不到任何数据
            // TCP权威端口后，可以读到远端Modbus设备
            //1、权限不一致，可以读
            if (stModbus == null || stModbus.stModbusTcpPara.sts != 1) {
                ModbusTcpDt.Rows.Clear();
                return;
            }
            else {
                clintList.Clear();
                // Only slots whose connect flag equals 1 are read. Slot i's address is taken from
                // bytes i*16 to i*16+15 of the packed IP array, and its port from
                // ModbusTcpClientPort[i].
                for (int i = 0; i < stModbus.ModbusTcpConnectFlag.Length; i++) {
                    if (stModbus.ModbusTcpConnectFlag[i].Equals(1)) {
                        for (int j = 0; j < _IpSbyteLength; j++) {
                            ipSbytes[j] = stModbus.ModbusTcpClientIP[i * _IpSbyteLength + j];
                        }
                        BusClintInfo clintInfo = new BusClintInfo();
                        clintInfo.Ip = ConvertHelper.SbyteArrToString(ipSbytes);
                        clintInfo.Port = stModbus.ModbusTcpClientPort[i];
                        clintList.Add(clintInfo);
                    }
                }

                ModbusTcpDt.Rows.Clear();

                foreach (var client in clintList)
                {
                    DataRow dr = ModbusTcpDt.NewRow();
                    dr[ConnStsName] = true;
                    dr[IpName] = client.Ip;
                    dr[PortName] = client.Port;
                    ModbusTcpDt.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Updates the Modbus TCP table in place. A non-zero read result leaves the table as it
        /// was, while an inactive TCP slave clears it. Otherwise rows whose IP and port are no
        /// longer connected are removed, rows still connected stay, and new clients are appended.
        /// </summary>
        private void Refresh_ModbusTcpEx()
        {
            //将连接的客户端显示在表格参数
            object data = new object();
            int nResult = Command.GetData(BusConnPathCode, VISIONCMDENUM.MPe_CMD_ENUM_M_MODBUS_CONNECT, ref data);
            if (nResult != 0)
            {
                return;
            }
            M_MODBUS_CONNECT_STS stModbus = (M_MODBUS_CONNECT_STS)data;

            //1、Modbus功能开关使能，通过监控通道下发什么，读到什么
            //2、Modbus功能开关失能，读不到任何数据
            // TCP权威端口后，可以读到远端Modbus设备
            //1、权限不一致，可以读
            if (stModbus == null || stModbus.stModbusTcpPara.sts != 1)
            {
                ModbusTcpDt.Rows.Clear();
                return;
            }
            else
            {
                clintList.Clear();
                for (int i = 0; i < stModbus.ModbusTcpConnectFlag.Length; i++)
                {
                    if (stModbus.ModbusTcpConnectFlag[i].Equals(1))
                    {
                        for (int j = 0; j < _IpSbyteLength; j++)
                        {
                            ipSbytes[j] = stModbus.ModbusTcpClientIP[i * _IpSbyteLength + j];
                        }
                        BusClintInfo clintInfo = new BusClintInfo();
                        clintInfo.Ip = ConvertHelper.SbyteArrToString(ipSbytes);
                        clintInfo.Port = stModbus.ModbusTcpClientPort[i];
                        clintList.Add(clintInfo);
                    }
                }

                // Example: the table has A:502 and B:502 and the controller reports B:502 and
                // C:503. B is matched and taken off the new-client list, A is removed, and C is
                // appended as a new row.
                List<DataRow> removes = new List<DataRow>();
                List<BusClintInfo> hasRowlist = new List<BusClintInfo>();
                foreach (DataRow dt in ModbusTcpDt.Rows)
                {
                    string strClientIp = dt[IpName].ToString();
                    // The stored port cell is parsed as ushort so it compares equal to the client
                    // Port values read from the controller.
                    UInt16 clientPort = Convert.ToUInt16(dt[PortName]);
                    var queryClient = clintList.Where(client => client.Ip.Equals(strClientIp) && client.Port.Equals(clientPort));
                    if (queryClient.Any())
                    {
                        foreach (var item in queryClient)
                        {
                            hasRowlist.Add(item);
                        }
                    }
                    else
                    {
                        removes.Add(dt);
                    }
                }
                for (int i = hasRowlist.Count - 1; i >= 0; i--)
                {
                    clintList.Remove(hasRowlist[i]);
                }
                for (int i = removes.Count - 1; i >= 0; i--)
                {
                    ModbusTcpDt.Rows.Remove(removes[i]);
                }
                foreach (var client in clintList)
                {
                    DataRow dr = ModbusTcpDt.NewRow();
                    dr[ConnStsName] = true;
                    dr[IpName] = client.Ip;
                    dr[PortName] = client.Port;
                    ModbusTcpDt.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Shows the connected EtherNet/IP master as "ip(port)" when both the active and connection
        /// states are non-zero; otherwise the indicator is cleared. A failed read leaves the
        /// indicator unchanged.
        /// </summary>
        private void Refresh_EthernetIp() {
            if (!Controller.IsConnected())
            {
                View.SetEipConSts(false, "");
                return;
            }
            object data = new object();
            //FBECATL-30
            int nResult = Command.GetData(BusConnPathCode, VISIONCMDENUM.MPe_CMD_ENUM_M_ETHERNET_IP, ref data);
            if (nResult != 0) {
                return;
            }
            M_ETHERNET_IP_STS stIp = (M_ETHERNET_IP_STS)data;

            if (stIp == null || stIp.activeSts == 0 || stIp.connectSts == 0) {
                View.SetEipConSts(false, "");
            }
            else {
                clintList.Clear();
                for (int j = 0; j < _IpSbyteLength; j++) {
                    ipSbytes[j] = stIp.MasterIP[j];
                }
                BusClintInfo clintInfo = new BusClintInfo();
                clintInfo.Ip = ConvertHelper.SbyteArrToString(ipSbytes);
                clintInfo.Port = stIp.MasterPort;
                View.SetEipConSts(true, $"{clintInfo.Ip}({clintInfo.Port})");

            }
        }

        /// <summary>
        /// The EtherCAT indicator is on only when the reply is present and both its active and
        /// connection states are non-zero; a failed read leaves it unchanged.
        /// </summary>
        private void Refresh_EtherCAT() {
            object data = new object();
            int nResult = Command.GetData(BusConnPathCode, VISIONCMDENUM.MPe_CMD_ENUM_M_ETHCAT_STS, ref data);
            if (nResult != 0) {
                return;
            }
            M_ETHCAT_STS stEthCat = (M_ETHCAT_STS)data;

            if (stEthCat == null || stEthCat.activeSts == 0 || stEthCat.connectSts == 0) {
                View.SetEcatConSts(false);
            }
            else {
                View.SetEcatConSts(true);
            }
        }

        /// <summary>
        /// Updates only the switch, status and reconnect cells, and does so by array position
        /// rather than ConnectIndex. A reply with more entries than MCDt has rows would index past
        /// the table.
        /// </summary>
        private void Refresh_MC()
        {
            if (_isMCIp_ConnectionClicked)
                return;
            object data = new object();
            int nResult = Command.GetData(BusConnPathCode, VISIONCMDENUM.MPe_CMD_ENUM_M_MC_CONNECT, ref data);
            if (nResult != 0) {
                return;
            }

            M_MC_CONNECT_PARA[] stMc = (M_MC_CONNECT_PARA[])data;
            if (stMc == null) {
                return;
            }
            for (int i = 0; i < stMc.Length; i++) {
                MCDt.Rows[i][ConnSwitchName] = stMc[i].ConnectFlag == 1 ? true : false;
                MCDt.Rows[i][ConnStsName] = stMc[i].ConnectFlag == 1 ? true : false;
                MCDt.Rows[i][ReconnectName] = stMc[i].IsAutoConnect == 1 ? true : false;
            }
        }

        /// <summary>
        /// Unlike the other refresh steps, a failed read logs a message, which happens on every
        /// poll while it keeps failing. The connection state is shown only when Profinet is active
        /// and the controller is connected.
        /// </summary>
        private void Refresh_Pn()
        {
            object data = new object();
            int nResult = Command.GetData(BusConnPathCode, VISIONCMDENUM.MPn_CMD_ENUM_M_PN_CONNECT, ref data);
            if (nResult != 0)
            {
                Logger.PrintTranslatedMessage("获取Profinet总线状态失败");
                return;
            }
            M_PN_CONNECT_STS stPn = (M_PN_CONNECT_STS)data;

            if (stPn == null || stPn.ActiveSts == 0 || !Controller.IsConnected())
            {
                View.SetPnConSts(false, null);
            }
            else
            {
                View.SetPnConSts(true, stPn);
            }
        }
        /// <summary>
        /// Writes the full snapshot for the current tab but does not ask the controller to save to
        /// file, unlike SaveData.
        /// </summary>
        private void ChangeProfinet()
        {
            var result = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().WriteParam(_jsnParamMgr, View.GetCurBusTypeTab());
            if (!result)
            {
                Logger.PrintTranslatedMessage("总线开关设置命令发送失败");
            }
        }
        /// <summary>
        /// Tests one bit of the install-status word, where the flag value is the bit position. For
        /// example, with value 0b1010 and flag 3, (10 &gt;&gt; 3) &amp; 1 is 1, so the result is
        /// true. A failed read returns false.
        /// </summary>
        public bool IsFiledBusInstalled(FiledBusInstallFlag flag) {
                    object data = new object();
                    int nResult = Command.GetData(BusConnPathCode, VISIONCMDENUM.MPeINT_CMD_ENUM_M_FILE_BUS_INSTALL_STS, ref data);
                    if (nResult != 0)
                        return false;
                    uint value = (uint)data;
                    return ((value >> (int)flag) & 1) == 1;
        }
    }
}
