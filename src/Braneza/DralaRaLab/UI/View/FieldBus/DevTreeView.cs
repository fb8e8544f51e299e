/*
 * Builds and drives the fieldbus device tree shown in a WinForms TreeView. DevTreeViewBase holds
 * the TreeView and a parser made by a factory, and does the expand and collapse work that folds
 * one vendor folder. NwDevTreeView fills the tree with CANopen, DeviceNet, EtherCAT and
 * EtherNet/IP port nodes, then lets the base fold it. Callers switch the visible bus with
 * ExpandSpecificDeviceNode, which remembers the last bus in CurrentBusType. They find device nodes
 * by vendor, device name and bus through GetTreeNodeByDevName. Name lookups find nothing until the
 * tree is filled, so InitDevTreeView comes first.
 */
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using DralaRa.CANopen;
using DralaRa.DeviceNet;
using DralaRa.EtherCAT;
using DralaRa.EthernetIP;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View.FieldBus
{
    public class DevTreeViewBase
    {
        protected TreeView _devTreeView;
        /// <summary>
        /// Created once in the constructor and passed to each of the four port helpers in
        /// NwDevTreeView.InitDevTreeView.
        /// </summary>
        public IConfigDevTreeFileParser DevTreeFileParser;

        public DevTreeViewBase(TreeView devTreeView)
        {
            _devTreeView = devTreeView;
            var devTreeFileParserFactory = new SyvaTia.Business.DevTreeFileParserFactory();
            DevTreeFileParser = devTreeFileParserFactory.CreateDeviceTreeParser();
        }

        /// <summary>
        /// 初始化设备树结构节点
        /// </summary>
        public virtual void InitDevTreeView()
        {
            // Everything is opened first, so the pass with false closes only the third-party
            // vendor folders and leaves the BRANEZA devices visible.
            _devTreeView.ExpandAll();
            CollapseTreeNode(false);
        }

        /// <summary>
        /// Walks each root node; the flag picks which vendor folder is closed, and the other
        /// vendor's folders keep the expanded state they already had.
        /// </summary>
        protected void CollapseTreeNode(bool isThirdParyDevice)
        {
            foreach (TreeNode tn in _devTreeView.Nodes)
            {
                CollapseTreeNode(tn, isThirdParyDevice);
            }
        }

        private void CollapseTreeNode(TreeNode node, bool isThirdParyDevice)
        {
            // The vendor node whose name matches expendNode is collapsed, and its siblings stay
            // open. For example, passing true collapses the BRANEZA node and keeps the
            // third-party node open.
            var expendNode = isThirdParyDevice ? ComConst.BRANEZA : ComConst.THE_THIRD_PARTY_COMPANY;
            // Recursion stops at leaves and at the matching vendor folder, so in practice only
            // those folders close and their descendants keep their own state underneath; string
            // Equals here is ordinal and case-sensitive.
            if (node.Nodes.Count > 0 && !node.Name.Equals(expendNode))
            {
                foreach (TreeNode treeNode in node.Nodes)
                {
                    CollapseTreeNode(treeNode, isThirdParyDevice);
                }
            }
            else
            {
                node.Collapse();
            }
        }

        /// <summary>
        /// Same walk as CollapseTreeNode(false): it collapses the folders named
        /// THE_THIRD_PARTY_COMPANY.
        /// </summary>
        protected void CollapseTheThirdVendor()
        {
            foreach (TreeNode tn in _devTreeView.Nodes)
            {
                CollapseTheThirdVendor(tn);
            }
        }

        private void CollapseTheThirdVendor(TreeNode node)
        {
            if (node.Nodes.Count > 0 && !node.Name.Equals(ComConst.THE_THIRD_PARTY_COMPANY))
            {
                foreach (TreeNode treeNode in node.Nodes)
                {
                    CollapseTheThirdVendor(treeNode);
                }
            }
            else
            {
                node.Collapse();
            }
        }

        /// <summary>
        /// 折叠所有设备节点
        /// </summary>
        public void CollapseAllDeviceNode()
        {
            _devTreeView.CollapseAll();
        }
        /// <summary>
        /// 展开树对应总线设备
        /// </summary>
        public virtual void ExpandSpecificDeviceNode(DevBusType busType, bool isThirdParyDevice)
        {
        }
    }

    public class NwDevTreeView : DevTreeViewBase
    {
        private ICpuModule _hwCpu;
        /// <summary>
        /// 当前设备总线类型
        /// </summary>
        public DevBusType CurrentBusType = DevBusType.DBT_NULL;

        public NwDevTreeView(TreeView treeView, ICpuModule hwCpu)
            : base(treeView)
        {
            _hwCpu = hwCpu;
            // Image order fixes the indexes: 0 Port, 1 folder, 2 TreeDevNode;
            // GetTreeNodeByDeviceName matches only ImageIndex 2, so reordering these breaks device
            // lookups.
            ImageList imageList = new ImageList();
            imageList.Images.Add(Properties.Resources.Port);
            imageList.Images.Add(Properties.Resources.folder);
            imageList.Images.Add(Properties.Resources.TreeDevNode);
            _devTreeView.ImageList = imageList;
        }

        /// <summary>
        /// 初始化设备树结构节点
        /// </summary>
        public override void InitDevTreeView()
        {
            // CANOPEN端口节点树初始化
            CANopenTreeviewHelper.InitCanPortNode(_devTreeView, _hwCpu, DevTreeFileParser);
            // DeviceNet端口节点树初始化
            DeviceNetTreeviewHelper.InitDeviceNetNode(_devTreeView, _hwCpu, DevTreeFileParser);
            // EtherCAT端口节点树初始化
            EtherCATTreeviewHelper.InitEtherCATNode(_devTreeView, _hwCpu, DevTreeFileParser);
            // EthernetIP端口节点树初始化
            EthernetIPTreeviewHelper.InitEthernetIPNode(_devTreeView, _hwCpu, DevTreeFileParser);
            // Must follow the helpers, because it expands the nodes they added and then folds the
            // third-party folders.
            base.InitDevTreeView();
        }

        /// <summary>
        /// 展开树对应总线设备
        /// </summary>
        public override void ExpandSpecificDeviceNode(DevBusType busType, bool isThirdParyDevice)
        {
            // A repeated call for the same bus returns at once, even when isThirdParyDevice
            // differs. CurrentBusType is set before the lookup, so a bus whose port node is
            // missing is still remembered.
            if (CurrentBusType == busType)
            {
                return;
            }
            else
            {
                CurrentBusType = busType;
            }

            TreeNode node = null;
            // Example: DBT_ETHERCAT with false collapses the whole tree, fully expands and selects
            // the EtherCAT port node, then collapses its third-party folder, leaving the BRANEZA
            // devices listed.
            CollapseAllDeviceNode();
            switch (busType)
            {
                case DevBusType.DBT_CANOPEN:
                    // Find with false searches root nodes only, so a port node is found only at
                    // the top level.
                    TreeNode[] canProt = _devTreeView.Nodes.Find(ComConst.TREE_NODE_CAN_PROT, false);
                    if (canProt.Length > 0)
                    {
                        canProt[0].ExpandAll();
                        node = canProt[0];
                    }
                    break;
                case DevBusType.DBT_DEVICENET:
                    TreeNode[] deviceOfDeviceNetNode = _devTreeView.Nodes.Find("DeviceNet", false);
                    if (deviceOfDeviceNetNode.Length > 0)
                    {
                        deviceOfDeviceNetNode[0].ExpandAll();
                        node = deviceOfDeviceNetNode[0];
                    }
                    break;
                case DevBusType.DBT_DP:
                    TreeNode[] deviceOfDpPort = _devTreeView.Nodes.Find("Dp Port", false);
                    if (deviceOfDpPort.Length > 0)
                    {
                        deviceOfDpPort[0].ExpandAll();
                        node = deviceOfDpPort[0];
                    }
                    break;
                case DevBusType.DBT_ETHERCAT:
                    TreeNode[] ecatProt = _devTreeView.Nodes.Find(ComConst.TREE_NODE_ECAT_PROT, false);
                    if (ecatProt.Length > 0)
                    {
                        ecatProt[0].ExpandAll();
                        node = ecatProt[0];
                    }
                    break;
                case DevBusType.DBT_ETHERNETIP:
                    TreeNode[] eipProt = _devTreeView.Nodes.Find(ComConst.TREE_NODE_EIP_PROT, false);
                    if (eipProt.Length > 0)
                    {
                        eipProt[0].ExpandAll();
                        node = eipProt[0];
                    }
                    break;
                case DevBusType.DBT_MODBUS:
                    TreeNode[] deviceOfserialPortNode = _devTreeView.Nodes.Find("Serial Port", false);
                    if (deviceOfserialPortNode.Length > 0)
                    {
                        // For Modbus only the first child of the serial port node is expanded and
                        // selected, not the port itself; the loop ends after one pass.
                        foreach (TreeNode nd in deviceOfserialPortNode[0].Nodes)
                        {
                            nd.ExpandAll();
                            node = nd;
                            break;
                        }
                    }
                    break;
                case DevBusType.DBT_MODBUS_TCP:
                    TreeNode[] deviceOfEthernetNode = _devTreeView.Nodes.Find("EtherNet Port", false);
                    if (deviceOfEthernetNode.Length > 0)
                    {
                        deviceOfEthernetNode[0].ExpandAll();
                        node = deviceOfEthernetNode[0];
                    }
                    break;
                case DevBusType.DBT_IRLINK:
                    TreeNode[] deviceOfIrlinkNode = _devTreeView.Nodes.Find("IRlink Port", false);
                    if (deviceOfIrlinkNode.Length > 0)
                    {
                        deviceOfIrlinkNode[0].ExpandAll();
                        node = deviceOfIrlinkNode[0];
                    }
                    break;
                // Any other bus leaves node null, which clears the tree's selection below.
                default:
                    break;
            }

            _devTreeView.SelectedNode = node;
            CollapseTreeNode(isThirdParyDevice);
        }

        /// <summary>
        /// Find with true matches the Name key through all descendants. The Text check then returns
        /// the first node whose Name and Text both equal the string, or null.
        /// </summary>
        private TreeNode GetTreeNodeByName(TreeNodeCollection treeNode, string treeNodeName)
        {
            TreeNode[] treeNodes = treeNode.Find(treeNodeName, true);
            if (treeNodes != null && treeNodes.Length > 0)
            {
                return treeNodes.FirstOrDefault(q => q.Text == treeNodeName);
            }
            return null;
        }

        private TreeNode GetTreeNodeByDeviceName(TreeNodeCollection treeNode, string treeNodeName)
        {
            TreeNode[] treeNodes = treeNode.Find(treeNodeName, true);
            if (treeNodes != null && treeNodes.Length > 0)
            {
                // ImageIndex 2 is the TreeDevNode image, so a folder or port node with the same
                // name is skipped.
                return treeNodes.FirstOrDefault(q => q.Text == treeNodeName && q.ImageIndex == 2);
            }
            return null;
        }

        /// <summary>
        /// Works in three steps: the port node for the bus, the vendor folder under it, then the
        /// device under that. DP, Modbus, Modbus TCP, IRlink and DBT_NULL have no port mapping here
        /// and return null.
        /// </summary>
        public TreeNode GetTreeNodeByDevName(string vendorName, string deviceName, DevBusType devBusType)
        {
            TreeNode treeNode = null;
            switch (devBusType)
            {
                case DevBusType.DBT_CANOPEN:
                    treeNode = GetTreeNodeByName(_devTreeView.Nodes, ComConst.TREE_NODE_CAN_PROT);
                    break;
                case DevBusType.DBT_DEVICENET:
                    treeNode = GetTreeNodeByName(_devTreeView.Nodes, "DeviceNet");
                    break;
                case DevBusType.DBT_ETHERCAT:
                    treeNode = GetTreeNodeByName(_devTreeView.Nodes, ComConst.TREE_NODE_ECAT_PROT);
                    break;
                case DevBusType.DBT_ETHERNETIP:
                    treeNode = GetTreeNodeByName(_devTreeView.Nodes, ComConst.TREE_NODE_EIP_PROT);
                    break;
                case DevBusType.DBT_NULL:
                    break;
                case DevBusType.DBT_MODBUS:
                    break;
                default:
                    break;
            }

            if (treeNode == null) return null;

            // A vendor name containing BRANEZA in any case searches the BRANEZA folder. Every
            // other name, including null or empty, searches the third-party folder.
            if (!String.IsNullOrEmpty(vendorName) && vendorName.ToUpper().Contains("BRANEZA"))
            {
                TreeNode nodeOfVendor = GetTreeNodeByName(treeNode.Nodes, ComConst.BRANEZA);
                if (nodeOfVendor != null)
                {
                    // Only under the BRANEZA folder is IRCB500 looked up as IRCB501; the
                    // third-party branch keeps the name.
                    if (deviceName == "IRCB500")
                        deviceName = "IRCB501";
                    return GetTreeNodeByDeviceName(nodeOfVendor.Nodes, deviceName);
                }
            }
            else
            {
                TreeNode nodeOfVendor = GetTreeNodeByName(treeNode.Nodes, ComConst.THE_THIRD_PARTY_COMPANY);
                if (nodeOfVendor != null)
                {
                    return GetTreeNodeByDeviceName(nodeOfVendor.Nodes, deviceName);
                }
            }
            return null;
        }
    }
}
