/*
 * Mouse tool for the network configuration view that selects, deletes, copies and opens devices,
 * and moves bus interfaces between CPU ports. _selectedDev is shared state: OnMouseDown sets it
 * from a hit test, DeleteDevObj reloads it from the network project and clears it when done, and
 * the port-exchange helpers read its AttachPortIndex. Most operations end by redrawing every
 * device. Both the hardware project and the network project are edited, and port exchanges must
 * keep both in step. Opening an editor page chooses a page type from the hardware device type, and
 * for EtherCAT from the registered device category.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyvaTia.Model;
using SyvaTia.IBusiness;
using SyvaTia.Business;
using DralaRa.CANopen;
using DralaRa.DeviceNet;
using DralaRa.EtherCAT;
using DralaRa.EthernetIP;
using Braneza.DralaRaLab.DTO.Core;
using DevExpress.XtraEditors.Repository;

namespace Braneza.DralaRaLab.UI.View.FieldBus
{
    /// <summary>
    /// 网络视图选择设备的鼠标工具
    /// </summary>
    public class NwDevSelectTool : ConfigTool
    {
        #region 字段
        /// <summary>
        /// Set to true in OnMouseDown.
        /// </summary>
        private Boolean _bMouseDown = false;         //鼠标是否按下
        /// <summary>
        /// Read by BusPosExchange and OnBusPosMove through AttachPortIndex, so those helpers need
        /// it to be non-null.
        /// </summary>
        private INetworkDevice _selectedDev = null;     //选中的设备
        private bool _bDownAndMove = false;    //按下鼠标后移动，用于判断是否启动控制卡位置交换命令
        #endregion

        /// <summary>
        /// 构造函数：创建网络视图的选择设备工具
        /// </summary>
        /// <param name="toolType">工具类型</param>
        public NwDevSelectTool(ToolType toolType, NetworkConfigForm networkForm, NodeTag nodeTag)
            : base(toolType, networkForm, nodeTag)
        { }

        /// <summary>
        /// 设置当前选中的设备
        /// </summary>
        public void SetCurSelectedDevice(INetworkDevice nwDevice)
        {
            // Lets other code set the device that the port-exchange helpers act on without a
            // click.
            _selectedDev = nwDevice;
        }
        /// <summary>
        /// 重写Tool的_OnmouseDown事件：完成设备的选择功能
        /// </summary>
        /// <param name="pt">点击的点</param>
        /// <param name="g">UI显示类</param>
        public override void OnMouseDown(ConfigPoint pt, Graphics g, MouseEventArgs e)
        {
            // Selection comes from NetConfigProj.SelectOneDev at the clicked point; a click on
            // empty space leaves _selectedDev null, and the null checks below then skip the
            // device-specific steps.
            _bMouseDown = true;
            //更新设备的选中状态
            _selectedDev = NetConfigProj.SelectOneDev(pt);

            // Only devices that have a referenced hardware device get their hardware SELECTED flag
            // set.
            if (_selectedDev != null && _selectedDev.GetRefHwDev() !=null )
            {
                _selectedDev.GetRefHwDev().SELECTED=true;
            }
            // 在设备树上展开相应的总线设备节点
            if (_selectedDev != null && !typeof(INetworkCpu).IsAssignableFrom(_selectedDev.GetType()))
            {
                // The tree is expanded only for slave and bus devices; the CPU is excluded by the
                // INetworkCpu type check.
                NwConfigFrm.ExpandSpecificBusDeviceNode(_selectedDev.BusType, _selectedDev.PortNo);
            }
            // CPU模块单独对待
            ShowNwCpuPropGrid(pt, g);
            // This runs after ShowNwCpuPropGrid, which switches the CPU button to its down state
            // when the CPU is hit, so a CPU selection leaves the button in its up state.
            if (_selectedDev != null && typeof(INetworkCpu).IsAssignableFrom(_selectedDev.GetType()))
            {
                ((INetworkCpu)_selectedDev).SwitchToUpButtonState();
            }

            // The context menu opens at the screen cursor position, and the control texts and
            // states are refreshed so the menu matches the current selection.
            if (e.Button == MouseButtons.Right)
            {
                //设备菜单
                NwConfigFrm.CommDevContextMenuStrip.Show(System.Windows.Forms.Cursor.Position);
                NwConfigFrm.UpdateCtrlTextAndStatus();
            }
            // 更新整屏显示
            UpdateAllDev(g, ConfigType.CT_NW);
        }

        /// <summary>
        /// 删除设备
        /// </summary>
        public override void DeleteDevObj(Graphics g)
        {
            // The device is taken from the project's current selection, not from the last click,
            // so deletion works however the selection was made.
            _selectedDev = NetConfigProj.GetCurSelectedDevice();

            // The CPU can never be deleted, and nothing happens when no device is selected.
            if (_selectedDev == null || _selectedDev.HardwareDev.DEVTYPE == HwDevType.HDV_CPU)
                return;

            NwConfigFrm.Cursor = Cursors.WaitCursor;

            // 获取设备删除Action
            INwDeviceDeleteActionFactory factory = new NwDeviceDeleteActionFactory();
            // The delete goes through an action placed in the undo queue, so it can be undone as
            // one configuration step.
            IConfigAction action = factory.CreateNwDeviceDeleteAction(_selectedDev, HdConfigProj, NetConfigProj);

            // 将Action加入UnDo系统队列
            IConfigUnDoManagerFactory undoManager = new ConfigUnDoManagerFactory();
            IConfigUndoManager unDo = undoManager.CreateConfigUndoManager();
            unDo.AddToUnDoManager(ConfigType.CT_NW, action, _selectedDev.BusType);


            NwCfgView nwCfgView = UserControlHelper.FindNwCfgView();
            // The display name is the shared key for the tree node, the tab page and the open
            // form, so all three are removed under the same name.
            string tabPageName = NwConfigFrm.GetDevDisplayName(_selectedDev);
            nwCfgView.DeleteSlaverNode(tabPageName, _selectedDev.BusType, _selectedDev.StationNo);
            nwCfgView.DeleteXtraTabPage(tabPageName, string.Empty);
            UserControlHelper.DeleteForm(tabPageName);
            //清理控制器的缓存
            DeleteCache(_selectedDev.StationNo, _selectedDev.HardwareDev.DEVTYPE);

            // 删除后的设备进行UI的重新显示
            NwConfigFrm.Cursor = Cursors.Default;
            UpdateAllDev(g, ConfigType.CT_NW);

            // Clearing the field means a later helper call needs a fresh selection.
            _selectedDev = null;
        }

        /// <summary>
        /// 删除设备信息缓存
        /// </summary>
        private void DeleteCache(int nodeId, HwDevType hwDevType)
        {
            // Each case clears the global caches of the matching fieldbus for this node id. Device
            // types with no case, such as the CPU or a DP module, clear nothing.
            NwCfgView view = UserControlHelper.FindNwCfgView();
            switch (hwDevType)
            {
                case HwDevType.HDV_CANOPEN_MODULE:
                    // For CANopen this removes the registered node ID, which frees a place under
                    // the 30-slave limit used when adding, along with the SDO, PDO and device-info
                    // caches.
                    GlobalCANopen.DeleteSlavesCANopenNodeID(nodeId);
                    GlobalCANopen.DeleteCANOpenSDO(nodeId);
                    GlobalCANopen.DeleteCANOpenPDO(nodeId);
                    GlobalCANopen.DeleteDeviceInfo(nodeId);
                    break;
                case HwDevType.HDV_ETHERCAT_MODULE:
                    GlobalEtherCAT.DeleteSlavesEtherCATNodeID(nodeId);
                    GlobalEtherCAT.DeleteEtherCATSlaveCache(nodeId);
                    GlobalEtherCAT.DeleteEtherCATMapping(nodeId);
                    // For EtherCAT the slave status display is turned off and a translated warning
                    // asks the user to sync the configuration to the controller again.
                    view.ECATStatusManage = false;
                    view.PrintWarningMessageUI("ECAT:" + DTOTools.GTR("当前组态配置与控制器不一致，从站的连接状态显示不再生效，请重新同步到控制器！"));
                    break;
                case HwDevType.HDV_DEVICENET_MODULE:
                    GlobalDeviceNet.DeleteSlavesDeviceNetNodeID(nodeId);
                    GlobalDeviceNet.DeleteDeviceNetSlaveInfo(nodeId);
                    break;
                case HwDevType.HDV_ETHERNETIP_MODULE:
                    GlobalEthernetIP.DeleteSlavesEthernetIPNodeID(nodeId);
                    GlobalEthernetIP.DeleteEthernetIPSlaveCache(nodeId);
                    // EtherNet/IP does the same as EtherCAT: status display off and a warning to
                    // sync again.
                    view.EIPStatusManage = false;
                    view.PrintWarningMessageUI("EIP:" + DTOTools.GTR("当前组态配置与控制器不一致，从站的连接状态显示不再生效，请重新同步到控制器！"));
                    break;
            }
        }

        /// <summary>
        /// 复制设备
        /// </summary>
        public override void OnDeviceCopy(DevBusType busType)
        {
            // The copy is held as a paste stream inside the network project.
            NetConfigProj.CreatePasteFileStream();
        }

        /// <summary>
        /// 粘贴设备
        /// </summary>
        public override void OnDevicePaste(Graphics g)
        {
        }

        #region 私有方法

        /// <summary>
        /// 显示网络组态CPU模块的属性窗口
        /// </summary>
        /// <param name="pt">鼠标按下的点</param>
        /// <param name="g">UI显示类</param>
        public bool ShowNwCpuPropGrid(ConfigPoint pt, Graphics g)
        {
            // Hit-tests the click against the CPU's drawing rectangle, with every edge included:
            // with X 100 and Width 80, any pt.X from 100 to 180 counts as a hit.
            INetworkCpu networkCpu = (INetworkCpu)NetConfigProj.GetNwCpuModule();
            if (pt.X >= networkCpu.DrawingDeVRect.X
                         && pt.X <= networkCpu.DrawingDeVRect.X + networkCpu.DrawingDeVRect.Width
                         && pt.Y >= networkCpu.DrawingDeVRect.Y
                         && pt.Y <= networkCpu.DrawingDeVRect.Y + networkCpu.DrawingDeVRect.Heiht)
            {
                networkCpu.SwitchToDownButtonState();

                // The popup sits at the CPU's right edge and 20 units above its top, minus the
                // panel's scroll offsets. Example: X 100, Width 80, horizontal scroll 30 gives
                // 150; Y 200 with vertical scroll 50 gives 130.
                NwConfigFrm.cpuConfigurationForm.Location = new Point(networkCpu.DrawingDeVRect.X + networkCpu.DrawingDeVRect.Width - NwConfigFrm.NwDrawPanel.HorizontalScroll.Value,
                                                                      networkCpu.DrawingDeVRect.Y - 20 - NwConfigFrm.NwDrawPanel.VerticalScroll.Value);
                NwConfigFrm.cpuConfigurationForm.Show();
                UpdateAllDev(g, ConfigType.CT_NW);

                return true;
            }
            else
            {
                // Any click outside the CPU hides the popup and removes the CPU button, and the
                // method returns false.
                NwConfigFrm.cpuConfigurationForm.Visible = false;
                networkCpu.RmoveButton();
                return false;
            }
        }

        /// <summary>
        /// 根据用户的鼠标移动坐标进行总线接口的Position交换
        /// </summary>
        /// <param name="pt">鼠标坐标点</param>
        /// <param name="g">UI显示设备</param>
        private void BusPosExchange(ConfigPoint pt, Graphics g)
        {
            // Swaps two CPU port positions when the dragged device's port is dropped on another
            // port area.
            INetworkCpu networkCpu = (INetworkCpu)NetConfigProj.GetNwCpuModule();
            Rectangle rect = new Rectangle();
            ConfigRect devRect = _selectedDev.DrawingDeVRect;	//移动中设备的原始坐标
            int nOffset = 0;
            int nNewIndex;
            ICpuModule cpu = (ICpuModule)HdConfigProj.GetCpuModule();
            int nOldIndex = _selectedDev.AttachPortIndex;
            // 获取当前移动到的port区域
            if (networkCpu.IsPortArea(nOldIndex, pt, out rect, out nNewIndex))
            {
                PortUseInfo newPortInfo = cpu.GetPortInfoByPortIndex(nNewIndex);
                bool IsShowNetwork = newPortInfo._currentBusDes.IsShowNetwork;
                // 计算偏移量
                nOffset = rect.X - devRect.X;
                // 数据交换
                BusMove(nOldIndex, nOffset, nNewIndex);
                if (IsShowNetwork)
                    BusMove(nNewIndex, -nOffset, nOldIndex);
                PortUseInfo oldPortInfo = cpu.GetPortInfoByPortIndex(nOldIndex);
                PortUseInfo portInfo = cpu.GetPortInfoByPortIndex(nNewIndex);
                // The two port-info entries swap _nIndex so each records the port it now occupies.
                oldPortInfo._nIndex = nNewIndex;
                portInfo._nIndex = nOldIndex;
                // 更新硬件视图工程
                HdConfigProj.ExchangeIdInPort(nOldIndex, nNewIndex);
                HdConfigProj.ExchangeStationNoInPort(nOldIndex, nNewIndex);
                // 更新网络视图工程
                networkCpu.PortReferenceExchange(nOldIndex, nNewIndex);
                NetConfigProj.ExchangeDevicePortIndex(nOldIndex, nNewIndex);
            }
            // 更新UI显示
            UpdateAllDev(g, ConfigType.CT_NW);
        }

        /// <summary>
        /// 用户移动鼠标时如果在移动的端口上进行鼠标状态的变化提示
        /// </summary>
        /// <param name="pt">鼠标移动的坐标点</param>
        private void OnBusPosMove(ConfigPoint pt)
        {
            // 默认鼠标指针
            NwConfigFrm.SetCursorShape(CursorShape.CS_NORMAL);

            INetworkDevice devSelecting = NetConfigProj.SelectOneDev(pt);

            INetworkCpu networkCpu = (INetworkCpu)NetConfigProj.GetNwCpuModule();
            Rectangle rect = new Rectangle();
            int nNewIndex;
            ICpuModule cpu = (ICpuModule)HdConfigProj.GetCpuModule();
            int nOldIndex = _selectedDev.AttachPortIndex;
            if (networkCpu.IsPortArea(nOldIndex, pt, out rect, out nNewIndex))
            {
                // 鼠标切换到表示端口交换的指针形状
                NwConfigFrm.SetCursorShape(CursorShape.CS_DEVICE_EXCHANGE);
            }
        }

        /// <summary>
        /// 网络组态界面总线接口卡的移动接口
        /// </summary>
        /// <param name="nOldIndex">原总线接口卡端口位置</param>
        /// <param name="nOffset">新老位置坐标偏移具体</param>
        /// <param name="nNewIndex">新总线接口卡端口位置</param>
        private void BusMove(int nOldIndex, int nOffset, int nNewIndex)
        {
            ICpuModule cpu = (ICpuModule)HdConfigProj.GetCpuModule();
            INetworkCpu networkCpu = (INetworkCpu)NetConfigProj.GetNwCpuModule();
            // The bus is shifted horizontally by nOffset and moved by the port index difference.
            networkCpu.MoveBusPosition(nOldIndex, nOffset, nNewIndex - nOldIndex);
            // 获取该端口内的首个设备(非CPU)
            INetworkDevice nwDev = NetConfigProj.GetTheFirstDev();
            // 遍历整个网络视图的设备调整相应设备的位置
            while (nwDev != null)
            {
                if (nwDev.AttachPortIndex == nOldIndex)
                {
                    nwDev.PositionMove(new ConfigPoint(0, (nNewIndex - nOldIndex) * CommonInterface.BusVerSapace));
                    // After the move, the drawing is remapped to the normal scale.
                    nwDev.DrawingScaleMappingToNormalSpec();
                }
                nwDev = NetConfigProj.GetNextDev();
            }
        }

        /// <summary>
        /// 查找对应总线的设备标识并激活主窗体
        /// </summary>
        private void OpenNwCpuMasterEditorView(DevBusType busType)
        {
            ICpuModule Cpu = (ICpuModule)HdConfigProj.GetCpuModule();

            DeviceIdentification deviceIdentification = new DeviceIdentification();
            // Takes the identification of the first bus description whose type matches; if none
            // matches, the default-constructed identification stays.
            for (int i = 0; i < Cpu.BusDescriptionArray.Length; i++)
            {
                if (Cpu.BusDescriptionArray[i].BusType == busType)
                {
                    deviceIdentification = Cpu.BusDescriptionArray[i].DevIdentification;
                    break;
                }
            }

            // Only the first open form named MainForm is activated and restored to its normal
            // window state.
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name.Equals("MainForm"))
                {
                    form.Activate();
                    form.WindowState = FormWindowState.Normal;
                    break;
                }
            }
        }

        #endregion 私有方法

        /// <summary>
        /// 打开设备是编辑界面
        /// </summary>
        /// <param name="selectedDev">选中的设备</param>
        public override void OpenDeviceEditorPage(INetworkDevice selectedDev)
        {
            // Devices without a hardware device are ignored.
            if (selectedDev == null || selectedDev.HardwareDev == null)
                return;
            // 根据设备类型打开相应的从站配置窗口
            NwCfgView nwCfgView = null;
            // The tab caption is the device model plus station number, for example model X at
            // station 3 gives X_3. It also serves as the tree node key in SetNodeSelected.
            string tabPageCaption = selectedDev.DevModel + "_" + selectedDev.StationNo;
            switch (selectedDev.HardwareDev.DEVTYPE)
            {
                case HwDevType.HDV_CPU:
                    nwCfgView = UserControlHelper.FindNwCfgView();
                    if (nwCfgView != null)
                    {
                        // The CPU tab caption is replaced by the translated controller label and
                        // the controller product name from the CANopen controller info.
                        tabPageCaption = DTOTools.GTR("控制器") + "(" + GlobalCANopen.ControllerDeviceInfos.ProductName + ")";
                        Control control = new ControllerInfoView(GlobalCANopen.ControllerDeviceInfos);
                        nwCfgView.AddXtraTabPage(tabPageCaption, control, HwDevType.HDV_CPU, false);
                    }
                    break;
                case HwDevType.HDV_CANOPEN_MODULE:
                    nwCfgView = UserControlHelper.FindNwCfgView();
                    SlaveDeviceCustomInfo DevInfo1 = new SlaveDeviceCustomInfo()
                    {
                        DeviceName = selectedDev.DevModel,
                        StationNo = selectedDev.StationNo
                    };
                    if (nwCfgView != null)
                    {
                        CanOpenSlaverPage control = new CanOpenSlaverPage(tabPageCaption, DevInfo1);
                        NwCfgView view = UserControlHelper.FindNwCfgView();
                        if (view != null)
                        {
                            // The page is given the view's UpdateNodeId callback so node id
                            // changes made in the page reach the view.
                            control.SetAction(view.UpdateNodeId);
                        }
                        nwCfgView.AddXtraTabPage(tabPageCaption, control, HwDevType.HDV_CANOPEN_MODULE, false);
                        // The tree node with the same caption is selected, with -1 as the second
                        // argument.
                        nwCfgView.SetNodeSelected(tabPageCaption, -1);
                    }
                    break;
                case HwDevType.HDV_DEVICENET_MODULE:
                    nwCfgView = UserControlHelper.FindNwCfgView();
                    SlaveDeviceCustomInfo DevInfo2 = new SlaveDeviceCustomInfo()
                    {
                        DeviceName = selectedDev.DevModel,
                        StationNo = selectedDev.StationNo
                    };
                    if (nwCfgView != null)
                    {
                        // 打开DeviceNetSlave的配置界面
                        DeviceNetSlaverPage control = new DeviceNetSlaverPage(tabPageCaption, DevInfo2);
                        NwCfgView view = UserControlHelper.FindNwCfgView();
                        if (view != null)
                        {
                            control.SetAction(view.UpdateNodeId);
                        }
                        nwCfgView.AddXtraTabPage(tabPageCaption, control, HwDevType.HDV_DEVICENET_MODULE, false);
                        nwCfgView.SetNodeSelected(tabPageCaption, -1);
                    }
                    break;
                case HwDevType.HDV_ETHERCAT_MODULE:
                    SlaveDeviceEtherCATInfo defInfo = new SlaveDeviceEtherCATInfo
                    {
                        DeviceName = selectedDev.DevModel,
                        StationNo = selectedDev.StationNo,
                        type = GlobalEtherCAT.InitEtherCATDeviceType(tabPageCaption)
                    };
                    // The page type comes from the first registered EtherCAT slave entry whose
                    // name equals the device model. When no entry matches, no page opens.
                    var deviceCustomInfo = SyvaTia.Business.GlobalData.SlaveDeviceCustomInfos.FirstOrDefault(p => p.BusType == SyvaTia.Model.BusMsType.EtherCAT_Slave
                                                                 && p.DeviceName == selectedDev.DevModel);
                    if (deviceCustomInfo != null)
                    {
                        nwCfgView = UserControlHelper.FindNwCfgView();
                        if (nwCfgView != null)
                        {
                            ContainerControl tabPageGridMainView = null;
                            switch (deviceCustomInfo.ECATDevType)
                            {
                                case ECATDevType.EtherCAT_RTU:
                                    // The I/O coupler page is given the view callbacks for adding,
                                    // deleting and modifying card-board pages and for selecting
                                    // nodes.
                                    tabPageGridMainView = new EtherCATIOCoupler(tabPageCaption, defInfo);
                                    ((EtherCATIOCoupler)tabPageGridMainView).SetAddAction(nwCfgView.AddECATCardBoardPage);
                                    ((EtherCATIOCoupler)tabPageGridMainView).SetDeleteAction(nwCfgView.DeleteECATCardBoardPage);
                                    ((EtherCATIOCoupler)tabPageGridMainView).ModifyCardBoardAction(nwCfgView.ModifyCardBoardAction);
                                    ((EtherCATIOCoupler)tabPageGridMainView).SetNodeSelected(nwCfgView.SetNodeSelected);
                                    break;
                                // AD and DA devices share the same slave page type.
                                case ECATDevType.EtherCAT_AD:
                                    tabPageGridMainView = new EtherCATSlavePage(tabPageCaption, defInfo);
                                    break;
                                case ECATDevType.EtherCAT_DA:
                                    tabPageGridMainView = new EtherCATSlavePage(tabPageCaption, defInfo);
                                    break;
                                case ECATDevType.DIGITAL_IO:
                                    tabPageGridMainView = new EtherCATDigitalSlavePage(tabPageCaption, defInfo);
                                    break;
                                case ECATDevType.MECHUNIT:
                                    tabPageGridMainView = new EtherCATMechUnitPage(tabPageCaption, defInfo);
                                    break;
                                case ECATDevType.CONTROLLER_SLAVE:
                                    tabPageGridMainView = new EtherCATControllerSlavePage(tabPageCaption, defInfo);
                                    break;
                                case ECATDevType.EtherCAT_Unkown:
                                    tabPageGridMainView = new EtherCATThirdPartyDevicePage(tabPageCaption, defInfo);
                                    break;
                            }
                            // An ECATDevType with no case leaves the page null, and then no tab is
                            // added.
                            if (tabPageGridMainView != null)
                            {
                                nwCfgView.AddXtraTabPage(tabPageCaption, tabPageGridMainView, HwDevType.HDV_ETHERCAT_MODULE, false);
                                nwCfgView.SetNodeSelected(tabPageCaption, -1);
                            }
                        }
                    }
                    break;
                case HwDevType.HDV_ETHERNETIP_MODULE:
                    nwCfgView = UserControlHelper.FindNwCfgView();
                    SlaveDeviceCustomInfo slaveDeviceCustomInfo = new SlaveDeviceCustomInfo()
                    {
                        DeviceName = selectedDev.DevModel,
                        StationNo = selectedDev.StationNo
                    };
                    if (nwCfgView != null)
                    {
                        // The EtherNet/IP page, unlike the CANopen and DeviceNet pages, gets no
                        // node id callback.
                        EthernetIPSlavePage control = new EthernetIPSlavePage(tabPageCaption, slaveDeviceCustomInfo);
                        nwCfgView.AddXtraTabPage(tabPageCaption, control, HwDevType.HDV_ETHERNETIP_MODULE, false);
                        nwCfgView.SetNodeSelected(tabPageCaption, -1);
                    }
                    break;
                // DP modules open no editor page.
                case HwDevType.HDV_DP_MODULE:
                    break;
            }
        }

        /// <summary>
        /// 初始化设备粘贴对象
        /// </summary>
        public void InitDevicePasteObj()
        {
        }
    }
}
