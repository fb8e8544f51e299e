/*
 * Adds fieldbus slave devices (DeviceNet, EtherCAT, EtherNet/IP) to a network configuration, and
 * keeps one reusable tool object per tool type. GetConfigTool returns a cached tool from a static
 * list, or builds and caches a new one. Every constructor overwrites the static form and project
 * references that all tools share. Each AddDeviceToUI override checks the CPU, node tag, port and
 * bus, builds a parameter model, wraps it in an add action registered with the undo manager, then
 * reads back the currently selected device to add tree nodes and redraw it. Optional cache work
 * then runs on a background task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using Braneza.DralaRaLab.DTO.Core;
using System.Windows.Forms;
using System.Drawing;
using ScintillaNET;
using System.Runtime.InteropServices;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Core;
using DralaRa.EtherCAT;
using System.Threading.Tasks;
using DralaRa.DeviceNet;
using MelraLia;
using DralaRa.EthernetIP;
using DevExpress.XtraEditors;
using DralaRa.CANopen;
using SyvaTia.Business;


namespace Braneza.DralaRaLab.UI.View.FieldBus
{
    /// <summary>
    /// DeviceNet从站工具
    /// </summary>
    public class NwDeviceNetDevTool : ConfigTool
    {
        /// <summary>
        /// Passes every argument to the base constructor, which also refreshes the shared project
        /// references.
        /// </summary>
        public NwDeviceNetDevTool(ToolType toolType, NetworkConfigForm networkForm, NodeTag nodeTag)
            : base(toolType, networkForm, nodeTag){ }

        /// <summary>
        /// 把设备信息添加到界面
        /// </summary>
        public override bool AddDeviceToUI(ConfigPoint pt, Graphics g, bool updateCache = true)
        {
            // 维持组态默认刷新，fasle代表不刷新
            bool isSkipRefreshNWState = true;
            // Every precondition failure returns false before the wait cursor is set or any action
            // is created, so a rejected add changes nothing; only the slave-limit and
            // description-file checks show a message box.
            ICpuModule cpu = HdConfigProj.GetCpuModule() as ICpuModule;
            if (null == cpu)
                return false;

            // The tool's current node tag must be a DeviceNet tag; any other tag type, or null,
            // makes the add fail without a message.
            NetworkDeviceNetTag SlaverDeviceTag = SlaverDevNodeTag as NetworkDeviceNetTag;

            if (null == SlaverDeviceTag)
                return false;

            //由母站配置设备类型，通过端口号、端口类型确定母站配置设备类型
            int nPortIndex = cpu.GetPortIndex(SlaverDeviceTag._nPortNo, SlaverDeviceTag._protType);
            // The CPU port must support DeviceNet; ContainSpeccialBus also returns false when the
            // network project has no network CPU.
            if (!ContainSpeccialBus(DevBusType.DBT_DEVICENET, nPortIndex))
            {
                return false;
            }

            // At most eight DeviceNet slaves are allowed: with eight node IDs already recorded the
            // next add is refused with a message, while seven recorded IDs still let the add
            // through.
            if (GlobalDeviceNet.SlavesDeviceNetNodeIDs.Count >= 8)
            {
                string sContent = String.Format(DTOTools.GTR("DeviceNet最大从站个数是{0}"), 8);
                DevMessageboxHelper.ShowDialogOKTranslated(sContent, MessageBoxIcon.Information);
                return false;
            }

            // 檢查該設備是否已安裝
            var DevIden = SlaverDeviceTag._deviceIdentification;
            if (!DevicePreInstalled(DevIden.Type, DevIden.Id, DevIden.Version))
            {
                DevMessageboxHelper.ShowDialogOKTranslated(DTOTools.GTR("请先添加相应的设备描述文件"), MessageBoxIcon.Information);
                return false;
            }

            String sEdsFile = SlaverDeviceTag.EdsFilePath;
            IDeviceNetSlaveConfig slaverConfig = new DeviceNetSlaveConfig();
            // The EDS data is read here only for its product name; if no info comes back, the
            // null-conditional leaves ProductName null and the add still goes ahead.
            DeviceNetDeviceInfo deviceInfo = slaverConfig.GetDeviceInfo(sEdsFile);

            // The wait cursor stays on from creating the add action through the redraw, and is
            // reset to the default just before the success log.
            NwConfigFrm.Cursor = Cursors.WaitCursor;
            INwDeviceNetAddActionFactory factory = new NwDeviceNetAddActionFactory();
            NetworkActionParamModel actionParam = new NetworkActionParamModel()
            {
                ProductName = deviceInfo?.ProductName,
                DeviceIdentification = SlaverDeviceTag._deviceIdentification,
                PicName = SlaverDeviceTag._sPicName,
                Description = SlaverDeviceTag._sDevDescription,
                EdsFile = sEdsFile,
                PortIndex = nPortIndex,
                PortNo = SlaverDeviceTag._nPortNo,
                HwPorj = HdConfigProj,
                NwProj = NetConfigProj,
                StationId = SlaverDeviceTag._stationId,
                IsSkipRefreshNWState = isSkipRefreshNWState
            };
            // The add action is handed to the undo manager rather than applied here; the steps
            // below treat the project's current selection as the newly added device, so they must
            // follow this registration.
            IConfigAction action = factory.CreateDeviceNetAddAction(actionParam);
            IConfigUnDoManagerFactory unDoFactory = new ConfigUnDoManagerFactory();
            IConfigUndoManager manager = unDoFactory.CreateConfigUndoManager();
            manager.AddToUnDoManager(ConfigType.CT_NW, action, DevBusType.DBT_DEVICENET);

            //选中新加入的设备
            INetworkDevice selDevice = NetConfigProj.GetCurSelectedDevice();
            NwCfgView NwCfgForm = UserControlHelper.FindNwCfgView();
            // The view is looked up through a helper each time rather than held by the tool, and
            // the new slave is added to its network configuration tree.
            NwCfgForm.AddTreeNode(BusMsType.DeviceNet_Slaver, selDevice, ParameterNodeType.NetWorkConfig);

            //构建预置的I/O项
            NetPresetIoItemTable PresetIoItemTable = NetConfigProj.PresetIoItemTable;
            // Preset I/O items are built only when a preset table exists and the selected device
            // is a DeviceNet device; the list is looked up by bus type and device model, and a
            // null list skips tree creation.
            if (null != PresetIoItemTable && selDevice is INetworkDevice_DeviceNet dev)
            {
                List<NetPresetIoItemModel> IoItemList = PresetIoItemTable.GetPresetIoItemList(DevBusType.DBT_DEVICENET, dev.DevModel);
                if (null != IoItemList)
                {
                    NwCfgForm.CreateDevTreeNodeFormIoItem(dev, IoItemList);
                }
            }

            // Only the new device is redrawn, not the whole network.
            NwCfgForm.SetTabPageCfgSelect();
            UpdateOneDev(g, ConfigType.CT_NW, selDevice);

            NwConfigFrm.Cursor = Cursors.Default;
            LogHelper.LogMessage("Button Op: On DeviceNet add device config tool Succeeded. ");
            NwConfigFrm.GotoSelectDeviceArea(selDevice);

            // When updateCache is false the EDS parsing is skipped entirely and the method still
            // returns true.
            if (updateCache)
            {
                // The EDS work is fire-and-forget: the method returns true before it finishes, and
                // exceptions thrown inside the task are not observed here. selDevice is captured,
                // so the task works on the device selected at this point.
                Task.Run(() =>
                {
                    //使用后台线程初始化Eds文件
                    DralaRa.DeviceNet.IniFileProcess iniFile = DeviceNetSlaverHelper.InitEdsFile(selDevice.DevModel);
                    // A null result from InitEdsFile leaves the slave info uninitialized, and no
                    // message is shown.
                    if (null != iniFile)
                    {
                        DeviceNetSlaverHelper.InitSlaveInfoFromEds(iniFile, selDevice.StationNo);
                    }
                });
            }

            return true;
        }
    }

    /// <summary>
    /// EtherCAT从站工具
    /// </summary>
    public class NwEtherCATDevTool : ConfigTool
    {
        public NwEtherCATDevTool(ToolType toolType, NetworkConfigForm networkForm, NodeTag nodeTag)
            : base(toolType, networkForm, nodeTag) { }

        /// <summary>
        /// 把设备信息添加到界面
        /// </summary>
        public override bool AddDeviceToUI(ConfigPoint pt, Graphics g, bool updateCache = true)
        {
            // Follows the same check sequence as the DeviceNet tool, but has no slave-count limit
            // and takes the product name straight from the tag.
            ICpuModule cpu = HdConfigProj.GetCpuModule() as ICpuModule;
            if (null == cpu)
                return false;

            NetworkEtherCATTag SlaverDeviceTag = SlaverDevNodeTag as NetworkEtherCATTag;
            if (null == SlaverDeviceTag)
                return false;

            //由母站配置设备类型，通过端口号、端口类型确定母站配置设备类型
            int nPortIndex = cpu.GetPortIndex(SlaverDeviceTag._nPortNo, SlaverDeviceTag._protType);
            if (!ContainSpeccialBus(DevBusType.DBT_ETHERCAT, nPortIndex))
            {
                return false;
            }

            // 檢查該設備是否已安裝
            var DevIden = SlaverDeviceTag._deviceIdentification;
            if (!DevicePreInstalled(DevIden.Type, DevIden.Id, DevIden.Version))
            {
                DevMessageboxHelper.ShowDialogOKTranslated("请先添加相应的设备描述文件", MessageBoxIcon.Information);
                return false;
            }

            NwConfigFrm.Cursor = Cursors.WaitCursor;
            INwEtherCATAddActionFactory factory = new NwEtherCATAddActionFactory();
            NetworkActionParamModel actionParam = new NetworkActionParamModel()
            {
                ProductName = SlaverDeviceTag.ProductName,
                DeviceIdentification = SlaverDeviceTag._deviceIdentification,
                PicName = SlaverDeviceTag._sPicName,
                Description = SlaverDeviceTag._sDevDescription,
                XmlFile = SlaverDeviceTag.XmlFilePath,
                PortIndex = nPortIndex,
                PortNo = SlaverDeviceTag._nPortNo,
                HwPorj = HdConfigProj,
                NwProj = NetConfigProj,
                StationId = SlaverDeviceTag._stationId
            };
            IConfigAction action = factory.CreateEtherCATAddAction(actionParam);
            IConfigUnDoManagerFactory unDoFactory = new ConfigUnDoManagerFactory();
            IConfigUndoManager manager = unDoFactory.CreateConfigUndoManager();
            manager.AddToUnDoManager(ConfigType.CT_NW, action, DevBusType.DBT_ETHERCAT);

            //选中新加入的设备
            INetworkDevice selDevice = NetConfigProj.GetCurSelectedDevice();
            NwCfgView NwCfgForm = UserControlHelper.FindNwCfgView();
            NwCfgForm.AddTreeNode(BusMsType.EtherCAT_Slave, selDevice, ParameterNodeType.NetWorkConfig);

            // 检查是否是CollectiveProfile总线型从站
            EtherCATSlaveInfo collectiveSlave = GlobalEtherCAT.EtherCATSlavesCache.FirstOrDefault(info => info.nodeID == selDevice.StationNo);
            if (collectiveSlave != null && collectiveSlave.productCode.ToString() == "284430336")
            {
                // The loop starts at slot index 1, so virtual slot 0 gets no card-board node. For
                // example, with four virtual slot IDs, nodes are added for indices 1, 2 and 3,
                // each with CurrentModuleIndex equal to its slot index.
                for (int i = 1; i < collectiveSlave.virSlotId.Count; i++)
                {
                    string sSlotName = GlobalEtherCAT.GetModuleName(collectiveSlave.virSlotId[i]) + "_" + i;
                    EtherCATHelper.NodeModifyModel model = new EtherCATHelper.NodeModifyModel()
                    {
                        NodeOperate = EtherCATHelper.NodeOperate.AddNode,
                        ParentName = selDevice.DevModel + "_" + selDevice.StationNo,
                        CurrentModuleName = GlobalEtherCAT.GetModuleName(collectiveSlave.virSlotId[i]),
                        CurrentModuleIndex = i
                    };
                    NwCfgForm.AddTreeNode(BusMsType.EtherCAT_CardBoard, model);
                }
            }

            NwCfgForm.SetTabPageCfgSelect();
            UpdateOneDev(g, ConfigType.CT_NW, selDevice);

            NwConfigFrm.Cursor = Cursors.Default;
            NwConfigFrm.GotoSelectDeviceArea(selDevice);

            bool ioMapSaveFlag = false; //将IO点存入本地缓存
            // The function type is derived from the tag's description string, which the lookups
            // below also compare against productCode text.
            ECATFunctionType functionType = EtherCATHelper.GetFunctionType(SlaverDeviceTag._sDevDescription);
            // Only slaves with an entry in the IO mapping file (basic I/O and third-party) have their
            // IO map saved to the local cache; every other function type leaves the flag false.
            switch (functionType)
            {
                case ECATFunctionType.BASIC:
                case ECATFunctionType.THIRDPARTY:
                    ioMapSaveFlag = true;
                    break;
            }
            if (updateCache)
            {
                // Background work: the slave connection-state display is switched off and a
                // warning is printed, because the configuration now differs from what the
                // controller holds.
                Task.Run(() =>
                {
                    NwCfgForm.ECATStatusManage = false;
                    NwCfgForm.PrintWarningMessageUI("ECAT:" + DTOTools.GTR("当前组态配置与控制器不一致，从站的连接状态显示不再生效，请重新同步到控制器！"));
                    // A new state entry marks the added slave as unsupported, managed and not
                    // communicating (0, 1, 0).
                    MelraLia.M_EcatSlaveInfo stSlaveInfo = new MelraLia.M_EcatSlaveInfo();
                    stSlaveInfo.u8IsSupport = 0;
                    stSlaveInfo.u8ManageStatus = 1;
                    stSlaveInfo.u8comStatus = 0;
                    // The state array is indexed from zero while station numbers start at one, so
                    // station 3 writes element 2.
                    EtherCATSlaveHelper.ECATSlaveManageState.sEcatSlaveInfo[selDevice.StationNo - 1] = stSlaveInfo;
                    NwCfgForm.OnUpdateNetworkConfigUi();

                    // The servo count of the current controller goes to the cache builder together
                    // with the IO-map save flag chosen above.
                    int ServoNum = EtherCATHelper.GetServoNum(SyvaTia.Business.GlobalData.Controller);
                    EtherCATSlaveInfo info;
                    //SV660N-Spot跟SV660N PDCode一样 需要单独区分
                    if (SlaverDeviceTag._sDevDescription == "786701" && SlaverDeviceTag.ProductName.Contains(GlobalEtherCAT.SV660N_SPOT))
                    {
                        info = GlobalEtherCAT.EtherCATSlavesInfo.FirstOrDefault(e => e.name.Contains(GlobalEtherCAT.SV660N_SPOT));
                    }
                    else
                    {
                        // Otherwise the slave description is matched by product code text; if
                        // nothing matches, info is null and is still passed to
                        // AddSlaveCacheFromInfo.
                        info = GlobalEtherCAT.EtherCATSlavesInfo.FirstOrDefault(e => e.productCode.ToString() == SlaverDeviceTag._sDevDescription);
                    }
                    EtherCATSlaveHelper.AddSlaveCacheFromInfo(info, selDevice.StationNo, ServoNum, false, ioMapSaveFlag);
                });
            }

            return true;
        }
    }

    public class NwEthernetIPDevTool : ConfigTool
    {
        public NwEthernetIPDevTool(ToolType toolType, NetworkConfigForm networkForm, NodeTag nodeTag)
            : base(toolType, networkForm, nodeTag) { }
        public override bool AddDeviceToUI(ConfigPoint pt, Graphics g, bool updateCache = true)
        {
            // Same checks as the DeviceNet tool, including the eight-slave limit, plus a required
            // entry in the EtherNet/IP slave configuration list.
            ICpuModule cpu = HdConfigProj.GetCpuModule() as ICpuModule;
            if (null == cpu)
                return false;

            NetworkEthernetIPTag SlaverDeviceTag = SlaverDevNodeTag as NetworkEthernetIPTag;

            if (null == SlaverDeviceTag)
                return false;

            //由母站配置设备类型，通过端口号、端口类型确定母站配置设备类型
            int nPortIndex = cpu.GetPortIndex(SlaverDeviceTag._nPortNo, SlaverDeviceTag._protType);
            if (!ContainSpeccialBus(DevBusType.DBT_ETHERNETIP, nPortIndex))
            {
                return false;
            }

            if (GlobalEthernetIP.SlavesEthernetIPNodeIDs.Count >= 8)
            {
                string sContent = String.Format(DTOTools.GTR("EtherNet/IP最大从站个数是{0}"), 8);
                DevMessageboxHelper.ShowDialogOKTranslated(sContent, MessageBoxIcon.Information);
                return false;
            }

            // 檢查該設備是否已安裝
            var DevIden = SlaverDeviceTag._deviceIdentification;
            if (!DevicePreInstalled(DevIden.Type, DevIden.Id, DevIden.Version))
            {
                DevMessageboxHelper.ShowDialogOKTranslated("请先添加相应的设备描述文件", MessageBoxIcon.Information);
                return false;
            }

            String sEdsFile = SlaverDeviceTag.EdsFilePath;
            // The slave's configuration is matched by exact EDS file path; List.Find returns the
            // first match, and that entry supplies the product name.
            EthernetIPDeviceInfo ethernetIPDevInfo = GlobalEthernetIP.EIPSlavesConfigInfo.Find(item => item.EdsFilePath == sEdsFile);

            // Without a matching configuration entry the add is refused before any action is
            // created or the cursor changes.
            if (ethernetIPDevInfo == null)
            {
                DevMessageboxHelper.ShowDialogOKTranslated("未找到该从站的配置信息", MessageBoxIcon.Information);
                return false;
            }

            NwConfigFrm.Cursor = Cursors.WaitCursor;
            INwEthernetIPAddActionFactory factory = new NwEthernetIPAddActionFactory();

            NetworkActionParamModel actionParam = new NetworkActionParamModel()
            {
                ProductName = ethernetIPDevInfo.ProductName,
                DeviceIdentification = SlaverDeviceTag._deviceIdentification,
                PicName = SlaverDeviceTag._sPicName,
                Description = SlaverDeviceTag._sDevDescription,
                EdsFile = sEdsFile,
                PortIndex = nPortIndex,
                PortNo = SlaverDeviceTag._nPortNo,
                HwPorj = HdConfigProj,
                NwProj = NetConfigProj,
                StationId = SlaverDeviceTag._stationId
            };
            IConfigAction action = factory.CreateEthernetIPAddAction(actionParam);
            IConfigUnDoManagerFactory unDoFactory = new ConfigUnDoManagerFactory();
            IConfigUndoManager manager = unDoFactory.CreateConfigUndoManager();
            manager.AddToUnDoManager(ConfigType.CT_NW, action, DevBusType.DBT_ETHERNETIP);

            //选中新加入的设备
            INetworkDevice selDevice = NetConfigProj.GetCurSelectedDevice();
            NwCfgView NwCfgForm = UserControlHelper.FindNwCfgView();
            NwCfgForm.AddTreeNode(BusMsType.EthernetIP_Slave, selDevice, ParameterNodeType.NetWorkConfig);

            NwCfgForm.SetTabPageCfgSelect();
            UpdateOneDev(g, ConfigType.CT_NW, selDevice);

            NwConfigFrm.Cursor = Cursors.Default;
            NwConfigFrm.GotoSelectDeviceArea(selDevice);

            if (updateCache)
            {
                // Background work mirrors the EtherCAT path: the status display is switched off, a
                // warning is printed, a default state entry is written at StationNo - 1, and then
                // the UI is refreshed.
                Task.Run(() =>
                {
                    NwCfgForm.EIPStatusManage = false;
                    NwCfgForm.PrintWarningMessageUI("EIP:" + DTOTools.GTR("当前组态配置与控制器不一致，从站的连接状态显示不再生效，请重新同步到控制器！"));
                    M_EIPSlaveInfo stSlaveInfo = new M_EIPSlaveInfo();
                    stSlaveInfo.u8IsSupport = 0;
                    stSlaveInfo.u8ManageStatus = 1;
                    stSlaveInfo.u8comStatus = 0;
                    EthernetIPSlaveHelper.EIPSlaveManageState.sEIPSlaveInfo[selDevice.StationNo - 1] = stSlaveInfo;
                    NwCfgForm.OnUpdateNetworkConfigUi();

                    // The cache entry is built from the matched configuration info, with the
                    // station number cast to ushort for the helper.
                    EthernetIPSlaveHelper.AddSlaveCacheFromConfigInfo(ethernetIPDevInfo, (ushort)selDevice.StationNo);
                });
            }

            return true;
        }
    }

    /// <summary>
    /// 通讯模块工具
    /// </summary>
    public class CommModuleTool : ConfigTool
    {
        /// <summary>
        /// Adds no behavior: every virtual member keeps the base no-op, and AddDeviceToUI returns
        /// true without changing anything.
        /// </summary>
        public CommModuleTool(ToolType toolType, NetworkConfigForm networkForm, NodeTag nodeTag)
            : base(toolType, networkForm, nodeTag)
        {
        }
    }

    /// <summary>
    /// 网络配置工具
    /// </summary>
    public class ConfigTool
    {
        /// <summary>
        /// Key that GetConfigTool and ReleaseNetworkConfigTool use to find cached tools.
        /// </summary>
        private ToolType _toolType;

        /// <summary>
        /// 网络配置工具列表
        /// </summary>
        private static List<ConfigTool> _toolList = new List<ConfigTool>();

        /// <summary>
        /// 网络配置窗体
        /// </summary>
        public static NetworkConfigForm NwConfigFrm = null;

        /// <summary>
        /// 硬件配置工程;
        /// </summary>
        public static IHardwareConfigProj HdConfigProj = null;

        /// <summary>
        /// 网络配置工程
        /// </summary>
        public static INetworkConfigProj NetConfigProj = null;

        /// <summary>
        /// Node tag of the device being added; AddDeviceToUI overrides cast it to their
        /// bus-specific tag type. A reused tool gets a new tag only for the tool types listed in
        /// GetConfigTool.
        /// </summary>
        public NodeTag SlaverDevNodeTag;

        public static ICommonInterface CommonInterface = new CommonInterface();

        /// <summary>
        /// Each construction overwrites the static form and both project references, so all tools
        /// share the form passed to the most recently created tool; the projects come from the sync
        /// project singleton.
        /// </summary>
        protected ConfigTool(ToolType toolType, NetworkConfigForm networkForm, NodeTag nodeTag)
        {
            _toolType = toolType;
            NwConfigFrm = networkForm;
            SlaverDevNodeTag = nodeTag;

            NetConfigProj = ConfigurationSyncProject.GetInstance().NetworkConfigProject;
            HdConfigProj = ConfigurationSyncProject.GetInstance().HardwareConfigProject;
        }

        public static void ReleaseNetworkConfigTool()
        {
            // Walks the list backwards so that RemoveAt does not shift entries not yet visited.
            // Types not listed here, such as the DeviceNet module and communication module tools,
            // stay cached.
            for (int i = _toolList.Count - 1; i >= 0; i--)
            {
                if (_toolList[i]._toolType == ToolType.TT_NW_CANOPEN_MODULE
                    || _toolList[i]._toolType == ToolType.TT_NW_MODBUS
                    || _toolList[i]._toolType == ToolType.TT_NW_ETHERCAT
                    || _toolList[i]._toolType == ToolType.TT_NW_MODBUS_TCP
                    || _toolList[i]._toolType == ToolType.TT_NW_MODBUS
                    || _toolList[i]._toolType == ToolType.TT_NW_MODBUS_FREE_PROTOCOL
                    || _toolList[i]._toolType == ToolType.TT_NW_SELECT
                    || _toolList[i]._toolType == ToolType.TT_NW_IRLINK
                    || _toolList[i]._toolType == ToolType.TT_NW_ETHERNETIP)
                {
                    _toolList.RemoveAt(i);
                }
            }
        }

        public static ConfigTool GetConfigTool(ToolType toolType, NetworkConfigForm networkForm, NodeTag nodeTag = null)
        {
            // On a cache hit the networkForm argument is ignored; at most the node tag is
            // refreshed.
            foreach (var tool in _toolList)
            {
                if (tool._toolType == toolType)
                {
                    // Only these types get the new node tag; a cached tool of any other type,
                    // TT_NW_SELECT included, keeps the tag it was built with.
                    if (toolType == ToolType.TT_NW_MODBUS_TCP
                     || toolType == ToolType.TT_NW_CANOPEN_MODULE
                     || toolType == ToolType.TT_NW_MODBUS
                     || toolType == ToolType.TT_NW_ETHERCAT
                     || toolType == ToolType.TT_SELECT
                     || toolType == ToolType.TT_NW_COPY
                     || toolType == ToolType.TT_NW_DEVICENET_MODULE
                     || toolType == ToolType.TT_NW_IRLINK
                     || toolType == ToolType.TT_NW_ETHERNETIP
                     || toolType == ToolType.TT_COMM_MODULE)
                    {
                        tool.SlaverDevNodeTag = nodeTag;
                    }
                    return tool;
                }
            }

            // 檢查是否已添加工具
            switch (toolType)
            {
                case ToolType.TT_COMM_MODULE:
                    CommModuleTool commModuleTool = new CommModuleTool(ToolType.TT_COMM_MODULE, networkForm, nodeTag);
                    _toolList.Add(commModuleTool);
                    return commModuleTool;
                case ToolType.TT_NW_SELECT:
                    NwDevSelectTool nwCfgTool = new NwDevSelectTool(ToolType.TT_NW_SELECT, networkForm, nodeTag);
                    _toolList.Add(nwCfgTool);
                    return nwCfgTool;
                case ToolType.TT_NW_CANOPEN_MODULE:
                    NwCanopenDevTool canOpenTool = new NwCanopenDevTool(ToolType.TT_NW_CANOPEN_MODULE, networkForm, nodeTag);
                    _toolList.Add(canOpenTool);
                    return canOpenTool;
                case ToolType.TT_NW_MODBUS_TCP:
                    NwModbusDevTool modbusTool = new NwModbusDevTool(ToolType.TT_NW_MODBUS_TCP, networkForm, nodeTag);
                    _toolList.Add(modbusTool);
                    return modbusTool;
                case ToolType.TT_NW_DEVICENET_MODULE:
                    NwDeviceNetDevTool deviceNetTool = new NwDeviceNetDevTool(ToolType.TT_NW_DEVICENET_MODULE, networkForm, nodeTag);
                    _toolList.Add(deviceNetTool);
                    return deviceNetTool;
                case ToolType.TT_NW_ETHERCAT:
                    NwEtherCATDevTool nwEtherCATDevTool = new NwEtherCATDevTool(ToolType.TT_NW_ETHERCAT, networkForm, nodeTag);
                    _toolList.Add(nwEtherCATDevTool);
                    return nwEtherCATDevTool;
                case ToolType.TT_NW_ETHERNETIP:
                    NwEthernetIPDevTool nwEthernetIPDevTool = new NwEthernetIPDevTool(ToolType.TT_NW_ETHERNETIP, networkForm, nodeTag);
                    _toolList.Add(nwEthernetIPDevTool);
                    return nwEthernetIPDevTool;
                default:
                    return null;
            }
        }

        public void UpdateAllDev(Graphics g, ConfigType ct)
        {
            // A null device makes UpdateOneDev redraw every device instead of one.
            UpdateOneDev(g, ct, null);
        }

        public void UpdateOneDev(Graphics g, ConfigType configType, INetworkDevice selDevice)
        {
            if (configType == ConfigType.CT_NW)
            {
                // The scroll area takes the larger value on each axis. For example, a panel 800
                // wide with devices reaching 1200 gives width 1200. The height compares the
                // project's drawing height, not the panel's, with the device extent.
                Size szNw = NetConfigProj.GetMaxDevCoordinate();
                int nwWidth = NwConfigFrm.NwDrawPanel.Size.Width > szNw.Width ? NwConfigFrm.NwDrawPanel.Size.Width : szNw.Width;
                int nwHeight = NetConfigProj.DrawPanelHeiht > szNw.Height ? NetConfigProj.DrawPanelHeiht : szNw.Height;
                NwConfigFrm.NwDrawPanel.AutoScrollMinSize = new Size(nwWidth, nwHeight);

                // The changed-map flag is cleared on every network redraw.
                if (NwConfigFrm.IsDrawMapChanged)
                {
                    NwConfigFrm.IsDrawMapChanged = false;
                }
                try
                {
                    // Draws off screen first: a 24-bit bitmap as wide as the panel and as tall as
                    // the project's drawing height is filled with the panel background, and
                    // devices are rendered into it using the current scroll offsets. The result is
                    // then copied to g in one call at the origin.
                    Bitmap blankImage = new Bitmap(NwConfigFrm.NwDrawPanel.Width, NetConfigProj.DrawPanelHeiht, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    Graphics gImage = Graphics.FromImage(blankImage);
                    SolidBrush backColorBrush = new SolidBrush(NwConfigFrm.NwDrawPanel.BackColor);
                    gImage.FillRectangle(backColorBrush, new Rectangle(0, 0, NwConfigFrm.NwDrawPanel.Width, NetConfigProj.DrawPanelHeiht));

                    if (null == selDevice)
                        NetConfigProj.UpdateAllDev(gImage, NwConfigFrm.NwDrawPanel.Width, NwConfigFrm.NwDrawPanel.HorizontalScroll.Value, NwConfigFrm.NwDrawPanel.VerticalScroll.Value);
                    else
                        NetConfigProj.UpdateOneDev(gImage, NwConfigFrm.NwDrawPanel.Width, NwConfigFrm.NwDrawPanel.HorizontalScroll.Value, NwConfigFrm.NwDrawPanel.VerticalScroll.Value, selDevice);
                    g.DrawImage(blankImage, 0, 0);

                    blankImage.Dispose();
                    gImage.Dispose();
                    backColorBrush.Dispose();
                }
                catch (Exception exc)
                {
                    // Any drawing failure is logged and swallowed, so the caller sees no
                    // exception; an out-of-memory failure gets an extra message first.
                    if (exc is System.OutOfMemoryException)
                        LogHelper.LogMessage("System's Available memory is not enough" + exc.Message);
                    LogHelper.LogException(exc);
                }
            }
        }

        public virtual void OnMouseDown(ConfigPoint pt, Graphics g, MouseEventArgs e)
        {
        }

        public virtual void OnMouseMove(ConfigPoint pt, Graphics g)
        {
        }

        /// <summary>
        /// Base tools add nothing and report success; the bus-specific tools override this.
        /// </summary>
        public virtual bool AddDeviceToUI(ConfigPoint pt, Graphics g, bool updateCache = true)
        {
            return true;
        }

        public virtual void OnDbClick(ConfigPoint pt)
        {
        }

        public virtual void DeleteDevObj(Graphics g)
        {
        }

        public virtual void OnDeviceCopy(DevBusType busType)
        {
        }

        public virtual void OnDevicePaste(Graphics g)
        {
        }

        public virtual void GotoHwConfigDevice()
        {
        }

        public virtual void OpenDeviceEditorPage(INetworkDevice selDev)
        {

        }

        /// <summary>
        /// 确设备是否可以添加到母站CPU端口上
        /// </summary>
        /// <param name="nPortIndex"> 母站Cpu端口序号 </param>
        /// <param name="busType"> 添加的设备的通讯类型 </param>
        public static bool ContainSpeccialBus(DevBusType busType, int nPortIndex)
        {
            // Returns false when the network project has no network CPU; otherwise the CPU decides
            // whether the given port supports the bus.
            INetworkCpu cpu_Nw = NetConfigProj.GetNwCpuModule() as INetworkCpu;
            if (null == cpu_Nw)
                return false;

            if (!(cpu_Nw.ContainSpeccialBus(busType, nPortIndex)))
            {
                return false;
            }

            return true;
        }

        public static bool DevicePreInstalled(int nType, string sId, string sVersion)
        {
            return true;
        }
    }
}
