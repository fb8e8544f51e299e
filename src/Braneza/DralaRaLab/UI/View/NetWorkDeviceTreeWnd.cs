/*
 * Shows the network device tree beside a network configuration form and turns tree clicks into
 * actions on that form. Init must run first: until it stores the form, every mouse handler returns
 * at once. Double-clicking a device node checks bus limits and places the device on the form's
 * draw panel, while mouse down and up switch the form in and out of device-selection mode.
 * Right-clicking a node outside the EtherCAT branches opens a menu that imports EDS files into
 * folders under the startup directory and adds tree nodes, or unloads an unused EDS by removing
 * its node, its custom info and its file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using Braneza.DralaRaLab.UI.View.FieldBus;
using Braneza.DralaRaLab.BLL.ControllerManager;
using DralaRa.CANopen;
using Braneza.DralaRaLab.BLL.Log;
using DevExpress.XtraEditors;
using System.Text.RegularExpressions;
using DralaRa.EtherCAT;
using DralaRa.DeviceNet;
using SyvaTia.Business;
using DralaRa.EthernetIP;
using System.IO;


namespace Braneza.DralaRaLab.UI.View
{
    public partial class NetWorkDeviceTreeWnd : DevExpress.XtraEditors.XtraUserControl
    {
        private TreeNode _currentTreeNode;
        private ContextMenu _treeContextMenu;
        private NetworkConfigForm _nwForm = null;
        public DevTreeViewBase NetworkDevTreeView;

        public NetWorkDeviceTreeWnd()
        {
            InitializeComponent();
            initUI();
            // AddMenuItem builds a new context menu on each right-click and keeps only the latest
            // one, so that last menu is disposed together with the control.
            this.Disposed += (s, a) => { if (_treeContextMenu != null) _treeContextMenu.Dispose(); };
        }

        private void initUI()
        {
            AutoSize = true;
            this.Size = new System.Drawing.Size(285, 556);
            this.nwDevTreeView.BorderStyle = BorderStyle.Fixed3D;
            this.nwDevTreeView.Dock = DockStyle.Fill;
            this.nwDevTreeView.ShowNodeToolTips = true;
        }

        public void Init(NetworkConfigForm networkConfigForm)
        {
            _nwForm = networkConfigForm;
            initDeviceTree(networkConfigForm.HardwareConfigProj);
        }

        private void initDeviceTree(IHardwareConfigProj hdProj)
        {
            this.nwDevTreeView.Nodes.Clear();
            // The wrapper is built over the designer's TreeView and fills it. It must exist before
            // ExpandOneSpecialBusNode runs, because that method expands nodes through
            // NetworkDevTreeView.
            NetworkDevTreeView = new NwDevTreeView(nwDevTreeView, (ICpuModule)hdProj.GetCpuModule());
            NetworkDevTreeView.InitDevTreeView();
            ExpandOneSpecialBusNode(hdProj);
        }

        /// <summary>
        /// 只展开一个定制总线的搜索参数节点
        /// </summary>
        /// <param name="hdProj"></param>
        private void ExpandOneSpecialBusNode(IHardwareConfigProj hdProj)
        {
            // The first pass counts the ports whose bus type is not DBT_NULL and that are flagged
            // to show in the network view. With two such ports, nothing is expanded. With exactly
            // one, the second pass expands that bus. With none, the second pass finds nothing.
            ICpuModule cpu = hdProj.GetCpuModule() as ICpuModule;
            if (cpu == null) return;

            int count = 0;
            foreach (var busInfo in cpu.PortUseInfoArray) {
                if (busInfo._currentBusDes.BusType == DevBusType.DBT_NULL) continue;

                if (busInfo._currentBusDes.IsShowNetwork) {
                    count++;
                }
            }

            if (count > 1) {
                return;
            }

            foreach (var busInfo in cpu.PortUseInfoArray) {
                if (busInfo._currentBusDes.BusType == DevBusType.DBT_NULL) continue;

                if (busInfo._currentBusDes.IsShowNetwork) {
                    NetworkDevTreeView.ExpandSpecificDeviceNode(busInfo._currentBusDes.BusType, false);
                    break;
                }
            }
        }

        private void NwDevTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // _nwForm stays null until Init runs, and the form may already be closed. Either way
            // the handler does nothing.
            if (_nwForm == null || _nwForm.IsDisposed) return;

            INetworkCpu networkCpu = _nwForm.NetworkConfigProj.GetNwCpuModule() as INetworkCpu;
            networkCpu.RmoveButton();

            // The node is taken from the pointer position, not from SelectedNode. Nodes without a
            // Tag are group or folder nodes and cannot be placed.
            TreeNode node = nwDevTreeView.GetNodeAt(e.X, e.Y);
            if (node == null || node.Tag == null) return;

            // DeviceNet and CANopen masters exclude each other. The device type read here comes
            // from the form's current config tool, not from the clicked node.
            if (_nwForm.CurrentConfigTool.SlaverDevNodeTag._devType == HwDevType.HDV_DEVICENET_MODULE) {
                if (_nwForm.cpuConfigurationForm.IsCanopenChecked()) {
                    DevMessageboxHelper.ShowDialogOKTranslated("当前已经配置了CANopen主站，无法配置为DeviceNet主站", MessageBoxIcon.Asterisk); return;
                }
            }

            if (_nwForm.CurrentConfigTool.SlaverDevNodeTag._devType == HwDevType.HDV_CANOPEN_MODULE) {
                if (_nwForm.cpuConfigurationForm.IsDeviceNetChecked()) {
                    DevMessageboxHelper.ShowDialogOKTranslated("当前已经配置了DeviceNet主站，无法配置为CANopen主站", MessageBoxIcon.Asterisk); return;
                }
            }

            if (_nwForm.CurrentConfigTool.SlaverDevNodeTag._devType == HwDevType.HDV_ETHERCAT_MODULE) {
                // The vendor id is read from the node's tooltip. For example, "Vendor: 1234" gives
                // "1234". If the tooltip has no such text, the double-click returns without a
                // message.
                string v = @"Vendor:\s*(\d+)\s*";
                Match m = Regex.Match(node.ToolTipText, v);
                string vendorId;

                if (m.Success) vendorId = m.Groups[1].Value;
                else return;

                // Zero means the IO map fits. The codes -1, -2 and -3 each map to a message below.
                // Any other nonzero code still stops the placement, with an empty message.
                int iRet = EtherCATHelper.IoMapIsOverLimit(vendorId);

                if (iRet != 0) {
                    string str = string.Empty;
                    switch (iRet) {
                        case -1:
                            str = "加载从站信息失败"; break;
                        case -2:
                            str = "IO映射超过总线主站上限(256字节)"; break;
                        case -3:
                            str = "外部设备PDO数量超过ECAT主站上限(80)"; break;
                    }
                    DevMessageboxHelper.ShowDialogOKTranslated(str, MessageBoxIcon.Asterisk);
                    return;
                }


                // Sixteen cached EtherCAT slaves is the ceiling. With 16 already present, a 17th
                // is refused.
                if (GlobalEtherCAT.EtherCATSlavesCache.Count >= 16) {
                    DevMessageboxHelper.ShowDialogOKTranslated("EtherCAT从站设备数量已达上限", MessageBoxIcon.Asterisk);
                    return;
                }

                // When IsOverLimit reports true, this handler returns without showing its own
                // message.
                if (EtherCATHelper.IsOverLimit(vendorId)) return;
            }

            ((NodeTag)node.Tag)._stationId = -1;

            // 智能创建相关的总线主站
            int iMasterExist = _nwForm.AutoCreateRelevantMaster((NodeTag)node.Tag);
            // A nonzero result from AutoCreateRelevantMaster stops placement, so the device is not
            // added on the panel.
            if (iMasterExist != 0) {
                return;
            }

            // The draw panel takes focus and the form enters select mode, so the cursor and the
            // later steps act on the panel.
            _nwForm.NwDrawPanel.Focus();
            _nwForm.IsSelectDevNode = true;

            // The tool is rebuilt from the double-clicked node, so AddDeviceToUI places that
            // node's device and not whatever tool was active before.
            _nwForm.CurrentConfigTool = _nwForm.GetConfigTool(node);

            // The Graphics object is made from the panel only for this call and disposed right
            // after. The device is placed at point (0, 0).
            Graphics hDc = _nwForm.NwDrawPanel.CreateGraphics();
            bool bCreate = _nwForm.CurrentConfigTool.AddDeviceToUI(new ConfigPoint(    0, 0), hDc, true);
            hDc.Dispose();
        }

        private void NwDevTreeView_MouseMove(object sender, MouseEventArgs e)
        {
            if (_nwForm == null || _nwForm.IsDisposed) {
                return;
            }
            // IsSelectDevNode is true between a MouseDown on a tagged node and the next MouseUp.
            // During that time the cursor shows the device shape.
            if (_nwForm.IsSelectDevNode) _nwForm.SetCursorShape(CursorShape.CS_DEV);
        }

        private void NwDevTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (_nwForm == null || _nwForm.IsDisposed) return;

            // Unlike the double-click handler, this one stops when the network CPU module is not
            // an INetworkCpu.
            INetworkCpu networkCpu = _nwForm.NetworkConfigProj.GetNwCpuModule() as INetworkCpu;
            if (networkCpu == null) return;
            networkCpu.RmoveButton();

            // Clicking the tree hides the CPU configuration form and refreshes the network view
            // before any node logic runs.
            _nwForm.cpuConfigurationForm.Hide();

            _nwForm.UpdateNetworkConfigUi();

            _nwForm.NwDrawPanel.Focus();

            // The Tag check uses SelectedNode, but the tool is built from the node under the
            // pointer. Both must be non-null before the form gets a device tool.
            if (nwDevTreeView.SelectedNode == null) return;
            if (nwDevTreeView.SelectedNode.Tag != null) {
                _nwForm.IsSelectDevNode = true;
                TreeNode node = nwDevTreeView.GetNodeAt(e.X, e.Y);
                if (node == null) return;

                _nwForm.CurrentConfigTool = _nwForm.GetConfigTool(node);
            }
        }

        private void NwDevTreeView_MouseUp(object sender, MouseEventArgs e)
        {
            if (_nwForm == null || _nwForm.IsDisposed) return;

            // Every button release leaves select mode, restores the normal cursor and resets the
            // tool to network select. A press followed by a release therefore never leaves a
            // device tool active.
            _nwForm.IsSelectDevNode = false;
            _nwForm.SetCursorShape(CursorShape.CS_NORMAL);
            _nwForm.CurrentConfigTool = ConfigTool.GetConfigTool(ToolType.TT_NW_SELECT, _nwForm, null);

            // Only the right button opens the EDS menu. It is shown after the reset above.
            if (e.Button == MouseButtons.Right) {
                AddMenuItem(e);
            }
        }

        private void AddMenuItem(MouseEventArgs e)
        {
            Point clickPoint = new Point(e.X, e.Y);
            TreeNode selectedNode = nwDevTreeView.GetNodeAt(clickPoint);
            if (selectedNode != null) {
                // EtherCAT nodes get no EDS menu. The node and up to three of its ancestors are
                // checked, matching by name substring.
                if (selectedNode.Name.Contains("EtherCAT")) return;
                if (selectedNode.Parent != null && selectedNode.Parent.Name.Contains("EtherCAT")) return;
                if (selectedNode.Parent != null && selectedNode.Parent.Parent != null && selectedNode.Parent.Parent.Name.Contains("EtherCAT")) return;
                if (selectedNode.Parent != null && selectedNode.Parent.Parent != null && selectedNode.Parent.Parent.Parent != null && selectedNode.Parent.Parent.Parent.Name.Contains("EtherCAT")) return;


                // The clicked node is remembered because ImportEDS and DeleteEDS run later from
                // the menu and have no click position.
                _currentTreeNode = selectedNode;
                if (_treeContextMenu != null) _treeContextMenu.Dispose();
                System.Windows.Forms.ContextMenu m_MenuRightButtonDown = new ContextMenu();
                _treeContextMenu = m_MenuRightButtonDown;
                m_MenuRightButtonDown.MenuItems.Add(new System.Windows.Forms.MenuItem(DTOTools.GTR("导入EDS"), new EventHandler(ImportEDS)));
                m_MenuRightButtonDown.MenuItems.Add(new System.Windows.Forms.MenuItem(DTOTools.GTR("卸载EDS"), new EventHandler(DeleteEDS)));
                m_MenuRightButtonDown.Show(nwDevTreeView, e.Location);
            }
        }

        #region 菜单项事件

        /// <summary>
        /// 导入eds文件
        /// </summary>
        private void ImportEDS(object sender, EventArgs e)
        {
            // Any exception from the dialog, the parsers or the file operations is logged and
            // shown to the user, so a bad file does not crash the view.
            try {
                using (OpenFileDialog fd = new OpenFileDialog()) {
                    fd.Multiselect = true;
                    fd.Filter = UITools.GTR("EDS文件(*.eds)|*.eds");

                    string strDir = Application.StartupPath;
                    string edsDirectory = string.Empty;

                    // The node is checked before the file dialog opens, so the user is not asked
                    // for a file that could not be routed.
                    if (_currentTreeNode == null) {
                        DevMessageboxHelper.ShowDialogOKTranslated("请先选中网络节点", MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (fd.ShowDialog() == DialogResult.OK) {
                        // The bus is chosen by a substring of the remembered node's full path. If
                        // the path matches none of the three buses, the chosen files are ignored.
                        if (_currentTreeNode.FullPath.Contains(ComConst.TREE_NODE_CAN_PROT)) {
                            edsDirectory = Path.Combine(strDir, ComDataPath.EdsCANopenPath);

                            // Only fd.FileName is handled here, so when several files are chosen
                            // only that single name is imported.
                            importCANopenEDS(fd, edsDirectory);
                        }
                        else if (_currentTreeNode.FullPath.Contains("DeviceNet")) {
                            // DeviceNet从站导入
                            edsDirectory = Path.Combine(strDir, ComDataPath.EdsDeviceNetPath);
                            importDeviceNetEDS(fd, edsDirectory);
                        }
                        else if (_currentTreeNode.FullPath.Contains(ComConst.TREE_NODE_EIP_PROT)) {
                            edsDirectory = Path.Combine(strDir, ComDataPath.EdsEthernetIPPath);

                            importEthernetIPEDS(fd, edsDirectory);
                        }
                    }
                }
            } catch (Exception ex) {
                Logger.LogException(ex);
                CommFunClass.ShowDialogError(ex.Message);
            }
        }

        private void importCANopenEDS(OpenFileDialog fd, string sEdsDirectory)
        {
            // CANopen从站导入
            bool isImport = checkIsAllowImport(fd.FileName);
            // checkIsAllowImport has already shown the reason for a refusal, so this returns
            // silently.
            if (!isImport) {
                return;
            }

            // 如果目录部存在就创建
            if (!Directory.Exists(sEdsDirectory)) {
                Directory.CreateDirectory(sEdsDirectory);
            }

            // 在运行目录下创建EDS文件夹，防止后面程序运行中误删除导入的EDS文件，以后升级后方便处理。
            string strEdsFile = Path.Combine(sEdsDirectory, fd.SafeFileName);
            // Existence is checked before the copy. Re-importing a file of the same name
            // overwrites its contents but adds no second tree node.
            bool isRepeatImport = File.Exists(strEdsFile);
            File.Copy(fd.FileName, strEdsFile, true);

            // Only a new file adds a node. CurrentBusType is then reset to DBT_NULL, and the
            // CANopen branch is expanded, showing the new node when one was created.
            if (!isRepeatImport) {
                bool bCreateNewNode = false;
                NwDevTreeView nwDevTreeView = (NwDevTreeView)this.NetworkDevTreeView;
                CANopenTreeviewHelper.AddCanopenNodeByImport(strEdsFile, this.nwDevTreeView, nwDevTreeView.DevTreeFileParser, out bCreateNewNode);
                ((NwDevTreeView)this.NetworkDevTreeView).CurrentBusType = DevBusType.DBT_NULL;

                this.NetworkDevTreeView.ExpandSpecificDeviceNode(DevBusType.DBT_CANOPEN, bCreateNewNode);
            }
        }


        private void importDeviceNetEDS(OpenFileDialog fd, string sEdsDirectory)
        {
            // Each chosen file is handled on its own. A parse failure skips to the next file, but
            // missing device info or an already-imported product stops the remaining files.
            foreach (var fileName in fd.FileNames) {


                DralaRa.DeviceNet.IniFileProcess fileProcess = new DralaRa.DeviceNet.IniFileProcess();
                if (!fileProcess.ParseIniFile(fileName, true)) {
                    CommFunClass.ShowError(string.Format(DTOTools.GTR("解析EDS文件失败，文件：{0}"), fileName));
                    continue;
                }

                DeviceNetDeviceInfo deviceInfo = fileProcess.GetDeviceNetDeviceInfo();
                if (deviceInfo == null) {
                    CommFunClass.ShowError(DTOTools.GTR("解析EDS文件的设备信息失败，导入失败！"));
                    break;
                }


                // Duplicates are found by product name in the shared custom-info list, not by file
                // name.
                if (GlobalData.SlaveDeviceCustomInfos.Exists(p => p.DeviceName == deviceInfo.ProductName)) {
                    CommFunClass.ShowError(DTOTools.GTR("该设备EDS文件已导入！"));
                    break;
                }

                // 如果目录部存在就创建
                if (!Directory.Exists(sEdsDirectory)) {
                    Directory.CreateDirectory(sEdsDirectory);
                }
                string edsFile = Path.GetFileName(fileName);

                // 在运行目录下创建EDS文件夹，防止后面程序运行中误删除导入的EDS文件，以后升级后方便处理。
                string destinationFileName = Path.Combine(sEdsDirectory, edsFile);
                // As with CANopen, the existence check comes before the copy, so an overwritten
                // file adds no new node.
                bool isRepeatImport = File.Exists(destinationFileName);

                File.Copy(fileName, destinationFileName, true);

                if (!isRepeatImport) {
                    bool bCreateNewNode = false;
                    NwDevTreeView nwDevTreeView = (NwDevTreeView)this.NetworkDevTreeView;
                    DeviceNetTreeviewHelper.AddDeviceNetNodeByImport(destinationFileName, this.nwDevTreeView, nwDevTreeView.DevTreeFileParser, out bCreateNewNode);
                    ((NwDevTreeView)this.NetworkDevTreeView).CurrentBusType = DevBusType.DBT_NULL;

                    this.NetworkDevTreeView.ExpandSpecificDeviceNode(DevBusType.DBT_DEVICENET, bCreateNewNode);
                }
            }
        }

        private void importEthernetIPEDS(OpenFileDialog fd, string sEdsDirectory)
        {
            bool bParseFlag = false;
            foreach (var fileName in fd.FileNames) {
                // The shared EtherNet/IP list is checked before each file. Once it holds 15
                // entries, the rest of the chosen files are skipped.
                if (GlobalEthernetIP.EIPSlavesConfigInfo.Count >= 15) {
                    CommFunClass.ShowDialogWarning(DTOTools.GTR("EDS设备已达上限"), MessageBoxIcon.Warning);
                    break;
                }

                // 解析EDS文件
                EthernetIPSlaveConfig slaveConfig = new EthernetIPSlaveConfig();
                EthernetIPDeviceInfo ethernetIPDevInfo = slaveConfig.GetDeviceInfo(fileName, out bParseFlag);
                // Parse failures are reported per file, and the loop moves on to the next file.
                if (ethernetIPDevInfo == null) {
                    CommFunClass.ShowError($"EIP Slave File:{fileName},Parse Failed");
                    continue;
                }

                // A product name already in the list is reported with that name and skipped. Later
                // files are still processed.
                var finddevice = GlobalEthernetIP.EIPSlavesConfigInfo.Find(p => p.ProductName == ethernetIPDevInfo.ProductName);
                if (finddevice != null) {
                    CommFunClass.ShowError(DTOTools.GTR("该设备EDS文件已导入！") + ":" + finddevice.ProductName);
                    continue;
                }

                // 如果目录部存在就创建
                if (!Directory.Exists(sEdsDirectory)) {
                    Directory.CreateDirectory(sEdsDirectory);
                }

                string edsFile = Path.GetFileName(fileName);

                // 在运行目录下创建EDS文件夹，防止后面程序运行中误删除导入的EDS文件，以后升级后方便处理。
                string destinationFileName = Path.Combine(sEdsDirectory, edsFile);

                // When the chosen file already sits at the destination path, nothing is copied and
                // the parsed EdsFilePath is left as it is. Otherwise the device info is pointed at
                // the copy.
                if (destinationFileName != fileName) {
                    // 设置eds的目标路径
                    ethernetIPDevInfo.EdsFilePath = destinationFileName;

                    File.Copy(fileName, destinationFileName, true);
                }

                // Unlike the other two buses, a node is added for every accepted file here, with
                // no repeat-import check.
                bool bCreateNewNode = false;
                NwDevTreeView nwDevTreeView = (NwDevTreeView)this.NetworkDevTreeView;
                EthernetIPTreeviewHelper.AddEthernetIPNodeByImport(ethernetIPDevInfo, destinationFileName, this.nwDevTreeView, nwDevTreeView.DevTreeFileParser, out bCreateNewNode);
                ((NwDevTreeView)this.NetworkDevTreeView).CurrentBusType = DevBusType.DBT_NULL;

                this.NetworkDevTreeView.ExpandSpecificDeviceNode(DevBusType.DBT_ETHERNETIP, bCreateNewNode);
            }
        }

        private void DeleteEDS(object sender, EventArgs e)
        {
            try {
                // A tagless node is a group node with no EDS behind it, so unloading needs a
                // device node.
                if (_currentTreeNode == null || _currentTreeNode.Tag == null) {
                    CommFunClass.ShowDialogOK(UITools.GTR("请先选中要卸载的设备！"), MessageBoxIcon.Asterisk);
                    return;
                }

                // One branch runs per tag type: CANopen, DeviceNet or EtherNet/IP. Any other tag
                // type does nothing.
                if (_currentTreeNode.Tag.GetType().IsAssignableFrom(typeof(NetworkCanopenTag))) {
                    NetworkCanopenTag networkCanopenTag = (NetworkCanopenTag)_currentTreeNode.Tag;
                    if (networkCanopenTag == null) {
                        CommFunClass.ShowDialogOK(UITools.GTR("请先选中要卸载的设备！"), MessageBoxIcon.Asterisk);
                        return;
                    }

                    // An EDS still used by a configured device is never unloaded.
                    // DeviceFileReferenced decides this for the given bus type.
                    if (DeviceFileReferenced(networkCanopenTag.EdsFilePath, DevBusType.DBT_CANOPEN)) {
                        CommFunClass.ShowDialogOK(UITools.GTR("存在相应的设备与此EDS文件关联！"), MessageBoxIcon.Asterisk);
                        return;
                    }

                    deleteFile(networkCanopenTag.EdsFilePath, networkCanopenTag.ProductName);
                }
                else if (_currentTreeNode.Tag.GetType().IsAssignableFrom(typeof(NetworkDeviceNetTag))) {
                    NetworkDeviceNetTag networkDeviceNetTag = (NetworkDeviceNetTag)_currentTreeNode.Tag;
                    if (networkDeviceNetTag == null) {
                        CommFunClass.ShowDialogOK(UITools.GTR("请先选中要卸载的设备！"), MessageBoxIcon.Asterisk);
                        return;
                    }

                    // 如果此EDS已经关联设备，就不允许卸载
                    if (DeviceFileReferenced(networkDeviceNetTag.EdsFilePath, DevBusType.DBT_DEVICENET)) {
                        CommFunClass.ShowDialogOK(UITools.GTR("存在相应的设备与此EDS文件关联！"), MessageBoxIcon.Asterisk);
                        return;
                    }

                    deleteFile(networkDeviceNetTag.EdsFilePath, networkDeviceNetTag.ProductName);
                }
                else if (_currentTreeNode.Tag.GetType().IsAssignableFrom(typeof(NetworkEthernetIPTag))) {
                    NetworkEthernetIPTag devTag = (NetworkEthernetIPTag)_currentTreeNode.Tag;
                    if (devTag == null) {
                        CommFunClass.ShowDialogOK(UITools.GTR("请先选中要卸载的设备！"), MessageBoxIcon.Asterisk);
                        return;
                    }

                    // 如果此EDS已经关联设备，就不允许卸载
                    if (DeviceFileReferenced(devTag.EdsFilePath, DevBusType.DBT_ETHERNETIP)) {
                        CommFunClass.ShowDialogOK(UITools.GTR("存在相应的设备与此EDS文件关联！"), MessageBoxIcon.Asterisk);
                        return;
                    }

                    // EtherNet/IP keeps its own list of imported devices. The entry is removed by
                    // product name before the file goes, so the 15-device limit frees a slot.
                    EthernetIPDeviceInfo deleteDevInfo = GlobalEthernetIP.EIPSlavesConfigInfo.Find(p => p.ProductName == devTag.ProductName);
                    GlobalEthernetIP.EIPSlavesConfigInfo.Remove(deleteDevInfo);

                    deleteFile(devTag.EdsFilePath, devTag.ProductName);
                }
            } catch (Exception ex) {
                Logger.LogException(ex);
                CommFunClass.ShowDialogError(ex.Message);
            }
        }

        /// <summary>
        /// This is the gate for CANopen imports. It passes only if the file parses, yields device
        /// info and its product name is not yet among the custom infos, and each refusal shows its
        /// own message.
        /// </summary>
        private bool checkIsAllowImport(string edsFilePath)
        {
            DralaRa.CANopen.IniFileProcess fileProcess = new DralaRa.CANopen.IniFileProcess();
            bool bResult = fileProcess.ParseIniFile(edsFilePath, true);
            if (!bResult) {
                // The parser's own error text is preferred, and the generic message is used only
                // when that text is empty.
                string message = !string.IsNullOrEmpty(fileProcess.ErrorMessage) ? fileProcess.ErrorMessage : UITools.GTR("文件内容有误，导入失败！");
                CommFunClass.ShowDialogOK(message, MessageBoxIcon.Asterisk);
                return false;
            }

            CANopenDeviceInfo deviceInfo = fileProcess.GetCanOpenDeviceInfo();
            if (deviceInfo == null) {
                CommFunClass.ShowDialogOK(UITools.GTR("解析EDS文件的设备信息失败，导入失败！"), MessageBoxIcon.Asterisk);
                return false;
            }

            if (GlobalData.SlaveDeviceCustomInfos.Exists(p => p.DeviceName == deviceInfo.ProductName)) {
                CommFunClass.ShowDialogOK(UITools.GTR("该设备EDS文件已导入！"), MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        public TreeNode GetTreeNodeByDevName(string vendorName, string deviceName, DevBusType devBusType)
        {
            // The cast holds once initDeviceTree has run, since it assigns an NwDevTreeView.
            // Before Init, NetworkDevTreeView is null.
            return ((NwDevTreeView)this.NetworkDevTreeView).GetTreeNodeByDevName(vendorName, deviceName, devBusType);
        }

        private void deleteFile(string fileFullPath, string productName)
        {
            // The read-only flag is cleared first because File.Delete throws on a read-only file.
            FileInfo fileInfo = new FileInfo(fileFullPath);
            if (fileInfo.Attributes.ToString().IndexOf("ReadOnly") != -1) {
                fileInfo.Attributes = FileAttributes.Normal;
            }

            // When the node is its parent's only child, the parent is removed instead, so no empty
            // vendor or group node is left behind.
            TreeNode parentNode = _currentTreeNode.Parent;
            if (parentNode.Nodes.Count == 1) nwDevTreeView.Nodes.Remove(parentNode);
            else nwDevTreeView.Nodes.Remove(_currentTreeNode);

            // 删除host配置中的设备自定义信息
            GlobalData.DeleteDeviceCustomInfo(productName);

            // The first delete runs inline. If the file still exists afterwards, a background task
            // retries every second until it is gone.
            File.Delete(fileFullPath);

            System.Threading.Tasks.Task.Run(() => {
                while (File.Exists(fileFullPath)) {
                    System.Threading.Thread.Sleep(1000);
                    File.Delete(fileFullPath);
                }
            });
        }

        #endregion

    }
}
