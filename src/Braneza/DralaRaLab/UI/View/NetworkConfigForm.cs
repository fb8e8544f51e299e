/*
 * Runs the network topology canvas of the configuration tool. Mouse, key and context-menu events
 * on NwDrawPanel are converted to canvas coordinates and passed to the active ConfigTool, which
 * draws and edits the devices held in the shared network and hardware configuration projects. The
 * hidden CPU configuration control records which bus masters are selected, and the drop checks use
 * it to keep the CANopen and DeviceNet masters mutually exclusive. The Init* and Refresh* methods
 * rebuild the CANopen, DeviceNet, EtherCAT and EtherNet/IP slave layouts from controller files or
 * cached documents. They store the results in the Global* bus caches and draw each slave through
 * the synchronization context captured in the constructor. The event handlers read
 * NetworkConfigProj and CurrentConfigTool, which InitData assigns.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Linq;
using System.Text.RegularExpressions;
using System.ComponentModel;

using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using Newtonsoft.Json;
using Braneza.DralaRaLab.DTO.Core;
using DralaRa.EtherCAT;
using DralaRa.CANopen;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Helper;
using SyvaTia.Business;
using MelraLia;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.ControllerManager;
using DralaRa.EthernetIP;
using Braneza.DralaRaLab.UI.View.FieldBus;
using Braneza.DralaRaLab.UI.View.Modules;
using DralaRa.DeviceNet;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 网络设备配置界面
    /// </summary>
    public partial class NetworkConfigForm : UserControl
    {
        /// <summary>
        /// 异步执行线程  
        /// </summary>
        private System.Threading.SynchronizationContext _syncContext = null;

        /// <summary>
        /// Cached NwCfgView used by printMsgToUI and InitEthernetIPNetwork. It stays null until one
        /// of them first looks it up through UserControlHelper.FindNwCfgView, and after that the
        /// lookup is not repeated.
        /// </summary>
        private NwCfgView _nwCfgView = null;

        /// <summary>
        /// Shared converter from hardware device types to bus types. AutoCreateRelevantMaster and
        /// UpdateDevStationNo use it to turn a device's HwDevType into the DevBusType that the
        /// project and the CPU module are keyed by.
        /// </summary>
        ICommonInterface commonInterface = new CommonInterface();
        //是否有网络改变
        public bool IsDrawMapChanged = false;
        /// <summary>
        /// Assigned by InitData from the ConfigurationSyncProject singleton. The mouse, menu and
        /// load handlers read the current selection and the CPU module from it without a null
        /// check, so it has to be set before the canvas gets input.
        /// </summary>
        public INetworkConfigProj NetworkConfigProj = null;
        /// <summary>
        /// Hardware project from the same singleton. It is passed to the CPU configuration control
        /// in InitData and to each ProjectMediator built when a special bus is added or removed.
        /// </summary>
        public IHardwareConfigProj HardwareConfigProj = null;
        /// <summary>
        /// While true, MouseMove shows the device-drag cursor over the canvas.
        /// releaseMouseSelection clears it after every drop, whether the drop succeeded or not.
        /// </summary>
        public bool IsSelectDevNode = false;//表示是不是从设备库中选择设备
        /// <summary>
        /// Active editing tool that receives the mouse, menu and redraw calls. Adding a slave swaps
        /// in a bus-specific tool from GetConfigTool, and the select tool (TT_NW_SELECT) is fetched
        /// again after drops and loads.
        /// </summary>
        public ConfigTool CurrentConfigTool;
        /// <summary>
        /// Device library tree, assigned from outside this class. The load methods search it by
        /// vendor and product name to find the tag of each slave they draw.
        /// </summary>
        public NetWorkDeviceTreeWnd NetworkDeviceTreeWnd = null;

        #region Construction
        /// <summary>
        /// Builds the designer controls, then applies the canvas settings, then captures the
        /// synchronization context.
        /// </summary>
        public NetworkConfigForm()
        {
            InitializeComponent();
            initUI();
            // Read after InitializeComponent: creating controls on a thread installs the Windows
            // Forms context there. The add-device and message helpers later Send through this
            // context.
            _syncContext = System.Threading.SynchronizationContext.Current;
        }

        /// <summary>初始化UI控件
        /// </summary>
        private void initUI()
        {
            //设置panel的滚动条
            this.NwDrawPanel.AutoScroll = true;
            this.NwDrawPanel.VerticalScroll.Visible = true;
            this.NwDrawPanel.HorizontalScroll.Visible = true;
            // Canvas background color. Devices are drawn over it through Graphics objects that the
            // handlers create from this panel.
            this.NwDrawPanel.BackColor = System.Drawing.Color.FromArgb(187, 204, 220);
            // The CPU configuration control stays hidden on the canvas. The form still calls it to
            // select masters and to ask which masters are checked.
            this.cpuConfigurationForm.Visible = false;
        }
        #endregion

        #region Init Datas
        /// <summary>初始化数据
        /// </summary>
        public void InitData()
        {
            // Both project references come from the same singleton, so the canvas, the tools and
            // the CPU control all work on the projects it holds.
            IConfigurationSyncProject syncProject = ConfigurationSyncProject.GetInstance();
            this.HardwareConfigProj = syncProject.HardwareConfigProject;
            this.NetworkConfigProj = syncProject.NetworkConfigProject;

            // Order matters here: the project is saved and synced first, then the network tools
            // are released, and the select tool is fetched fresh.
            ConfigurationNodeCreator swNodeCreator = new ConfigurationNodeCreator();

            //保存和同步配置信息
            swNodeCreator.ConfigurationProjSaveFirst();

            //释放所有的工具
            ConfigTool.ReleaseNetworkConfigTool();
            //获得主站工具
            CurrentConfigTool = ConfigTool.GetConfigTool(SyvaTia.Model.ToolType.TT_NW_SELECT, this);

            // The CPU control is initialized last, once HardwareConfigProj has been assigned
            // above.
            this.cpuConfigurationForm.Init(HardwareConfigProj);
        }
        #endregion End Init Datas

        /// <summary>
        /// 绘制
        /// </summary>
        private void NwDrawPanel_Paint(object sender, PaintEventArgs e)
        {
            // Each paint redraws all devices through UpdateNetworkConfigUi. That method draws on
            // its own Graphics from CreateGraphics, not on e.Graphics.
            UpdateNetworkConfigUi();
        }

        #region Event Handler
        private void NwDrawPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Focus is taken first, so that a following Delete key reaches
            // NwDrawPanel_PreviewKeyDown.
            NwDrawPanel.Focus();
            Graphics g = NwDrawPanel.CreateGraphics();
            ConfigPoint pt = new ConfigPoint(e.X, e.Y);
            // AutoScrollPosition is zero or negative once the panel is scrolled, so subtracting it
            // gives canvas coordinates. For example, with the panel scrolled down 200 pixels,
            // AutoScrollPosition.Y is -200, and a click at y=50 becomes y=250.
            pt.X -= this.NwDrawPanel.AutoScrollPosition.X;
            pt.Y -= this.NwDrawPanel.AutoScrollPosition.Y;
            // The tool does the hit-testing and selection. The Graphics is only lent for this call
            // and is disposed right after it.
            if (CurrentConfigTool != null)
            {
                CurrentConfigTool.OnMouseDown(pt, g, e);
            }
            g.Dispose();

            // After the tool has updated the selection, the tree in NwCfgView is synced to it. The
            // CPU gets the fixed CANopen master label, and any other device gets its
            // DevModel_StationNo name from GetDevDisplayName.
            NwCfgView nwCfgView = UserControlHelper.FindNwCfgView();
            INetworkDevice nwSelDev = NetworkConfigProj.GetCurSelectedDevice();
            string text = string.Empty;
            if (nwSelDev is INetworkCpu)
            {
                text = "CANopen(CAN Master)";
            }
            else
            {
                text = GetDevDisplayName(nwSelDev);
            }
            nwCfgView.SetNodeSelected(text);
        }

        //添加工程，IOPoint等
        private void NwDrawPanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Completes a drop from the device library. Only a tool carrying a SlaverDevNodeTag
            // adds anything. The normal exit and the exception path both end in
            // releaseMouseSelection, which restores the select tool.
            try
            {
                {
                    // Same scroll correction as in MouseDown, so the device is placed at the
                    // canvas point under the cursor.
                    ConfigPoint pt = new ConfigPoint(e.X, e.Y);
                    pt.X -= this.NwDrawPanel.AutoScrollPosition.X;
                    pt.Y -= this.NwDrawPanel.AutoScrollPosition.Y;
                    if (CurrentConfigTool != null &&
                        CurrentConfigTool.SlaverDevNodeTag != null)
                    {


                        // CANopen and DeviceNet masters exclude each other. A DeviceNet module is
                        // refused while the CPU control has CANopen checked, and the next block
                        // refuses CANopen while DeviceNet is checked.
                        if (CurrentConfigTool.SlaverDevNodeTag._devType == HwDevType.HDV_DEVICENET_MODULE)
                        {
                            if (cpuConfigurationForm.IsCanopenChecked())
                            {
                                DevMessageboxHelper.ShowDialogOKTranslated("当前已经配置了CANopen主站，无法配置为DeviceNet主站", MessageBoxIcon.Asterisk);
                                releaseMouseSelection();
                                return;
                            }
                        }
                        if (CurrentConfigTool.SlaverDevNodeTag._devType == HwDevType.HDV_CANOPEN_MODULE)
                        {
                            if (cpuConfigurationForm.IsDeviceNetChecked())
                            {
                                DevMessageboxHelper.ShowDialogOKTranslated("当前已经配置了DeviceNet主站，无法配置为CANopen主站", MessageBoxIcon.Asterisk);
                                releaseMouseSelection();
                                return;
                            }
                        }

                        // EtherCAT drops go through three limit checks before anything is added.
                        // They are the IO map size, the slave count and IsOverLimit.
                        if (CurrentConfigTool.SlaverDevNodeTag._devType == HwDevType.HDV_ETHERCAT_MODULE)
                        {
                            // A direct cast: a tag of another type throws and ends in the catch
                            // below. The null test only covers a missing tag.
                            NetworkEtherCATTag nodeTag = (NetworkEtherCATTag)CurrentConfigTool.SlaverDevNodeTag;
                            if (nodeTag == null)
                            {
                                releaseMouseSelection();
                                return;
                            }

                            // The description text feeds all three checks. An empty or whitespace
                            // description skips them and goes straight to adding.
                            var txtContent = nodeTag._sDevDescription;
                            if (!string.IsNullOrWhiteSpace(txtContent))
                            {
                                // Nonzero results become messages: -1 means the slave info failed
                                // to load, -2 means the IO map exceeds the 256-byte master limit,
                                // and -3 means the PDO count exceeds 80. Any other nonzero code
                                // shows an empty message.
                                var chkResult = EtherCATHelper.IoMapIsOverLimit(txtContent);
                                if (chkResult != 0)
                                {
                                    var sMsg = string.Empty;
                                    switch (chkResult)
                                    {
                                        case -1:
                                            sMsg = "加载从站信息失败";break;

                                        case -2:
                                            sMsg = "IO映射超过总线主站上限(256字节)"; break;

                                        case -3:
                                            sMsg = "外部设备PDO数量超过ECAT主站上限(80)"; break;
                                    }
                                    DevMessageboxHelper.ShowDialogOKTranslated(sMsg, MessageBoxIcon.Asterisk);
                                    return;
                                }

                                // The limit is 16 cached EtherCAT slaves. With 16 already in the
                                // cache, the seventeenth drop is refused.
                                if (GlobalEtherCAT.EtherCATSlavesCache.Count >= 16)
                                {
                                    DevMessageboxHelper.ShowDialogOKTranslated("EtherCAT从站设备数量已达上限", MessageBoxIcon.Asterisk);
                                    releaseMouseSelection();
                                    return;
                                }

                                // A true result cancels the drop without any message from this
                                // method.
                                if (EtherCATHelper.IsOverLimit(txtContent))
                                {
                                    releaseMouseSelection();
                                    return;
                                }
                            }
                        }

                        //如果是从站添加造成主站没有的CANopen服务添加
                        CurrentConfigTool.SlaverDevNodeTag._stationId = -1;
                        // The station id has just been reset to -1 before the add.
                        // AutoCreateRelevantMaster makes sure the CPU has the master service for
                        // this bus, and a nonzero result (-1 when there is no CPU module) cancels
                        // the drop.
                        int swTemp = AutoCreateRelevantMaster(CurrentConfigTool.SlaverDevNodeTag);
                        if (swTemp != 0)
                        {
                            releaseMouseSelection();
                            return;
                        }
                        Graphics g = NwDrawPanel.CreateGraphics();
                        // Adds the device at the drop point with the third argument true. The load
                        // methods pass (0,0) and false instead.
                        if (!CurrentConfigTool.AddDeviceToUI(pt, g, true))
                        {
                            DevMessageboxHelper.ShowDialogOKTranslated("添加从站设备失败", MessageBoxIcon.Asterisk);
                        }
                        // The normal cursor is set here; releaseMouseSelection below sets it again
                        // along with resetting the tool.
                        SetCursorShape(CursorShape.CS_NORMAL);
                        g.Dispose();
                    }
                }
                releaseMouseSelection();
            }
            catch (Exception err)
            {
                releaseMouseSelection();
                // Exceptions are only logged. The tool and cursor have already been reset on the
                // line above.
                Logger.LogException(err);
            }
        }

        private void NwDrawPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // While a library device is being dragged, every move keeps the device cursor shown.
            if (this.IsSelectDevNode)
            {
                SetCursorShape(CursorShape.CS_DEV);
            }
            Graphics g = NwDrawPanel.CreateGraphics();
            ConfigPoint pt = new ConfigPoint(e.X, e.Y);
            pt.X -= this.NwDrawPanel.AutoScrollPosition.X;
            pt.Y -= this.NwDrawPanel.AutoScrollPosition.Y;
            // Hover feedback goes to the tool with scroll-adjusted coordinates, like the other
            // mouse handlers.
            CurrentConfigTool.OnMouseMove(pt, g);
            g.Dispose();
        }

        private void NwDrawPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ConfigPoint pt = new ConfigPoint(e.X, e.Y);
            pt.X -= this.NwDrawPanel.AutoScrollPosition.X;
            pt.Y -= this.NwDrawPanel.AutoScrollPosition.Y;
            // Double-click uses the same canvas coordinates. What it opens is decided by the
            // current tool.
            CurrentConfigTool.OnDbClick(pt);
        }

        /// <summary>
        /// 设备右键菜单弹出前事件
        /// </summary>
        private void CommDevContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Before the menu shows, the tree selection is synced the same way as in MouseDown, so
            // menu actions and tree agree on the device.
            NwCfgView nwCfgView = UserControlHelper.FindNwCfgView();
            INetworkDevice nwSelDev = NetworkConfigProj.GetCurSelectedDevice();
            string text = string.Empty;
            if (nwSelDev is INetworkCpu)
            {
                text = "CANopen(CAN Master)";
            }
            else
            {
                text = GetDevDisplayName(nwSelDev); 
            }
            nwCfgView.SetNodeSelected(text);

            //初始化
            NwDevCopy.Visible = false;
            // Optional items start hidden each time the menu opens. Only the two state items can
            // be turned back on below; copy, paste, undo, redo and their separators stay hidden in
            // this method.
            NwDevPaste.Visible = false;
            toolStripSeparator2.Visible = false;
            toolStripSeparator3.Visible = false;
            NwDevUndo.Visible = false;
            NwDevRedo.Visible = false;
            ChangeManageState.Visible = false;
            ChangeSwitchingState.Visible = false;

            INetworkDevice networkDevice = NetworkConfigProj.GetCurSelectedDevice();
            if(networkDevice != null)
            {
                // The two state items appear only when FieldBusHelper.IsNewerThanV4R24C4 holds and
                // the selected device is an EtherCAT or EtherNet/IP module.
                if((FieldBusHelper.IsNewerThanV4R24C4) && (networkDevice.HardwareDev.DEVTYPE == HwDevType.HDV_ETHERCAT_MODULE || networkDevice.HardwareDev.DEVTYPE == HwDevType.HDV_ETHERNETIP_MODULE))
                {
                    ChangeManageState.Visible = true;
                    ChangeSwitchingState.Visible = true;
                    if (networkDevice.HardwareDev.DEVTYPE == HwDevType.HDV_ETHERCAT_MODULE)
                    {
                        // The tree's node id is one-based and the helpers take a zero-based slave
                        // index, hence the -1: node 3 reads index 2. The texts reflect the slave's
                        // current state, and the click handlers compare them with GlobalData
                        // strings.
                        ChangeManageState.Text = EtherCATSlaveHelper.GetSlaveManageStateText(NwUIHelper.GetNodeIdByTreeList(nwCfgView.treeList) - 1);
                        ChangeSwitchingState.Text = EtherCATSlaveHelper.GetSlaveSwitchStateText(NwUIHelper.GetNodeIdByTreeList(nwCfgView.treeList) - 1);
                    }
                    else
                    {
                        // Same text lookup as the EtherCAT branch, but from the EtherNet/IP slave
                        // state.
                        ChangeManageState.Text = EthernetIPSlaveHelper.GetSlaveManageStateText(NwUIHelper.GetNodeIdByTreeList(nwCfgView.treeList) - 1);
                        ChangeSwitchingState.Text = EthernetIPSlaveHelper.GetSlaveSwitchStateText(NwUIHelper.GetNodeIdByTreeList(nwCfgView.treeList) - 1);
                    }
                }
                

            }

            // The current tool's type is checked with NwDevSelectTool as the argument, and the
            // tool is then cast to NwDevSelectTool to prepare the paste object.
            if (CurrentConfigTool.GetType().IsAssignableFrom(typeof(NwDevSelectTool)))
            {
                ((NwDevSelectTool)CurrentConfigTool).InitDevicePasteObj();
                // Errors while enabling or disabling Delete are swallowed, so the menu still
                // opens.
                try
                {
                    ContextmenueDevDeleteItemEnableUpdate();
                }
                catch(Exception)
                {

                }
            }
        }
        #endregion

        #region 键盘快捷键
        /// <summary>
        /// 键盘快捷键
        /// </summary>
        private void NwDrawPanel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Focus moves to the user control itself before the key is handled.
            this.Focus();

            //删除
            ShortCutkeyFunction shortCutkeyFunction = null;
            // Only Delete maps to an action. Other keys leave shortCutkeyFunction null, and
            // nothing happens.
            if (e.KeyCode == Keys.Delete)
            {
                shortCutkeyFunction = new NetworkDevDeleteShortCutKey();
            }
            //end 删除

            if (shortCutkeyFunction != null)
            {
                // The shortcut object receives this form, so it can reach the canvas, the project
                // and the current tool.
                shortCutkeyFunction.DoAction(this);
            }
        }
        #endregion

        #region Other Functions
        /// <summary>
        /// Returns to selection mode: normal cursor, library-pick flag cleared and select tool
        /// fetched again.
        /// </summary>
        private void releaseMouseSelection()
        {
            //释放工具
            SetCursorShape(CursorShape.CS_NORMAL);
            this.IsSelectDevNode = false;
            CurrentConfigTool = ConfigTool.GetConfigTool(ToolType.TT_NW_SELECT, this);
            // The device selected before the switch is handed to the fresh tool, so the selection
            // survives the change of tool.
            INetworkDevice preSelDev = NetworkConfigProj.GetCurSelectedDevice();
            // The cast below relies on GetConfigTool returning an NwDevSelectTool for
            // TT_NW_SELECT.
            if (preSelDev != null)
            {
                ((NwDevSelectTool)CurrentConfigTool).SetCurSelectedDevice(preSelDev);
            }
        }


        /// <summary>
        /// 删除相应菜单激活无效
        /// </summary>
        private void ContextmenueDevDeleteItemEnableUpdate()
        {
            // Delete is disabled when nothing is selected or when the selection is the CPU or a
            // port; any other device can be deleted.
            INetworkDevice selDevice = NetworkConfigProj.GetCurSelectedDevice();
            if (selDevice == null ||
                typeof(INetworkCpu).IsAssignableFrom(selDevice.GetType()) ||
                typeof(INetworkPort).IsAssignableFrom(selDevice.GetType()))
            {
                // The item is looked up by its designer name NwDevDelete in the strip's Items
                // collection.
                this.CommDevContextMenuStrip.Items["NwDevDelete"].Enabled = false;
            }
            else
            {
                this.CommDevContextMenuStrip.Items["NwDevDelete"].Enabled = true;
            }

        }

        #region Context Menu
        private void NwDevDelete_Click(object sender, EventArgs e)
        {
            // With no selection, a prompt is shown and nothing is deleted.
            INetworkDevice selDevice = NetworkConfigProj.GetCurSelectedDevice();
            if (selDevice == null)
            {
                CommFunClass.ShowDialogOKCancel(UITools.GTR("请选择一个设备"), MessageBoxIcon.Asterisk);
            }
            else
            {
                Graphics g = NwDrawPanel.CreateGraphics();
                // The map is flagged as changed before the tool removes the selected object and
                // redraws.
                IsDrawMapChanged = true;
                CurrentConfigTool.DeleteDevObj(g);
                g.Dispose();
            }
        }

        private void OpenDeviceConfigView_Click(object sender, EventArgs e)
        {
            // The editor page opens only for a selected device; the tool decides which page fits
            // its type.
            INetworkDevice selDev = NetworkConfigProj.GetCurSelectedDevice();
            if (selDev == null)
            {
                CommFunClass.ShowDialogOKCancel(UITools.GTR("请选择一个设备"), MessageBoxIcon.Asterisk);
                return;
            }
            CurrentConfigTool.OpenDeviceEditorPage(selDev);
        }


        /// <summary>
        /// 打开/关闭使能切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuChangeSwitchState_Click(object sender, EventArgs e)
        {
            // Dispatches on the selected device's type: EtherCAT goes to the ECAT handler and any
            // other type to the EtherNet/IP one. The Opening handler shows this item only for
            // those two types.
            INetworkDevice networkDevice = NetworkConfigProj.GetCurSelectedDevice();

            if(networkDevice!=null)
            {
                if (networkDevice.HardwareDev.DEVTYPE == HwDevType.HDV_ETHERCAT_MODULE)
                    mnuECATChangeSwitchState_Click(sender, e);
                else
                    mnuEIPChangeSwitchState_Click(sender, e);
            }
        }

        /// <summary>
        /// 激活/禁用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuChangeManageState_Click(object sender, EventArgs e)
        {
            // Same dispatch as the switch item, for the activate/deactivate item.
            INetworkDevice networkDevice = NetworkConfigProj.GetCurSelectedDevice();
            if(networkDevice!=null)
            {
                if (networkDevice.HardwareDev.DEVTYPE == HwDevType.HDV_ETHERCAT_MODULE)
                    mnuECATChangeManageState_Click(sender, e);
                else
                    mnuEIPChangeManageState_Click(sender, e);
            }
        }

        /// <summary>
        /// 打开/关闭使能切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuECATChangeSwitchState_Click(object sender, EventArgs e)
        {
            // Only a ToolStripMenuItem sender is handled, because its current text decides the
            // value written.
            ToolStripMenuItem currentItem = sender as ToolStripMenuItem;
            if (currentItem == null)
                return;

            NwCfgView nwCfgView = UserControlHelper.FindNwCfgView();
            // Zero-based slave index from the one-based tree node id, the same conversion the
            // Opening handler used to build the text.
            byte lslaveId = (byte)(NwUIHelper.GetNodeIdByTreeList(nwCfgView.treeList) - 1);
            byte cNowStatus = 0;

            // Text equal to GlobalData.SlaveManageEnable writes 1 for the switch value; any other
            // text writes 0.
            if (currentItem.Text == GlobalData.SlaveManageEnable)
            {
                cNowStatus = 1;
            }
            else
            {
                cNowStatus = 0;
            }

            byte bManageStatus = 0;

            // The slave's current manage status is read from the cached state array and written
            // back unchanged, so only the switch value changes. The last argument is false here
            // and true in the manage handler.
            bManageStatus = DralaRa.EtherCAT.EtherCATSlaveHelper.ECATSlaveManageState.sEcatSlaveInfo[lslaveId].u8ManageStatus;

            DralaRa.EtherCAT.EtherCATSlaveHelper.WriteEtherCatManageState(lslaveId, cNowStatus, bManageStatus, false);

        }

        /// <summary>
        /// 激活/禁用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuECATChangeManageState_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem currentItem = sender as ToolStripMenuItem;
            if (currentItem == null)
                return;

            NwCfgView nwCfgView = UserControlHelper.FindNwCfgView();
            // Same index conversion; it must match the one used when the menu text was produced.
            byte lslaveId = (byte)(NwUIHelper.GetNodeIdByTreeList(nwCfgView.treeList) - 1);

            byte bIsSupport = 0;
            // Here the support flag is kept from the cache, and the manage status is the value
            // that changes.
            bIsSupport = DralaRa.EtherCAT.EtherCATSlaveHelper.ECATSlaveManageState.sEcatSlaveInfo[lslaveId].u8IsSupport;


            //设置取得选择
            byte cStatus = 0;
            // Text equal to GlobalData.SlaveEnable writes status 1; any other text writes 0.
            if (currentItem.Text == GlobalData.SlaveEnable)
            {
                cStatus = 1;
            }
            else
            {
                cStatus = 0;
            }

            // Writes the kept support flag plus the new status, with the last argument true.
            DralaRa.EtherCAT.EtherCATSlaveHelper.WriteEtherCatManageState(lslaveId, bIsSupport, cStatus, true);

        }

        /// <summary>
        /// 打开/关闭使能切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuEIPChangeSwitchState_Click(object sender, EventArgs e)
        {
            // EtherNet/IP version of the switch toggle; it reads and writes the sEIPSlaveInfo
            // array instead of the EtherCAT one.
            ToolStripMenuItem currentItem = sender as ToolStripMenuItem;
            if (currentItem == null)
                return;
            NwCfgView nwCfgView = UserControlHelper.FindNwCfgView();
            byte slaveId = (byte)(NwUIHelper.GetNodeIdByTreeList(nwCfgView.treeList) - 1);
            byte curStatus = 0;
            if (currentItem.Text == GlobalData.SlaveManageEnable)
                curStatus = 1;
            else
                curStatus = 0;
            byte manageStatus = 0;
            // The current manage status is kept, so only the switch value changes; the last
            // argument is false, as in the EtherCAT handler.
            manageStatus = DralaRa.EthernetIP.EthernetIPSlaveHelper.EIPSlaveManageState.sEIPSlaveInfo[slaveId].u8ManageStatus;
            DralaRa.EthernetIP.EthernetIPSlaveHelper.WriteEthernetIPManageState(slaveId, curStatus, manageStatus, false);
        }

        /// <summary>
        /// 激活/禁用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuEIPChangeManageState_Click(object sender, EventArgs e)
        {
            // EtherNet/IP version of the activate/deactivate toggle.
            ToolStripMenuItem currentItem = sender as ToolStripMenuItem;
            if (currentItem == null)
                return;
            NwCfgView nwCfgView = UserControlHelper.FindNwCfgView();
            byte slaveId = (byte)(NwUIHelper.GetNodeIdByTreeList(nwCfgView.treeList) - 1);
            byte isSupport = 0;
            // The support flag is kept from the cache, and the status comes from the menu text
            // compared with GlobalData.SlaveEnable.
            isSupport = DralaRa.EthernetIP.EthernetIPSlaveHelper.EIPSlaveManageState.sEIPSlaveInfo[slaveId].u8IsSupport;
            //设置取得选择
            byte curStatus = 0;
            if (currentItem.Text == GlobalData.SlaveEnable)
                curStatus = 1;
            else
                curStatus = 0;
            DralaRa.EthernetIP.EthernetIPSlaveHelper.WriteEthernetIPManageState(slaveId, isSupport, curStatus, true);
        }
        #endregion
        #endregion

        #region 跟node关联到UI节点
        /// <summary>
        /// 添加特殊总线到网络图。
        /// </summary>
        /// <param name="nPortNo">网线的口号</param>
        /// <param name="portType">网线类型</param>
        public void AddSpecialBus(int nPortNo, CommunicationPortType portType)
        {
            //添加网线       
            IProjectMediator projMediator
                = new ProjectMediator(this.HardwareConfigProj, this.NetworkConfigProj);
            // The mediator updates both projects with the new bus on port nPortNo. The redraw
            // below then draws the nodes that belong to it.
            projMediator.AddSpeccialDevBus(nPortNo, portType);

            //添加网线对应的节点。
            Graphics g = NwDrawPanel.CreateGraphics();
            // A full redraw, since adding a bus can change the layout of all network devices.
            CurrentConfigTool.UpdateAllDev(g, ConfigType.CT_NW);
            g.Dispose();
        }
        public void RemoveSpecialBus(int nPortIndex)
        {
            IProjectMediator projMediator
                = new ProjectMediator(this.HardwareConfigProj, this.NetworkConfigProj);
            // The bus is removed from both projects even if the panel is gone.
            projMediator.RemoveSpecialBus(nPortIndex);
            // A disposed panel ends the method before CreateGraphics, which would throw on a
            // disposed control.
            if(this.NwDrawPanel.IsDisposed)
            {
                return;
            }
            Graphics g = NwDrawPanel.CreateGraphics();
            // The map is marked changed only when the removal is also redrawn.
            IsDrawMapChanged = true;
            CurrentConfigTool.UpdateAllDev(g, ConfigType.CT_NW);
            g.Dispose();
        }
        //展开BUStreeView的节点。
        public void ExpandSpecificBusDeviceNode(DevBusType busType, int nPortNo)
        {
            // The local bus has no node in the device tree to expand, so it returns at once.
            if (busType == DevBusType.DBT_LOCAL_BUSFIELD)
                return;
            // Only the bus type is passed to the tree; the port number plays no part in the
            // lookup.
            NetworkDeviceTreeWnd.NetworkDevTreeView.ExpandSpecificDeviceNode(
                busType, false);
        }

        //自动创建所必须的服务节点，比如：cpu下面有一个特殊总线的节点。
        public int AutoCreateRelevantMaster(NodeTag nodeTag)
        {
            // Without a CPU module there is nothing to attach a master to. The -1 returned here
            // makes the drop handler cancel.
            INetworkCpu nwCpu = NetworkConfigProj.GetNwCpuModule() as INetworkCpu;
            if (nwCpu == null)
                return -1;
            HwDevType devType = nodeTag._devType;
            int nPortNo = nodeTag._nPortNo;
            CommunicationPortType portType = nodeTag._protType;
            DevBusType busType = commonInterface.ConvertDevTypeToBusType(devType);
            // The lookup is by bus type, port and master mode; an existing slave-mode service does
            // not count.
            bool isMasterCreated = nwCpu.InternalDeviceCreated(busType, nPortNo, CommunicationMode.CM_MASTER); // Only mater is necessary

            // A missing master is selected in the CPU control on the tag's port and pushed to its
            // UI.
            if (!isMasterCreated)
            {
                cpuConfigurationForm.BusSelect(portType, nPortNo, busType, CommunicationMode.CM_MASTER);
                cpuConfigurationForm.BusSelectionInfoToUI();
            }
            // Returns 0 whether or not a master had to be selected; only the missing-CPU case
            // returns nonzero.
            return 0;
        }
        #endregion

        #region 外部调用接口
        /// <summary>
        /// 更新组态界面
        /// </summary>
        public void UpdateNetworkConfigUi()
        {
            //重画
            Graphics g = NwDrawPanel.CreateGraphics();
            // A redraw without a tool just creates and disposes the Graphics.
            if (CurrentConfigTool != null)
            {
                CurrentConfigTool.UpdateAllDev(g, ConfigType.CT_NW);
            }
            g.Dispose();
        }
        //设置鼠标形状
        public void SetCursorShape(CursorShape curType)
        {
            try
            {
                // Unknown shapes fall back to the default arrow, as CS_NORMAL does.
                switch (curType)
                {
                    case CursorShape.CS_DEV:
                        {
                            // The resource is scaled to a 16×16 icon and made into a cursor from
                            // its handle. The icon is disposed once the cursor exists.
                            Icon dbCursorIcon = new Icon(Properties.Resources.smallDevice, new Size(16, 16));
                            Cursor dbCursor = new Cursor(dbCursorIcon.Handle);
                            this.Cursor = dbCursor;
                            dbCursorIcon.Dispose();
                        }
                        break;
                    case CursorShape.CS_INVALID:
                        this.Cursor = Cursors.No;
                        break;
                    case CursorShape.CS_NORMAL:
                        this.Cursor = Cursors.Default;
                        break;
                    case CursorShape.CS_BUS_MOVE:
                        {
                            // Same conversion as the device cursor, using the port image for bus
                            // moves.
                            Icon dbCursorIcon2 = new Icon(Properties.Resources.Port, new Size(16, 16));
                            Cursor dbCursor2 = new Cursor(dbCursorIcon2.Handle);
                            this.Cursor = dbCursor2;
                            dbCursorIcon2.Dispose();
                        }
                        break;
                    default:
                        this.Cursor = Cursors.Default;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure leaves the previous cursor in place; the message is read and
                // discarded.
                string errInfo = ex.Message;
            }

        }
        /// <summary>
        /// 根据选中的节点获得配置工具
        /// </summary>
        public ConfigTool GetConfigTool(TreeNode node)
        {
            // A node without a tag (such as a group node) gives the select tool.
            if (node.Tag == null)
            {
                return ConfigTool.GetConfigTool(ToolType.TT_NW_SELECT, this);
            }
            else
            {
                // The tag's device type picks the tool, and the tag is passed along so the tool
                // knows what to add.
                switch (((NodeTag)node.Tag)._devType)
                {
                    // Analog, data, motion and encoder modules share the IO module tool. Each bus
                    // type (CANopen, EtherCAT, Modbus TCP, DeviceNet, EtherNet/IP) gets its own
                    // network tool.
                    case HwDevType.HDV_ANALOGMODULE:
                        return ConfigTool.GetConfigTool(ToolType.TT_IO_MODULE, this, ((NodeTag)node.Tag));
                    case HwDevType.HDV_CANOPEN_MODULE:
                        return ConfigTool.GetConfigTool(ToolType.TT_NW_CANOPEN_MODULE, this, ((NodeTag)node.Tag));
                    case HwDevType.HDV_DATAMODULE:
                        return ConfigTool.GetConfigTool(ToolType.TT_IO_MODULE, this, ((NodeTag)node.Tag));
                    case HwDevType.HDV_MOTIONMODULE:
                        return ConfigTool.GetConfigTool(ToolType.TT_IO_MODULE, this, ((NodeTag)node.Tag));
                    case HwDevType.HDV_ENCODERMODULE:
                        return ConfigTool.GetConfigTool(ToolType.TT_IO_MODULE, this, ((NodeTag)node.Tag));
                    case HwDevType.HDV_ETHERCAT_MODULE:
                        return ConfigTool.GetConfigTool(ToolType.TT_NW_ETHERCAT, this, ((NodeTag)node.Tag));
                    case HwDevType.HDV_MODBUS_TCP:
                        return ConfigTool.GetConfigTool(ToolType.TT_NW_MODBUS_TCP, this, ((NodeTag)node.Tag));
                    case HwDevType.HDV_DEVICENET_MODULE:
                        return ConfigTool.GetConfigTool(ToolType.TT_NW_DEVICENET_MODULE, this, ((NodeTag)node.Tag));
                    case HwDevType.HDV_ETHERNETIP_MODULE:
                        return ConfigTool.GetConfigTool(ToolType.TT_NW_ETHERNETIP, this, ((NodeTag)node.Tag));
                    default:
                        break;
                }
                // Any device type not listed falls back to the select tool.
                return ConfigTool.GetConfigTool(ToolType.TT_NW_SELECT, this);
            }
        }

        /// <summary>
        /// 跳转到UI画布上的设备
        /// </summary>
        /// <param name="device"></param>
        public void GotoSelectDeviceArea(INetworkDevice device)
        {
			// A null device leaves the scroll position unchanged and skips the refresh.
			if (device == null)
                return;

            // A local instance supplies NetworkDeviceHorSpace for the horizontal scroll formula
            // below.
            ICommonInterface commonInterface = new CommonInterface();

            // Scrolls vertically only when the device's top edge is at or above the top of the
            // view, or at or below its bottom. For example, with Y=700, scroll value 0 and panel
            // height 600, 700 is at least 600, so the device counts as off-screen.
            if ((device.DrawingDeVRect.Y - NwDrawPanel.VerticalScroll.Value) <= 0 ||
             (device.DrawingDeVRect.Y - NwDrawPanel.VerticalScroll.Value) >= NwDrawPanel.Height
                )
            {
                // A device whose Y lies within the first screen height is reached by scrolling
                // back to the top.
                if (device.DrawingDeVRect.Y > 0 &&
                    device.DrawingDeVRect.Y < NwDrawPanel.Height)
                {
                    NwDrawPanel.VerticalScroll.Value = NwDrawPanel.VerticalScroll.Minimum;
                }
                else
                {
                    // Otherwise the bottom edge is aligned with the bottom of the view. With
                    // Y=700, height 50 and panel height 600, the value is 700+50-600=150.
                    NwDrawPanel.VerticalScroll.Value = device.DrawingDeVRect.Y + device.DrawingDeVRect.Heiht - NwDrawPanel.Height;
                }
            }


            // The horizontal test looks at both the left and the right edge, so a device cut off
            // at either side triggers a scroll.
            if (((device.DrawingDeVRect.X - NwDrawPanel.HorizontalScroll.Value) <= 0 || (device.DrawingDeVRect.X - NwDrawPanel.HorizontalScroll.Value) >= NwDrawPanel.Width) ||
                ((device.DrawingDeVRect.X + device.DrawingDeVRect.Width - NwDrawPanel.HorizontalScroll.Value) <= 0 || (device.DrawingDeVRect.X + device.DrawingDeVRect.Width - NwDrawPanel.HorizontalScroll.Value) >= NwDrawPanel.Width)
               )
            {
                if (device.DrawingDeVRect.X > 0 &&
                    device.DrawingDeVRect.X < NwDrawPanel.Width)
                {
                    NwDrawPanel.HorizontalScroll.Value = NwDrawPanel.HorizontalScroll.Minimum;
                }
                else
                {
                    // The right edge plus the standard horizontal spacing is aligned with the
                    // right of the view, leaving a gap after the device.
                    NwDrawPanel.HorizontalScroll.Value = device.DrawingDeVRect.X + device.DrawingDeVRect.Width + commonInterface.NetworkDeviceHorSpace - NwDrawPanel.Width;
                }
            }


            // Refresh repaints synchronously, which redraws the devices at the new scroll offset.
            NwDrawPanel.Refresh();

        }
        /// <summary>
        /// 撤销操作
        /// </summary>
        public void UndoAction()
        {
            // A manager is created per call from the factory; undo is limited to the network
            // configuration on the local bus scope.
            IConfigUnDoManagerFactory unDoFactory = new ConfigUnDoManagerFactory();
            IConfigUndoManager unDoManager = unDoFactory.CreateConfigUndoManager();
            if (unDoManager.CanUndo(ConfigType.CT_NW, DevBusType.DBT_LOCAL_BUSFIELD))
            {
                // The wait cursor covers the undo and the full redraw, then is reset to default.
                this.Cursor = Cursors.WaitCursor;
                unDoManager.Undo(ConfigType.CT_NW, DevBusType.DBT_LOCAL_BUSFIELD);
                Graphics g = NwDrawPanel.CreateGraphics();
                CurrentConfigTool.UpdateAllDev(g, ConfigType.CT_NW);
                g.Dispose();
                this.Cursor = Cursors.Default;
            }
            // Scrolls to the selection whether or not an undo took place; GotoSelectDeviceArea
            // ignores null.
            INetworkDevice nwSelDev = NetworkConfigProj.GetCurSelectedDevice();
			GotoSelectDeviceArea(nwSelDev);
        }
        /// <summary>
        /// 恢复操作
        /// </summary>
        public void RedoAction()
        {
            // Mirrors UndoAction with CanRedo and ReDo on the same configuration type and bus
            // scope.
            IConfigUnDoManagerFactory unDoFactory = new ConfigUnDoManagerFactory();
            IConfigUndoManager unDoManager = unDoFactory.CreateConfigUndoManager();
            if (unDoManager.CanRedo(ConfigType.CT_NW, DevBusType.DBT_LOCAL_BUSFIELD))
            {
                this.Cursor = Cursors.WaitCursor;
                unDoManager.ReDo(ConfigType.CT_NW, DevBusType.DBT_LOCAL_BUSFIELD);
                Graphics g = NwDrawPanel.CreateGraphics();
                CurrentConfigTool.UpdateAllDev(g, ConfigType.CT_NW);
                g.Dispose();
                this.Cursor = Cursors.Default;
            }
            // As after undo, the view follows whatever is selected after the redo.
            INetworkDevice nwSelDev = NetworkConfigProj.GetCurSelectedDevice();
			GotoSelectDeviceArea(nwSelDev);
        }

        /// <summary>
        /// Without an argument the current selection is used, and an empty string is returned if
        /// there is none. Model "X" with station 3 gives "X_3".
        /// </summary>
        public string GetDevDisplayName(INetworkDevice selDevice = null)
        {
            if (selDevice == null)
            {
                selDevice = NetworkConfigProj.GetCurSelectedDevice();
            }
            if (selDevice == null)
                return string.Empty;

            return selDevice.DevModel + "_" + selDevice.StationNo;
        }

        public void UpdateDevStationNo(int curNodeId, int newNodeId, HwDevType hwDevType)
        {

            // The project is keyed by bus type, so the hardware type is converted before the
            // station number is changed.
            DevBusType devBusType = commonInterface.ConvertDevTypeToBusType(hwDevType);
            NetworkConfigProj.UpdateDevStationNo(curNodeId, newNodeId, devBusType);
            // A full redraw shows the new station number on the canvas.
            UpdateNetworkConfigUi();
        }
        public void Clear()
        {
            // Only unchecks the master selection in the CPU control; the canvas and the bus caches
            // are left alone.
            this.cpuConfigurationForm.SetMasterUnchecked();
        }
        /// <summary>
        /// 完整刷新总线连接的配置
        /// </summary>
        public void RefreshNetWork()
        {
            // Runs the four bus refreshes in a fixed order. Each one returns at once when its bus
            // is not checked, or when the slave node ids are unchanged.
            RefreshCanOpenNetWork();

            RefreshDeviceNetNetWork();

            RefreshEtherCATNetWork();

            RefreshEthernetIPNetWork();
        }

        /// <summary>
        /// 初始化CANopen信息
        /// </summary>
        public void InitCANopenNetwork()
        {
            // A null document ends the method before anything is stored.
            CANopenDoc doc = CANopenDocHelper.GetDocFormJsonFile("");

            if (doc == null)
                return;

            try
            {
               
                 //获取主站配置数据
                 CANopenMaster master = doc.Master;
                 // The master is stored before the validity check, so even an invalid document
                 // replaces the cached master.
                 GlobalCANopen.CanOpenMaster = master;

                 bool bIsValid = doc.IsValid;

                 // An invalid document stops after the master is stored; CANopen is not selected
                 // and no slave is drawn.
                 if (!bIsValid)
                     return;

                    //复选择CANopen主站
                    cpuConfigurationForm.CanopenSelectedByUI();

                    //加载组态从站节点列表
                    List<int> slavesNodeIDs = doc.SlavesNodeID;

                    //加载组态从站信息
                    List<CANopenDeviceInfo> slavesDevices = doc.Devices;
                    // Missing node ids or missing devices are logged and end the load. The device
                    // list reaches GlobalCANopen only when both are present.
                    if (slavesNodeIDs == null || slavesNodeIDs.Count == 0)
                    {
                        SyvaTia.Business.LogHelper.LogMessage(UITools.GTR("解析控制器的json组态文件：缺少节点id信息"));
                        return;
                    }
                    else if (slavesDevices == null || slavesDevices.Count == 0)
                    {
                        SyvaTia.Business.LogHelper.LogMessage(UITools.GTR("解析控制器的json组态文件：缺少设备信息"));
                        return;
                    }
                    else
                    {
                        GlobalCANopen.CanOpenDeviceInfos = slavesDevices;
                    }

                    //根据nodeid 将CANOpen从站添加到UI
                    foreach (int nodeID in slavesNodeIDs)
                    {
                        // Each listed node id is paired with the first device carrying that id. An
                        // id with no device passes null, which addSlaverDeviceToUI ignores.
                        var slavesDevice = slavesDevices.Where(d => d.NodeID == nodeID).FirstOrDefault();

                        addSlaverDeviceByUI(slavesDevice);
                    }
                    // A fresh list resets the de-duplication of 'device not found' warnings for
                    // later loads.
                    errorMsg = new List<string>();

                //释放工具
                CurrentConfigTool = ConfigTool.GetConfigTool(ToolType.TT_NW_SELECT, this);

                  //加载组态文件中的SDO
                List<CANopenSDO> sdos = doc.SDO;
                // A null SDO list keeps whatever SDOs were cached before.
                if (sdos != null)
                {
                      GlobalCANopen.CANOpenSDOs = sdos;
                  }

                  //加载组态文件中的PDO
                  List<DralaRa.CANopen.CANopenPDO> pdos = doc.PDO;
                  // PDOs are stored, and their used bytes registered through InitUsedByte, only
                  // when the document has them.
                  if (pdos != null)
                  {
                      GlobalCANopen.CANOpenPDOs = pdos;

                      //初始化PDO使用过的Byte
                      CANopenSlaverHelper.InitUsedByte(pdos);
                  }
            }
            catch (Exception ex)
            {
                // Errors are logged only; anything already stored or drawn before the failure
                // stays.
                Logger.LogException(ex);
            }
        }


        /// <summary>
        /// 添加从站设备
        /// </summary>
        /// <param name="deviceInfo"></param>
        public void addSlaverDeviceByUI(CANopenDeviceInfo deviceInfo)
        {
            // Send runs the callback on the captured UI context and waits for it. Slaves are
            // therefore drawn one at a time, in the order of the calls.
            _syncContext.Send(new System.Threading.SendOrPostCallback(addSlaverDeviceToUI), deviceInfo);
        }

        /// <summary>
        /// Warning texts already printed. A 'device not found' warning is printed only the first
        /// time its text appears, while every occurrence is still written to the error log.
        /// </summary>
        List<string> errorMsg = new List<string>();

        private void addSlaverDeviceToUI(object state)
        {
            // A null state, from a node id with no matching device, is skipped.
            if (state == null)
                return;

            CANopenDeviceInfo dataInfo = (CANopenDeviceInfo)state;
            INetworkCpu nwCpu = null;
            nwCpu = (INetworkCpu)NetworkConfigProj.GetNwCpuModule();
            // The CPU module's button is removed before each slave is added, and the canvas takes
            // focus.
            nwCpu.RmoveButton();
            //重绘DrawPanel获取焦点
            this.NwDrawPanel.Focus();

            //device的Tag数据是NodeTag ,找到匹配的Tag
            TreeNode matchDecice = NetworkDeviceTreeWnd.GetTreeNodeByDevName(dataInfo.VendorName, dataInfo.ProductName, DevBusType.DBT_CANOPEN);
            // The library tree is searched by vendor and product name on the CANopen bus. No
            // match, or a node without a tag, means the device library lacks this slave.
            if (matchDecice == null || matchDecice.Tag == null)
            {
                // The placeholders are filled with Replace, and null names become empty text.
                string msg = UITools.GTR("网络设备列表中找不到VendorName={0}，和ProductName={1}的设备，请导入eds文件后重新加载控制器参数设置！")
                                            .Replace("{0}", dataInfo.VendorName ?? "")
                                            .Replace("{1}", dataInfo.ProductName ?? "");
                Logger.LogError(msg);

                if (!errorMsg.Contains(msg))
                {
                    errorMsg.Add(msg);
                    Braneza.DralaRaLab.BLL.Log.FieldBusLogger.PrintWarning(msg);
                }
                return;
            }

            // The tree node's tag gets this slave's node id as its station id. GetConfigTool then
            // picks the CANopen tool that adds the device at (0,0).
            NetworkCanopenTag networkTag = (NetworkCanopenTag)matchDecice.Tag;
            //设置从站的在总线中的位置
            networkTag._stationId = dataInfo.NodeID;
            CurrentConfigTool = GetConfigTool(matchDecice);
            if (CurrentConfigTool != null)
            {
                Graphics g = NwDrawPanel.CreateGraphics();
                // False as the third argument marks a load rather than a hand drop; a failed add
                // is not reported here.
                CurrentConfigTool.AddDeviceToUI(new ConfigPoint(0, 0), g, false);
                g.Dispose();
            }

        }

        /// <summary>
        /// 把组态文件的CANOpen设置到控制器
        /// </summary>
        public void RefreshCanOpenNetWork()
        {
            // Runs only when the CPU control has CANopen checked.
            if (!cpuConfigurationForm.IsCanopenChecked())
                return;

            try
            {
                
                // The cached document is serialized as indented JSON for the round trip below.
                CANopenDoc doc = CANopenDocHelper.GetDocFormCache(cpuConfigurationForm.IsCanopenChecked());
                string docJson = JsonConvert.SerializeObject(doc, Newtonsoft.Json.Formatting.Indented);

                // The temp folder under the working directory is deleted and recreated, the JSON
                // is written into it, and the file is parsed back. The rest of the method works on
                // the document read from that file.
                string path = Path.Combine(Environment.CurrentDirectory, "tempCanOpen");
                FileHelper.DeleteAndCreateDirectory(path);

                path = Path.Combine(path, ComDataPath.CANopenJsonFileName);
                FBusFileHelper.WriteDeviceJsonData(docJson, path);

                CANopenDoc fileDoc = CANopenDocHelper.GetDocFormJsonFile(path);
                // A null file document, or one without node ids, ends the refresh quietly.
                if (fileDoc == null || fileDoc.SlavesNodeID == null)
                    return;

                //复选择CANopen主站
                cpuConfigurationForm.CanopenSelectedByUI();

                //加载组态文件中的PDO
                GlobalCANopen.CANOpenPDOs = fileDoc.PDO;

                //加载组态文件中的SDO
                GlobalCANopen.CANOpenSDOs = fileDoc.SDO;

                //获取主站配置数据
                 CANopenMaster master = fileDoc.Master;
                 // PDO, SDO and master are stored before the validity check. An invalid document
                 // stops after these updates and before any slave is drawn.
                 GlobalCANopen.CanOpenMaster = master;

                bool bIsValid = fileDoc.IsValid;
                if (!bIsValid)
                    return;

                //加载组态从站节点列表
                List<int> slavesNodeIDs = fileDoc.SlavesNodeID;


                //加载组态从站信息
                List<CANopenDeviceInfo> slavesDevices = fileDoc.Devices;
                // The device list is replaced as a whole; the node-id loop below looks slaves up
                // in it.
                GlobalCANopen.CanOpenDeviceInfos = slavesDevices;


                    //根据nodeid 将CANOpen从站添加到UI
                foreach (int nodeID in slavesNodeIDs)
                    {
                        // As in InitCANopenNetwork, the first device with each node id is drawn,
                        // and an id without a device is skipped.
                        var slavesDevice = slavesDevices.Where(d => d.NodeID == nodeID).FirstOrDefault();
                        addSlaverDeviceByUI(slavesDevice);
                    }

                //释放工具
                CurrentConfigTool = ConfigTool.GetConfigTool(ToolType.TT_NW_SELECT, this);

                //加载组态文件中的SDO
                List<CANopenSDO> fileSdos = fileDoc.SDO;
                // After the slaves are drawn, non-null SDO and PDO lists are stored again, and PDO
                // used bytes are registered below.
                if ( fileSdos != null)
                {
                    GlobalCANopen.CANOpenSDOs = fileSdos;
                }

                //加载组态文件中的PDO
                List<DralaRa.CANopen.CANopenPDO> filePdos = fileDoc.PDO;
                if (filePdos != null)
                {
                    GlobalCANopen.CANOpenPDOs = filePdos;

                    //初始化PDO使用过的Byte
                    CANopenSlaverHelper.InitUsedByte(filePdos);
                }
            }
            catch (Exception ex)
            {
                // Failures go both to the log and to the fieldbus message output.
                Logger.LogException(ex);
                FieldBusLogger.PrintError(ex.Message);
            }
        }

        public void InitDeviceNetNetwork(DeviceNetJsonSorceType jsonSorceType = DeviceNetJsonSorceType.COMMON)
        {

            // The source type selects which controller file the document comes from; SCAN adds the
            // 'no slaves scanned' prompt below.
            DeviceNetDoc doc = DeviceNetDocHelper.GetDocFormJsonFile("", jsonSorceType);

            if (doc == null)
                return;
            try
            {
                //获取主站配置数据
                GlobalDeviceNet.DeviceNetMaster = doc.Master;
                //是否启用
                bool bIsValid = doc.IsValid;
                // An inactive master is reported to the user and nothing else is loaded. The
                // master has already been stored above.
                if (!bIsValid)
                {
                    DevMessageboxHelper.ShowDialogOKTranslated("DeviceNet主站未启用", MessageBoxIcon.Asterisk);
                    return;
                }


                //复选择DeviceNet主站
                cpuConfigurationForm.DeviceNetSelectedByUI();
                // The document is loaded again after DeviceNet is selected in the CPU control, and
                // this second copy is used from here on.
                doc = DeviceNetDocHelper.GetDocFormJsonFile("", jsonSorceType);
                if (doc == null)
                    return;

                //加载组态从站节点列表
                List<DeviceNetSlaveInfo> slaves = doc.Slaves;
                // An empty or null slave list is stored as is and the node ids are cleared, so no
                // old slaves remain in the cache.
                if (slaves == null || slaves.Count == 0)
                {
                    Braneza.DralaRaLab.BLL.Log.Logger.LogMessage(DTOTools.GTR("解析控制器返回的组态文件：缺少从站"));
                    if (jsonSorceType == DeviceNetJsonSorceType.SCAN)
                    {
                        DevMessageboxHelper.ShowDialogOKTranslated("未扫描到从站", MessageBoxIcon.Asterisk);
                    }
                    GlobalDeviceNet.DeviceNetSlaveInfos = slaves;
                    GlobalDeviceNet.SlavesDeviceNetNodeIDs = new List<int>();
                    return;
                }

                // CheckDeviceNetData can reject the document; the method then stops before any
                // slave is cached or drawn.
                if (!DeviceNetDocHelper.CheckDeviceNetData(doc, false, jsonSorceType))
                {
                    return;
                }


                //全局静态变量集合
                GlobalDeviceNet.DeviceNetSlaveInfos = slaves;
                //根据从站的节点ID 添加UI组态界面
                foreach (DeviceNetSlaveInfo slave in slaves)
                {
                    // A first pass checks that every slave is in the library, matched by product
                    // code, product type and vendor code. One miss clears the DeviceNet caches and
                    // stops before any drawing.
                    var matchSlaveInfo = GlobalData.SlaveDeviceCustomInfos.Where(d =>
                        d.ProductCode == slave.ProdCode && d.ProdType == slave.ProdType && d.VendorCode == slave.VendCode
                    ).FirstOrDefault();

                    if (matchSlaveInfo == null)
                    {
                        string msg = DTOTools.GTR("网络设备列表中找不到ProdCode={0}，ProdType={1}，VendorCode={2}的设备，请导入eds文件后重新加载控制器参数设置！")
                            .Replace("{0}", slave.ProdCode.ToString())
                            .Replace("{1}", slave.ProdType.ToString())
                            .Replace("{2}", slave.VendCode.ToString());
                        // The slave and node-id caches are cleared so no part of a rejected
                        // configuration stays behind.
                        GlobalDeviceNet.DeviceNetSlaveInfos = new List<DeviceNetSlaveInfo>();
                        GlobalDeviceNet.SlavesDeviceNetNodeIDs = new List<int>();
                        Braneza.DralaRaLab.BLL.Log.Logger.LogError(msg);
                        Braneza.DralaRaLab.BLL.Log.FieldBusLogger.PrintWarning(msg);
                        return;
                    }
                }
                //UI界面绘制设备
                foreach (DeviceNetSlaveInfo slave in slaves)
                {
                    // A second pass draws the slaves. The library entry supplies names and codes,
                    // and the controller's slave supplies the node id.
                    var matchSlaveInfo = GlobalData.SlaveDeviceCustomInfos.Where(d =>
                        d.ProductCode == slave.ProdCode && d.ProdType == slave.ProdType && d.VendorCode == slave.VendCode
                    ).FirstOrDefault();
                    if (matchSlaveInfo != null)
                    {
                        //将设备的详细信息拷贝到组态设备中
                        DeviceNetDeviceInfo deviceInfo = new DeviceNetDeviceInfo
                        {
                            VendorCode = matchSlaveInfo.VendorCode,
                            VendorName = matchSlaveInfo.VendorName,
                            ProdType = matchSlaveInfo.ProdType,
                            ProductName = matchSlaveInfo.DeviceName,
                            ProductCode = matchSlaveInfo.ProductCode,
                            Description = matchSlaveInfo.Description,
                            NodeID = slave.nodeID,//节点ID不同
                        };
                        
                        // Drawn synchronously through the UI context, so the selection checked
                        // next already reflects this add.
                        addDeviceNetSlaverDeviceByUI(deviceInfo);
                        INetworkDevice selDev = NetworkConfigProj.GetCurSelectedDevice();
                        if (selDev != null)
                        {
                            // The selected device's status is copied from the cached slave with
                            // the same station number, both onto the device and into the project.
                            DeviceNetSlaveInfo dev = GlobalDeviceNet.DeviceNetSlaveInfos.FirstOrDefault(p => p.nodeID == selDev.StationNo);
                            if (dev != null)
                            {
                                selDev.DevStatus = dev.DevStatus;
                                NetworkConfigProj.SetDevStatus(dev.DevStatus);
                            }
                        }
                        if (slave.Input != null)
                            {
                                // Input and output offsets and sizes are written into the cached
                                // slave info by node id, when the slave has them.
                                int inPutOffSet = slave.Input.Offset;
                             int inPutSize = slave.Input.Size;
                                GlobalDeviceNet.UpdateDeviceNetSlaveInfoByInput(slave.nodeID, inPutOffSet, inPutSize);
                            }
                        if (slave.Output != null)
                            {
                                int OutPutOffSet = slave.Output.Offset;
                                int OutPutSize = slave.Output.Size;
                                GlobalDeviceNet.UpdateDeviceNetSlaveInfoByOutput(slave.nodeID, OutPutOffSet, OutPutSize);
                            }
                    }

                }
                //释放工具
                CurrentConfigTool = ConfigTool.GetConfigTool(ToolType.TT_NW_SELECT, this);
            }
            catch (Exception ex)
            {
                // Errors are logged only; slaves drawn before the failure stay on the canvas.
                Logger.LogException(ex);
            }
        }

        public void addDeviceNetSlaverDeviceByUI(DeviceNetDeviceInfo deviceInfo)
        {
            // DeviceNet counterpart of addSlaverDeviceByUI; it also waits until the device has
            // been drawn.
            _syncContext.Send(new System.Threading.SendOrPostCallback(addDeviceNetSlaverDeviceToUI), deviceInfo);
        }

        private void addDeviceNetSlaverDeviceToUI(object state)
        {
            if (state == null)
                return;

            DeviceNetDeviceInfo dataInfo = (DeviceNetDeviceInfo)state;
            if (dataInfo == null)
                return;
            INetworkCpu nwCpu = null;
            nwCpu = (INetworkCpu)NetworkConfigProj.GetNwCpuModule();
            // As in the CANopen path, the CPU button is removed and the canvas focused before the
            // lookup.
            nwCpu.RmoveButton();
            //重绘DrawPanel获取焦点
            this.NwDrawPanel.Focus();

            //device的Tag数据是NodeTag ,找到匹配的Tag
            TreeNode matchDecice = NetworkDeviceTreeWnd.GetTreeNodeByDevName(dataInfo.VendorName, dataInfo.ProductName, DevBusType.DBT_DEVICENET);

            // The lookup runs on the DeviceNet bus; a miss is logged every time and warned once
            // per text.
            if (matchDecice == null || matchDecice.Tag == null)
            {
                string msg = DTOTools.GTR("网络设备列表中找不到VendorName={0}，和ProductName={1}的设备，请导入eds文件后重新加载控制器参数设置！")
                   .Replace("{0}", dataInfo.VendorName)
                   .Replace("{1}", dataInfo.ProductName);

                Logger.LogError(msg);

                if (!errorMsg.Contains(msg))
                {
                    errorMsg.Add(msg);
                    Braneza.DralaRaLab.BLL.Log.FieldBusLogger.PrintWarning(msg);
                }
                return;
            }
            // The tag's station id is set to the slave's node id before the DeviceNet tool adds it
            // at (0,0).
            NetworkDeviceNetTag networkTag = (NetworkDeviceNetTag)matchDecice.Tag;
            //设置从站的在总线中的位置
            networkTag._stationId = dataInfo.NodeID;
            //设备类型发生了变化
            CurrentConfigTool = GetConfigTool(matchDecice);
            // The add result is kept in bResult, but a failed add is not reported here.
            Graphics g = NwDrawPanel.CreateGraphics();
            //绘制从站
            bool bResult = CurrentConfigTool.AddDeviceToUI(new ConfigPoint(0, 0), g, false);

            g.Dispose();
        }
        /// <summary>
        /// 把组态文件的DeviceNet设置到控制器
        /// </summary>
        public void RefreshDeviceNetNetWork()
        {
            // Runs only when the CPU control has DeviceNet checked.
            if (!cpuConfigurationForm.IsDeviceNetChecked())
                return;
            try
            {
                // Same round trip as the CANopen refresh: the cached document goes out as JSON to
                // a recreated temp folder and is read back as a common-source file.
                DeviceNetDoc doc = DeviceNetDocHelper.GetDeviceNetDocFormCache(cpuConfigurationForm.IsDeviceNetChecked());
                string docJson = JsonConvert.SerializeObject(doc, Newtonsoft.Json.Formatting.Indented);

                string path = Path.Combine(Environment.CurrentDirectory, "tempDevicenet");
                FileHelper.DeleteAndCreateDirectory(path);

                path = Path.Combine(path, "devicenet.json");
                FBusFileHelper.WriteDeviceJsonData(docJson, path);
                DeviceNetDoc fileDoc = DeviceNetDocHelper.GetDocFormJsonFile(path, DeviceNetJsonSorceType.COMMON);
                // A null file document ends the refresh before DeviceNet is reselected.
                if (fileDoc == null)
                    return;

                //复选择DeviceNet主站
                cpuConfigurationForm.DeviceNetSelectedByUI();

                //加载组态从站节点列表
                List<DeviceNetSlaveInfo> slaves = fileDoc.Slaves;
                //全局静态变量集合
                GlobalDeviceNet.DeviceNetSlaveInfos = slaves;
                //根据从站的节点ID 添加UI组态界面
                foreach (DeviceNetSlaveInfo slave in slaves)
                {
                    // Unlike InitDeviceNetNetwork, slaves missing from the library are skipped one
                    // by one instead of aborting the whole load.
                    var matchSlaveInfo = GlobalData.SlaveDeviceCustomInfos.Where(d =>
                        d.ProductCode == slave.ProdCode && d.ProdType == slave.ProdType && d.VendorCode == slave.VendCode
                    ).FirstOrDefault();
                    if (matchSlaveInfo != null)
                    {
                        //将设备的详细信息拷贝到组态设备中
                        DeviceNetDeviceInfo deviceInfo = new DeviceNetDeviceInfo
                        {
                            VendorCode = matchSlaveInfo.VendorCode,
                            VendorName = matchSlaveInfo.VendorName,
                            ProdType = matchSlaveInfo.ProdType,
                            ProductName = matchSlaveInfo.DeviceName,
                            ProductCode = matchSlaveInfo.ProductCode,
                            Description = matchSlaveInfo.Description,
                            NodeID = slave.nodeID,//节点ID不同
                        };
                        // The rest of the loop matches InitDeviceNetNetwork: status sync for the
                        // selection, then input and output offsets.
                        addDeviceNetSlaverDeviceByUI(deviceInfo);
                        INetworkDevice selDev = NetworkConfigProj.GetCurSelectedDevice();
                        if (selDev != null)
                        {
                            DeviceNetSlaveInfo dev = GlobalDeviceNet.DeviceNetSlaveInfos.FirstOrDefault(p => p.nodeID == selDev.StationNo);
                            if (dev != null)
                            {
                                selDev.DevStatus = dev.DevStatus;
                                NetworkConfigProj.SetDevStatus(dev.DevStatus);
                            }
                        }
                        if (slave.Input != null)
                        {
                            int inPutOffSet = slave.Input.Offset;
                            int inPutSize = slave.Input.Size;
                            GlobalDeviceNet.UpdateDeviceNetSlaveInfoByInput(slave.nodeID, inPutOffSet, inPutSize);
                        }
                        if (slave.Output != null)
                        {
                            int OutPutOffSet = slave.Output.Offset;
                            int OutPutSize = slave.Output.Size;
                            GlobalDeviceNet.UpdateDeviceNetSlaveInfoByOutput(slave.nodeID, OutPutOffSet, OutPutSize);
                        }
                    }
                }
                //释放工具
                CurrentConfigTool = ConfigTool.GetConfigTool(ToolType.TT_NW_SELECT, this);
            }
            catch (Exception ex)
            {
                // Errors are logged and also printed to the fieldbus output.
                Logger.LogException(ex);
                FieldBusLogger.PrintError(ex.Message);
            }
        }

        public bool InitEtherCATNetwork(bool isAutoInit,Controller controller)
        {
            //从控制器本身加载
            string sPath = string.Empty;
            // The box type is read from the controller; it decides which XML file and how many
            // built-in slaves apply.
            ushort u16Val = 0;
            int slaveCount = 0;
            MelraLia.MController.GetInstance().GetEtherCAT().GetElectrixBoxType(ref u16Val);

            // Box type 6 uses its own XML file with 6 built-in slaves. Otherwise 6 axes pick the
            // standard file and 4 axes the SCARA file, with AxisCount/2 built-in slaves (3 or 2).
            if(6==u16Val)
            {
                sPath = Path.Combine(ComDataPath.EtherCATConfigPath, ComDataPath.EtherCATXmlFileNameFenrito);
                slaveCount = 6;
            }
            else
            {
                if(6==controller.AxisCount)
                {
                    sPath = Path.Combine(ComDataPath.EtherCATConfigPath, ComDataPath.EtherCATXmlFileName);
                }
                else if(4==controller.AxisCount)
                {
                    sPath = Path.Combine(ComDataPath.EtherCATConfigPath, ComDataPath.EtherCATXmlFileNameScara);
                }
               // With an axis count other than 6 or 4, sPath stays empty, and File.Exists below
               // returns false for it.
               slaveCount = controller.AxisCount / 2;
            }

            // A missing XML file ends with false. The message is shown only for a manual call; an
            // auto init fails silently.
            if (!File.Exists(sPath))
            {
                if (!isAutoInit)
                {

                    printFieldBusMsg(DTOTools.GTR("EtherCAT：组态未初始化，请配置组态下载后再进行该操作"));
                }
                return false;
            }

            //复选择ECAT
            cpuConfigurationForm.EtherCATSelectedByUI();

            // Old EtherCAT slaves and mappings are cleared, including the mapping deletion through
            // GlobalEtherCAT, before the new configuration is cached.
            if(GlobalEtherCAT.EtherCATSlavesCache.Count!=0 || GlobalEtherCAT.EtherCATMappingInfo.Count!=0)
            {
                GlobalEtherCAT.EtherCATSlavesCache.Clear();
                GlobalEtherCAT.DeleteEtherCATMappingAll();
                GlobalEtherCAT.EtherCATMappingInfo.Clear();
            }

            EtherCATSlaveConfig ecatSlaveCfg = new EtherCATSlaveConfig();
            // SetDeviceCache reads the slave list from the XML file; null means the file could not
            // be used.
            List<EtherCATSlaveInfo> slaveinfos = ecatSlaveCfg.SetDeviceCache(sPath);

            if (slaveinfos == null)
            {
                printFieldBusMsg(DTOTools.GTR("组态加载失败"));
                return false;
            }

            // Slaves past the built-in count are the external ones. Equal counts skip to drawing,
            // and fewer slaves than built-in ones return false.
            if (slaveinfos.Count > slaveCount)
            {
                string sPath2 = Path.Combine(ComDataPath.EtherCATConfigPath, ComDataPath.EtherCATJsonFileName);

                // Without the JSON mapping file, each external slave gets default cache entries
                // and a warning is printed.
                if (!File.Exists(sPath2))
                {
                    for (int i = slaveCount; i < slaveinfos.Count; i++)
                    {
                        bool check = false;
                        // An unknown product code returns false immediately; slaves cached in
                        // earlier iterations remain.
                        EtherCATTypeModel productType = EtherCATHelper.GetProductTypeName(slaveinfos[i].productCode.ToString());
                        if (productType == null)
                            return false;
                        // The check flag is true only for AD, DA and digital IO slaves.
                        if (productType.ECATDevType != ECATDevType.EtherCAT_AD && productType.ECATDevType != ECATDevType.EtherCAT_DA &&
                            productType.ECATDevType != ECATDevType.DIGITAL_IO)
                        {
                            check = false;
                        }
                        else
                            check = true;
                        // External slaves are numbered from 1 after the built-in ones. With 3
                        // built-in and 5 in total, indices 3 and 4 get node ids 1 and 2.
                        EtherCATSlaveHelper.AddSlaveCacheFromInfo(slaveinfos[i], i - slaveCount + 1, slaveCount, false, check);
                    }

                    FieldBusLogger.PrintTranslatedWarning("EtherCAT:" + DTOTools.GTR("控制器中缺少IO映射文件，已使用默认初始化信息！"));
                }
                else
                {
                    if (slaveinfos.Count - slaveCount != 0) // 系统1轴数不要判断
                    {
                        string sMappingInfo = string.Empty;
                        MFileInfo mfile = new MFileInfo();
                        // The mapping file is read into a JSON string; a nonzero return code is
                        // treated as a load failure.
                        int BLLRet = MEtherCATConfigFile.FromFile(sPath2, ref sMappingInfo, ref mfile);
                        if (BLLRet != 0)
                        {
                            printFieldBusMsg(DTOTools.GTR("加载组态失败"));
                            return false;
                        }

                        EcatMappingInfo stMappingInfo = JsonConvert.DeserializeObject<EcatMappingInfo>(sMappingInfo);

                        if (stMappingInfo == null)
                        {
                            printFieldBusMsg(DTOTools.GTR("加载组态失败"));
                            return false;
                        }

                        #region 文件中从站和缓存中从站不匹配，以缓存从站为准

                        // Counts the external slaves of the BASIC or THIRDPARTY function type; the
                        // file's module mappings are expected to match this count.
                        int mapCnt = 0;
                        for (int i = slaveCount; i < slaveinfos.Count; i++)
                        {
                            //RT-620特殊功能 一轴加载时 映射文件使用老的格式
                            ECATFunctionType functionType = EtherCATHelper.GetFunctionType(slaveinfos[i].productCode.ToString());
                            if (functionType == ECATFunctionType.BASIC || functionType == ECATFunctionType.THIRDPARTY)
                                mapCnt++;
                        }

                        // On a count mismatch the file's mapping is ignored, every external slave
                        // is re-cached with fresh addresses, and a warning says so.
                        if (stMappingInfo.stEcatModuleMapping.Count != mapCnt)
                        {
                            for (int i = slaveCount; i < slaveinfos.Count; i++)// //总线上除掉主站
                            {
                                bool check = false;

                                //RT-620特殊功能 一轴加载时 映射文件使用老的格式
                                ECATFunctionType functionType = EtherCATHelper.GetFunctionType(slaveinfos[i].productCode.ToString());
                                switch (functionType)
                                {
                                    case ECATFunctionType.BASIC:
                                        check = true;
                                        break;
                                    case ECATFunctionType.THIRDPARTY:
                                        check = true;
                                        break;

                                    default:
                                        break;
                                }

                                // The check flag is true only for BASIC and THIRDPARTY slaves, the
                                // same types counted above.
                                EtherCATSlaveHelper.AddSlaveCacheFromInfo(slaveinfos[i], i - slaveCount + 1, slaveCount, false, check);
                            }

                            FieldBusLogger.PrintTranslatedWarning("EtherCAT:" + DTOTools.GTR("IO映射文件中从站数量与实际不符，所有从站映射地址已重置！"));
                        }
                        else
                        {
                            for (int i = slaveCount; i < slaveinfos.Count; i++)
                            {
                                // With matching counts, every slave is cached with both flags
                                // true, and the file's mapping then replaces the cached mapping
                                // list.
                                EtherCATSlaveHelper.AddSlaveCacheFromInfo(slaveinfos[i], i - slaveCount + 1, slaveCount, true, true);
                            }

                            //首先将文件中IO映射地址加载到缓存列表中
                            GlobalEtherCAT.EtherCATMappingInfo.Clear();
                            GlobalEtherCAT.EtherCATMappingInfo = stMappingInfo.stEcatModuleMapping;

                            //更新IO映射排布使用情况
                            foreach (EcatSlaveMap slaveMap in GlobalEtherCAT.EtherCATMappingInfo)
                            {
                                if (slaveMap != null)
                                {
                                    foreach (EcatEntryInfo entry in slaveMap.pstSlavePdoMapping)
                                    {
                                        // Addresses and lengths are in bits and are registered in
                                        // bytes. A 16-bit entry at bit 64 marks byte 8 with a
                                        // length of 2 as used.
                                        GlobalEtherCAT.AddUsedIOAddress((int)entry.u8PdoType,
                                            entry.i16MemAddr / 8, entry.u8BitLength / 8);
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            else if (slaveinfos.Count < slaveCount)
            {
                return false;
            }
            // Slaves are drawn in node-id order 1, 2, 3, and so on: each pass looks up the slave
            // with the current counter value. A missing id yields null, which the add callback
            // skips.
            int nodeID = 1;
            //根据从站的节点ID 添加UI组态界面
            foreach (EtherCATSlaveInfo slaveinfo in GlobalEtherCAT.EtherCATSlavesCache)
            {
                AddEtherCATSlaveDeviceByUI(GlobalEtherCAT.EtherCATSlavesCache.FirstOrDefault(s => s.nodeID == nodeID));
                nodeID++;
            }
            //释放工具
            CurrentConfigTool = ConfigTool.GetConfigTool(ToolType.TT_NW_SELECT, this);

            // True means the XML was loaded and the slaves were drawn; the failure paths above
            // return false.
            return true;
        }

        /// <summary>
        /// Messages reach the view through the UI context, so the method can be called from a
        /// worker thread.
        /// </summary>
        public void printFieldBusMsg(string msg)
        {
            //异步调用UI
            _syncContext.Send(new System.Threading.SendOrPostCallback(printMsgToUI), msg);
        }

        private void printMsgToUI(object state)
        {
            if (state == null)
                return;
            string dataInfo = state.ToString();
            // The view is looked up only once and then cached in _nwCfgView. If no view is found,
            // the message is dropped.
            if (_nwCfgView == null)
                _nwCfgView = UserControlHelper.FindNwCfgView();
            if (_nwCfgView != null)
            {
                // Messages from here are always shown at warning level.
                _nwCfgView.SetMessage(InoLogLevel.Warning, dataInfo);
            }
        }

        /// <summary>
        /// 添加从站设备
        /// </summary>
        /// <param name="deviceInfo"></param>
        public void AddEtherCATSlaveDeviceByUI(EtherCATSlaveInfo deviceInfo)
        {
            // EtherCAT counterpart of the other add helpers; it waits until the slave has been
            // drawn.
            _syncContext.Send(new System.Threading.SendOrPostCallback(addEtherCATSlaveDeviceToUI), deviceInfo);
        }

        private void addEtherCATSlaveDeviceToUI(object state)
        {
            if (state == null)
                return;

            EtherCATSlaveInfo dataInfo = (EtherCATSlaveInfo)state;
            if (dataInfo == null)
                return;
            INetworkCpu nwCpu = null;
            nwCpu = (INetworkCpu)NetworkConfigProj.GetNwCpuModule();
            nwCpu.RmoveButton();
            //重绘DrawPanel获取焦点
            this.NwDrawPanel.Focus();

            // The name used for the library lookup starts as the slave's reported name and is
            // adjusted in the steps below.
            string slaveName = dataInfo.name;
            //RT-620常规十轴硬件模块特殊性处理
            if (dataInfo.productCode.ToString() == "1704197")
            {
                // For this one product code, the text inside the first parentheses replaces the
                // name. For example, "Module (X10)" becomes "X10".
                Regex reg = new Regex(@"\(([^)]*)\)");

                // 在输入字符串中搜索
                Match m = reg.Match(dataInfo.name);
                if (m.Success)
                {
                    if (m.Groups.Count == 0)
                    {
                        return;
                    }

                    slaveName = m.Groups[1].Value;
                }
            }

            // A leading "Ino" is stripped, so "InoIO16" is looked up as "IO16".
            slaveName = slaveName.StartsWith("Ino") ? slaveName.Substring("Ino".Length) : slaveName;
            ECATFunctionType eCATFunctionType = EtherCATHelper.GetFunctionType(dataInfo.productCode.ToString());
            // Mechanical units get an "_1Axis" suffix unless the name already contains it.
            if (eCATFunctionType == ECATFunctionType.MECHUNIT)
                {
                    if(!slaveName.Contains("_1Axis"))
                    {
                        slaveName += "_1Axis";
                    }

                }

            //匹配名称
            TreeNode matchDecice = NetworkDeviceTreeWnd.GetTreeNodeByDevName("BRANEZA", slaveName, DevBusType.DBT_ETHERCAT);

            // Not found under the built-in vendor name, the slave is looked up again under
            // GlobalData.ThirdPartyDevice.
            if (matchDecice == null || matchDecice.Tag == null)
            {
                matchDecice = NetworkDeviceTreeWnd.GetTreeNodeByDevName(GlobalData.ThirdPartyDevice, slaveName, DevBusType.DBT_ETHERCAT);

                if (matchDecice == null || matchDecice.Tag == null)
                {
                    // The error names the slave by its original reported name, not the adjusted
                    // lookup name, and is printed only once per text.
                    string errmsg = DTOTools.GTR("网络设备列表中找不到{0}的设备")
                    .Replace("{0}", dataInfo.name);
                    Logger.LogError(errmsg);

                    if (!errorMsg.Contains(errmsg))
                    {
                        errorMsg.Add(errmsg);
                        printFieldBusMsg(errmsg);
                    }
                    return;
                }

            }


            // The tag's station id becomes the slave's node id before the EtherCAT tool adds it at
            // (0,0).
            NetworkEtherCATTag networkTag = (NetworkEtherCATTag)matchDecice.Tag;
            //设置从站的在总线中的位置
            networkTag._stationId = dataInfo.nodeID;
            CurrentConfigTool = GetConfigTool(matchDecice);
            Graphics g = NwDrawPanel.CreateGraphics();
            bool bResult = CurrentConfigTool.AddDeviceToUI(new ConfigPoint(0, 0), g, false);

            g.Dispose();
        }

        /// <summary>
		/// 完全刷新EtherCAT的配置
		/// </summary>
		public void RefreshEtherCATNetWork()
        {
            // Refreshes only when GlobalData.NetworkNodeIdHasConfusion reports the EtherCAT node
            // ids; otherwise the cached layout is kept.
            if (!GlobalData.NetworkNodeIdHasConfusion(GlobalEtherCAT.SlavesEtherCATNodeIDs))
                return;

            try
            {

                //更新从站节点号
                List<EtherCATSlaveInfo> etherCATSlavesCache = new List<EtherCATSlaveInfo>();
                // Slaves are copied with node ids renumbered by cache position, so the third
                // cached slave becomes node 3.
                for (int i = 0; i < GlobalEtherCAT.EtherCATSlavesCache.Count; ++i)
                {
                    var slave = GlobalEtherCAT.EtherCATSlavesCache[i];
                    etherCATSlavesCache.Add(EtherCATSlaveHelper.CopySlaveInfo(slave, i + 1));
                }

            //更新IO映射地址
            List<EcatSlaveMap> etherCATIOAddress = new List<EcatSlaveMap>();
            // Mapping entries are copied one to one, in their current order.
            for (int i = 0; i < GlobalEtherCAT.EtherCATMappingInfo.Count; ++i)
            {
                var mapInfo = GlobalEtherCAT.EtherCATMappingInfo[i];
                etherCATIOAddress.Add(EtherCATSlaveHelper.CopySlaveMapInfo(mapInfo));
            }
            //复选择ECAT主站
            cpuConfigurationForm.EtherCATSelectedByUI();

                //GobalEtherCAT更新
                GlobalEtherCAT.EtherCATSlavesCache =etherCATSlavesCache;
                // The copies replace the cached lists only after EtherCAT has been reselected in
                // the CPU control.
                GlobalEtherCAT.EtherCATMappingInfo = etherCATIOAddress;

                //更新IO映射排布使用情况
                foreach (EcatSlaveMap slaveInfo in GlobalEtherCAT.EtherCATMappingInfo)
                {
                    if (slaveInfo != null)
                    {
                        foreach (EcatEntryInfo entry in slaveInfo.pstSlavePdoMapping)
                        {
                            // Used IO bytes are registered again from the mappings, with bits
                            // converted to bytes as in InitEtherCATNetwork.
                            GlobalEtherCAT.AddUsedIOAddress((int)entry.u8PdoType,
                                entry.i16MemAddr / 8, entry.u8BitLength / 8);
                        }
                    }
                }

                // Drawn in renumbered node-id order, as at the end of InitEtherCATNetwork.
                int nodeID = 1;
                //根据从站的节点ID 添加UI组态界面
                foreach (EtherCATSlaveInfo slaveinfo in GlobalEtherCAT.EtherCATSlavesCache)
                {
                    AddEtherCATSlaveDeviceByUI(GlobalEtherCAT.EtherCATSlavesCache.FirstOrDefault(s => s.nodeID == nodeID));
                    nodeID++;
                }
                //释放工具
                CurrentConfigTool = ConfigTool.GetConfigTool(ToolType.TT_NW_SELECT, this);
            }
            catch (Exception ex)
            {
                // Errors are logged and printed to the fieldbus output.
                Logger.LogException(ex);
                FieldBusLogger.PrintError(ex.Message);
            }
        }


        /// <summary>
        /// 初始化EIP信息
        /// </summary>
        public void InitEthernetIPNetwork(EthernetIPJsonSorceType jsonSorceType = EthernetIPJsonSorceType.COMMON)
        {

            try
            {
                //读从站管理状态
                DralaRa.EthernetIP.EthernetIPSlaveHelper.ReadEthernetIPManageState(true);
                //复选择EIP
                cpuConfigurationForm.EthernetIPSelectedByUI(true);

                //初始化从站配置信息
                EthernetIPDoc doc = EthernetIPHelper.GetDocFormJsonFile("", jsonSorceType);

                // After the manage state has been read and EtherNet/IP selected in the CPU
                // control, a null document ends the init.
                if (doc == null)
                    return;

                // A missing slave array is reported as an error and nothing is drawn.
                List<EIPDeviceInfo> lstEipDeviceInfo = doc.stEipSlvCfgArr;
                if(lstEipDeviceInfo == null)
                {
                    FieldBusLogger.PrintError(DTOTools.GTR("解析控制器返回的组态文件：缺少从站"));
                    return;
                }
                else
                {
                    // For a scanned source, status management is switched off in the view and a
                    // warning says the configuration differs from the controller's.
                    if(jsonSorceType == EthernetIPJsonSorceType.SCAN)
                    {
                        if (_nwCfgView == null)
                            _nwCfgView = UserControlHelper.FindNwCfgView();
                        _nwCfgView.EIPStatusManage = false;//EIP状态结果必须同步到控制器上，否则一直显示No Managed
                        string errMsg = "EIP:" + DTOTools.GTR("当前组态配置与控制器不一致，从站的连接状态显示不再生效，请重新同步到控制器！");
                        _nwCfgView.PrintWarningMessageUI(errMsg);
                    }
                    // Walks backwards, so removing an unsupported slave does not skip the one
                    // after it.
                    for (int i = lstEipDeviceInfo.Count - 1; i >= 0; --i)
                    {
                        var slave = lstEipDeviceInfo[i];

                        #region 根据Eip设备信息中的厂商ID，产品号来过滤该从站是否已经支持

                        // A slave is supported when the library has an entry with the same product
                        // code and vendor code; otherwise it is warned about and dropped from the
                        // list.
                        var matchSlaveInfo = GlobalData.SlaveDeviceCustomInfos.Where(
                            d => d.ProductCode == slave.u32ProductCode && d.VendorCode == slave.u32VendorCode).FirstOrDefault();

                        if (matchSlaveInfo == null)
                        {
                            string errMsg = DTOTools.GTR("网络设备列表中找不到ProdCode={0}，IP={1}的设备，如需组态该设备，请导入该设备的eds文件！")
                                .Replace("{0}", slave.u32ProductCode.ToString()??"")
                                .Replace("{1}", slave.cSlvDvcIPArr??"");

                            FieldBusLogger.PrintWarning(errMsg);

                            //移除需要组态中不支持的计划
                            lstEipDeviceInfo.Remove(slave);
                            continue;

                        }
                        #endregion
                    }
                    
                    // CheckEthernetData runs on the filtered list and can stop the load before the
                    // document is cached.
                    if (!EthernetIPHelper.CheckEthernetData(doc))
                        return;


                    // The filtered document becomes the cached EtherNet/IP configuration before
                    // any slave is drawn.
                    GlobalEthernetIP.EIPSlavesInfo = doc;
                    //根据从站的节点ID 添加UI组态界面
                    foreach (EIPDeviceInfo slave in lstEipDeviceInfo)
                    {

                        // Each remaining slave is drawn with library names and codes, and uses its
                        // slave index as the node id.
                        var matchSlaveInfo = GlobalData.SlaveDeviceCustomInfos.Where(
                            d => d.ProductCode == slave.u32ProductCode && d.VendorCode == slave.u32VendorCode).FirstOrDefault();
                        if (matchSlaveInfo != null)
                        {
                            //需要创建IO映射节点信息，加载已有的组态信息，获取从站名字，加载从站IO映射（eip客户端）名称，然后获取图片名字公用

                            //将设备的详细信息拷贝到组态设备中
                            EthernetIPDeviceInfo deviceInfo = new EthernetIPDeviceInfo
                            {
                                VendorCode = matchSlaveInfo.VendorCode,
                                VendorName = matchSlaveInfo.VendorName,
                                ProdType = matchSlaveInfo.ProdType,
                                ProductName = matchSlaveInfo.DeviceName,
                                ProductCode = matchSlaveInfo.ProductCode,
                                Description = matchSlaveInfo.Description,
                                NodeID = slave.u16SlaveIndex,
                            };
                            // Draws the slave and then adds its IO mapping, both through the UI
                            // context.
                            addEtherentIPSlaverDeviceByUI(deviceInfo, slave);
                        }

                    }

                    //释放工具
                    CurrentConfigTool = ConfigTool.GetConfigTool(ToolType.TT_NW_SELECT, this);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only.
                Logger.LogException(ex);
            }

        }
        #region InitEIP
        /// <summary>
        /// 添加从站设备
        /// </summary>
        /// <param name="deviceInfo"></param>
        public void addEtherentIPSlaverDeviceByUI(EthernetIPDeviceInfo deviceInfo, EIPDeviceInfo slvCfg)
        {
            // The two Sends run in order: first the drawing, then the IO mapping. The IO step runs
            // even when the drawing found no matching library entry.
            _syncContext.Send(new System.Threading.SendOrPostCallback(addEthernetIPSlaverDeviceToUI), deviceInfo);
            _syncContext.Send(new System.Threading.SendOrPostCallback(addEthernetIPSlaverDeviceIO), slvCfg);
        }

        private void addEthernetIPSlaverDeviceIO(object state)
        {
            //增加从站的IO信息
            if (state == null)
                return;

            EIPDeviceInfo eipSlvDevice = (EIPDeviceInfo)state;
            // Adds this slave's IO mapping to the EtherNet/IP cache through
            // GlobalEthernetIP.ModifytIOMapping.
            GlobalEthernetIP.ModifytIOMapping(eipSlvDevice, EIPIOAction.EIPIOAdd);

        }


        /// <summary>
        /// 添加从站设备
        /// </summary>
        /// <param name="deviceInfo"></param>
        private void addEthernetIPSlaverDeviceToUI(object state)
        {
            // Exceptions during lookup or drawing are logged, so one failing slave does not stop
            // the caller's loop.
            try
            {
                if (state == null)
                    return;

                EthernetIPDeviceInfo dataInfo = (EthernetIPDeviceInfo)state;
                INetworkCpu nwCpu = null;
                nwCpu = (INetworkCpu)NetworkConfigProj.GetNwCpuModule();
                // The CPU button is removed and the canvas focused before the EtherNet/IP library
                // lookup.
                nwCpu.RmoveButton();
                //重绘DrawPanel获取焦点
                this.NwDrawPanel.Focus();

                //device的Tag数据是NodeTag ,找到匹配的Tag
                TreeNode matchDecice =
                    NetworkDeviceTreeWnd.GetTreeNodeByDevName(dataInfo.VendorName, dataInfo.ProductName, DevBusType.DBT_ETHERNETIP);

                // A miss is logged each time and printed as an error once per text.
                if (matchDecice == null || matchDecice.Tag == null)
                {
                    string msg = DTOTools.GTR("网络设备列表中找不到VendorName={0}，和ProductName={1}的设备，请导入eds文件后重新加载控制器参数设置！")
                        .Replace("{0}", dataInfo.VendorName)
                        .Replace("{1}", dataInfo.ProductName);
                    Logger.LogError(msg);

                    if (!errorMsg.Contains(msg))
                    {
                        errorMsg.Add(msg);
                        FieldBusLogger.PrintError(msg);
                    }
                    return;
                }


                // The tag's station id becomes the slave's node id before the EtherNet/IP tool
                // adds it at (0,0).
                NetworkEthernetIPTag networkTag = (NetworkEthernetIPTag)matchDecice.Tag;
                //设置从站的在总线中的位置
                networkTag._stationId = dataInfo.NodeID;
                CurrentConfigTool = GetConfigTool(matchDecice);
                Graphics g = NwDrawPanel.CreateGraphics();
                CurrentConfigTool.AddDeviceToUI(new ConfigPoint(0, 0), g, false);

                g.Dispose();
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
		/// 完全刷新EthernetIP的配置
		/// </summary>
		public void RefreshEthernetIPNetWork()
        {
            // Refreshes only when GlobalData.NetworkNodeIdHasConfusion reports the EtherNet/IP
            // node ids.
            if (!GlobalData.NetworkNodeIdHasConfusion(GlobalEthernetIP.SlavesEthernetIPNodeIDs))
                return;//未做修改，直接退出即可
            try
            {
                #region 重新处理从站排序的控制器从站IP，之前的映射信息，使用的直接使用传过来的从站信息，因为映射地址包含信息



                // The cached document makes a JSON round trip through a recreated temp folder, as
                // in the other refreshes.
                string eipDocJson = JsonConvert.SerializeObject(GlobalEthernetIP.EIPSlavesInfo, Newtonsoft.Json.Formatting.Indented);

                string path = Path.Combine(Environment.CurrentDirectory, "tempEIP");
                FileHelper.DeleteAndCreateDirectory(path);

                path = Path.Combine(path, "EtIPConfig.json");
                FBusFileHelper.WriteDeviceJsonData(eipDocJson, path);
                EthernetIPDoc fileDoc = EthernetIPHelper.GetDocFormJsonFile(path, EthernetIPJsonSorceType.COMMON);
                // A null file document or missing slave array ends the refresh.
                if (fileDoc == null || fileDoc.stEipSlvCfgArr == null)
                    return;

                //重新处理从站排序的控制器从站IP，之前的映射信息，使用的直接使用传过来的从站信息，因为映射地址包含信息
                for (int i = 0; i < fileDoc.stEipSlvCfgArr.Count; ++i)
                {
                    // Slave indices are renumbered 1, 2, 3 by position. Connection instances get
                    // blocks of four per slave: the second connection of the second slave gets
                    // 1*4+1+1=6.
                    fileDoc.stEipSlvCfgArr[i].u16SlaveIndex = (ushort)(i + 1);

                    int index = 0;
                    foreach (var item in fileDoc.stEipSlvCfgArr[i].stEipConnsCfgArr)
                    {//文件界面把实例号表示成连接号，这个仅是文件表っ方式，仍然使用实例号传递
                        item.u8Instance =(ushort)( i * 4 + index + 1);
                        index++;
                    }
                }
                //复选择EthernetIP主站--可以直接用传过来的数据
                cpuConfigurationForm.EthernetIPSelectedByUI(true);
                // The renumbered document replaces the cached one after EtherNet/IP has been
                // reselected in the CPU control.
                GlobalEthernetIP.EIPSlavesInfo = fileDoc;

                int nodeId = 1;
            //根据从站的节点ID 添加UI组态界面
            foreach (EIPDeviceInfo slave in GlobalEthernetIP.EIPSlavesInfo.stEipSlvCfgArr)
                {
                    #region 根据Eip设备信息中的厂商ID，产品号来过滤该从站是否已经支持

                    // Here slaves are matched by product code alone. An unmatched slave is simply
                    // not drawn.
                    var matchSlaveInfo = GlobalData.SlaveDeviceCustomInfos.Where(
                        d => d.ProductCode == slave.u32ProductCode).FirstOrDefault();

                    if (matchSlaveInfo == null)//做了过滤，不根据Eip设备信息中的厂商ID，产品号来过滤该从站是否已经支持
                    {
                    }
                    else

                    #endregion
                    {
                        //需要创建IO映射节点信息，获取从站名字，获取图片名字公用
                        //将设备的详细信息拷贝到组态设备中
                        EthernetIPDeviceInfo deviceInfo = new EthernetIPDeviceInfo
                        {
                            VendorCode = matchSlaveInfo.VendorCode,
                            VendorName = matchSlaveInfo.VendorName,
                            ProdType = matchSlaveInfo.ProdType,
                            ProductName = matchSlaveInfo.DeviceName,
                            ProductCode = matchSlaveInfo.ProductCode,
                            Description = matchSlaveInfo.Description,
                            NodeID = slave.u16SlaveIndex,//节点ID不同
                        };
                        // Draws the slave and adds its IO mapping through the shared helper; the
                        // select tool is then fetched again on each pass.
                        addEtherentIPSlaverDeviceByUI(deviceInfo, slave);

                        nodeId++;
                    }

                    //释放工具
                    CurrentConfigTool = ConfigTool.GetConfigTool(ToolType.TT_NW_SELECT, this);
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Errors are logged and printed to the fieldbus output.
                Logger.LogException(ex);
                FieldBusLogger.PrintError(ex.Message);
            }
        }

        #endregion


        #endregion End 外部调用接口

        /// <summary>
        /// 控制位IO点是否可用
        /// 根据激活于禁用状态选择相应菜单的文字
        /// </summary>
        public void UpdateCtrlTextAndStatus()
        {
            // Nothing changes when no device is selected.
            INetworkDevice device = NetworkConfigProj.GetCurSelectedDevice();
            if (device == null)
                return;
            // While the view's _bSpotGunFlag is set, the status item is hidden.
            if (!UserControlHelper.FindNwCfgView()._bSpotGunFlag)
            {
                ControlSiteStatus.Visible = true;
                // Text follows the device status: 0 offers "激活" and any other value "禁用".
                // Visibility then ends up true only for DeviceNet devices.
                ControlSiteStatus.Text = device.DevStatus == 0 ? DTOTools.GTR("激活") : DTOTools.GTR("禁用");
                ControlSiteStatus.Visible = DevBusType.DBT_DEVICENET == device.BusType;
            }
            else
            {
                ControlSiteStatus.Visible = false;
            }
        }


        #region  从节点激活变更为禁止的操作
        private void ControlSiteStatus_Click(object sender, EventArgs e)
        {
            // Without a selection a prompt appears; the status is not toggled and the canvas is
            // not redrawn.
            INetworkDevice selDev = NetworkConfigProj.GetCurSelectedDevice();
            if (selDev == null)
            {
                CommFunClass.ShowDialogOKCancel("请选择一个设备", MessageBoxIcon.Asterisk);
                return;
            }

            // Finds the DeviceNet slave with the device's station number; without one, only the
            // redraw below happens.
            DeviceNetSlaveInfo slaveInfo = GlobalDeviceNet.DeviceNetSlaveInfos.FirstOrDefault(p => p.nodeID == selDev.StationNo);
            if (slaveInfo != null)
            {
                // XOR with 0 then 1 flips the lowest bit: 0 becomes 1 and 1 becomes 0. The same
                // value goes to the device and the project.
                slaveInfo.DevStatus = (ushort)(slaveInfo.DevStatus ^ 0 ^ 1);
                selDev.DevStatus = slaveInfo.DevStatus;
                NetworkConfigProj.SetDevStatus(slaveInfo.DevStatus);
            }
            // The map is marked changed and everything is redrawn to show the new status.
            Graphics g = NwDrawPanel.CreateGraphics();
            IsDrawMapChanged = true;
            CurrentConfigTool.UpdateAllDev(g, ConfigType.CT_NW);
        }
        #endregion
    }
}
