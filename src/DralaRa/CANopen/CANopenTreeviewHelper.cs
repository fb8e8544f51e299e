/*
 * Builds and refreshes the CAN branch of a WinForms device tree. InitCanPortNode drops any earlier
 * CAN root and creates a new root with two vendor group nodes. It reads the CAN port count from
 * the CPU module and fills the groups through addCANopenNode. That method scans the .eds folder
 * and hands each file to addCanOpenDeviceNode, which makes a tagged, tool-tipped device node and
 * records the device name and file path in GlobalData. AddCanopenNodeByImport adds one imported
 * .eds file to a tree that is already built, as port 0, and uses GetTreeNodeByName to find the
 * vendor group.
 */
using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DralaRa.CANopen
{
    /// <summary>
    /// Builds the CAN branch of the device tree: a root CAN node with Braneza and third-party
    /// vendor groups, filled from the .eds files in the application's description folder.
    /// </summary>
    public class CANopenTreeviewHelper
    {
        public static void InitCanPortNode(TreeView treeView, ICpuModule cpuModule, IConfigDevTreeFileParser fileParser)
        {
            // Searching only top-level nodes is enough because the CAN root is always added at the
            // top. Removing it first lets this method run again without making a second CAN
            // branch, though only the first match is removed.
            TreeNode[] tempNodes = treeView.Nodes.Find(ComConst.TREE_NODE_CAN_PROT, false);
            if (tempNodes.Length > 0)
            {
                treeView.Nodes.Remove(tempNodes[0]);
            }

            TreeNode canMaster = new TreeNode();
            canMaster.Text = ComConst.TREE_NODE_CAN_PROT;
            canMaster.Name = ComConst.TREE_NODE_CAN_PROT;
            canMaster.Tag = null;
            // Image indexes follow one pattern across this class: 0 for root and port nodes, 1 for
            // grouping nodes, 2 for device nodes.
            canMaster.ImageIndex = 0;
            canMaster.SelectedImageIndex = 0;
            treeView.Nodes.Add(canMaster);

            TreeNode branezaNode = new TreeNode();
            branezaNode.Text = ComConst.BRANEZA;
            branezaNode.Name = ComConst.BRANEZA;
            branezaNode.Tag = null;
            branezaNode.ImageIndex = 1;
            branezaNode.SelectedImageIndex = 1;
            canMaster.Nodes.Add(branezaNode);

            TreeNode thirdPartyNode = new TreeNode();
            thirdPartyNode.Text = ComConst.THE_THIRD_PARTY_COMPANY;
            thirdPartyNode.Name = ComConst.THE_THIRD_PARTY_COMPANY;
            thirdPartyNode.Tag = null;
            thirdPartyNode.ImageIndex = 1;
            thirdPartyNode.SelectedImageIndex = 1;
            canMaster.Nodes.Add(thirdPartyNode);

            var eInters = cpuModule.ElectricInterFaceArray;
            // If several entries are CAN ports, the last one's count wins. If none is, nInter
            // stays 0, the loop below runs zero times, and the root keeps its two empty vendor
            // nodes.
            int nInter = 0;
            foreach (var eInter in eInters)
            {
                if (eInter.interfaceType == CommunicationPortType.CPT_CAN_PORT)
                {
                    nInter = eInter.nTotalInterfaceNum;
                }
            }

            // A single port needs no per-port node. With more ports, every port gets its own
            // vendor nodes holding the full device list for that port.
            if (nInter == 1)
                addCANopenNode(branezaNode, thirdPartyNode, 0, fileParser);
            else
            {
                for (int i = 0; i < nInter; i++)
                {
                    TreeNode portNode = new TreeNode();
                    portNode.Text = "Can_" + i.ToString();
                    portNode.Tag = null;
                    portNode.ImageIndex = 0;
                    portNode.SelectedImageIndex = 0;
                    canMaster.Nodes.Add(portNode);
                    // The template vendor nodes are detached on the first pass but kept as
                    // objects, so every pass can clone them. Devices are only ever added to the
                    // clones, so each clone starts empty. For example, with nInter = 2 the tree
                    // becomes CAN → Can_0 and Can_1, each with its own two vendor nodes, and the
                    // .eds folder is scanned twice.
                    if (i == 0)
                    {
                        canMaster.Nodes.Remove(branezaNode);
                        canMaster.Nodes.Remove(thirdPartyNode);
                    }
                    TreeNode portBranezaNode = (TreeNode)branezaNode.Clone();
                    TreeNode portThirdPartyNode = (TreeNode)thirdPartyNode.Clone();
                    portNode.Nodes.Add(portBranezaNode);
                    portNode.Nodes.Add(portThirdPartyNode);
                    addCANopenNode(portBranezaNode, portThirdPartyNode, i, fileParser);
                }
            }
        }

        /// <summary>
        /// Devices are grouped by vendor name: a name containing "BRANEZA" in any letter case goes
        /// under the Braneza node, and everything else goes under the third-party node. Files
        /// without a vendor name are skipped.
        /// </summary>
        private static void addCANopenNode(TreeNode branezaSlaveNode, TreeNode theThirdParySlaveNode, int portNo, IConfigDevTreeFileParser fileParser)
        {
            // The folder is resolved against the executable's startup directory. A missing folder
            // leaves the vendor nodes empty without raising an error.
            string sPath = Path.Combine(Application.StartupPath, ComDataPath.EdsCANopenPath);
            if (!Directory.Exists(sPath)) { return; }
            var fileList = Directory.GetFiles(sPath, "*.eds");
            for (int i = 0; i < fileList.Length; i++)
            {
                CANopenDeviceInfo canopenDevInfo = new CANopenSlaveConfig().GetCanOpenDeviceInfo(fileList[i]);
                // Files that yield no device info or no vendor name add nothing to the tree.
                if (canopenDevInfo == null || canopenDevInfo.VendorName == null) { continue; }

                if (canopenDevInfo.VendorName.ToUpper().Contains("BRANEZA"))
                {
                    addCanOpenDeviceNode(canopenDevInfo, fileList[i], branezaSlaveNode, portNo, true, fileParser);
                }
                else
                {
                    addCanOpenDeviceNode(canopenDevInfo, fileList[i], theThirdParySlaveNode, portNo, false, fileParser);
                }
            }
        }

        /// <summary>
        /// Third-party devices get an extra grouping node between the vendor node and the device.
        /// Braneza devices attach directly to the parent node.
        /// </summary>
        private static void addCanOpenDeviceNode(CANopenDeviceInfo canOpenDevInfo, string sFilePath,
            TreeNode parentnNode, int nPortNo, bool bBranezaDevice, IConfigDevTreeFileParser fileParser)
        {
            TreeNode paraNode = null;
            TreeNode slaveDevNode = null;

            if (!bBranezaDevice)
            {
                // The grouping node is found by vendor name, because both its Name and its Text are
                // the vendor name. This means one grouping node is made for each vendor.
                var parentMatchResults = parentnNode.Nodes.Find(canOpenDevInfo.VendorName, true);
                // A new grouping node is added only for the first device of a vendor. Later
                // devices of that vendor reuse the first match.
                if (parentMatchResults == null || parentMatchResults.Length == 0)
                {
                    paraNode = new TreeNode();
                    paraNode.Text = canOpenDevInfo.VendorName;
                    paraNode.Name = canOpenDevInfo.VendorName;
                    paraNode.ImageIndex = 1;
                    paraNode.SelectedImageIndex = 1;
                    parentnNode.Nodes.Add(paraNode);
                }
                else
                {
                    paraNode = parentMatchResults[0];
                }

                slaveDevNode = new TreeNode();
                slaveDevNode.ImageIndex = 2;
                slaveDevNode.SelectedImageIndex = 2;
                paraNode.Nodes.Add(slaveDevNode);
                // Name is set to the product name so Find can locate the device node later.
                // Nothing here rejects a second device with the same product name.
                slaveDevNode.Text = canOpenDevInfo.ProductName;
                slaveDevNode.Name = canOpenDevInfo.ProductName;
            }
            else
            {
                slaveDevNode = new TreeNode();
                slaveDevNode.ImageIndex = 2;
                slaveDevNode.SelectedImageIndex = 2;
                parentnNode.Nodes.Add(slaveDevNode);
                slaveDevNode.Text = canOpenDevInfo.ProductName;
                slaveDevNode.Name = canOpenDevInfo.ProductName;
            }

            // The tag carries what the node stands for: protocol, parser, .eds path, port type,
            // port number, description and product name.
            NetworkCanopenTag tagCanopenck = new NetworkCanopenTag(HwDevType.HDV_CANOPEN_MODULE, "canopen_protocol", fileParser,
                sFilePath, CommunicationPortType.CPT_CAN_PORT, nPortNo, canOpenDevInfo.Description, canOpenDevInfo.ProductName);
            slaveDevNode.Tag = tagCanopenck;

            string toolTip = null;
            // String concatenation turns a null field into empty text, so the tooltip always has
            // three lines, such as "Name: X\nVendor: Y\nVersion: Z\n".
            toolTip = ("Name: " + canOpenDevInfo.ProductName + "\n");
            toolTip += ("Vendor: " + canOpenDevInfo.VendorName + "\n");
            toolTip += ("Version: " + canOpenDevInfo.Version + "\n");

            slaveDevNode.ToolTipText = toolTip;

            // This runs for every device node made. In a multi-port tree, the same file is
            // registered once per port.
            GlobalData.AddDeviceCustomInfo(new SlaveDeviceCustomInfo
            {
                DeviceName = canOpenDevInfo.ProductName,
                EdsFilePath = sFilePath
            });
        }

        public static void AddCanopenNodeByImport(string edsFilePath, TreeView treeView,
            IConfigDevTreeFileParser fileParser, out bool isThirdParyDevice)
        {
            // The out value is set before any early return, so callers always get a value. It
            // turns true for a non-Braneza vendor even if the group node is then not found.
            isThirdParyDevice = false;
            TreeNode treeCanNode = GetTreeNodeByName(treeView.Nodes, ComConst.TREE_NODE_CAN_PROT);
            if (treeCanNode == null) { return; }
            CANopenDeviceInfo canopenDevInfo = new CANopenSlaveConfig().GetCanOpenDeviceInfo(edsFilePath);
            if (canopenDevInfo == null || canopenDevInfo.VendorName == null) { return; }
            TreeNode curSalveNode;
            if (canopenDevInfo.VendorName.ToUpper().Contains(ComConst.BRANEZA_UPPER))
            {
                // The search is recursive. In a multi-port tree the vendor nodes sit under the
                // port nodes as clones with the same Name, so the first match, under Can_0, is
                // used. This fits the fixed port number 0.
                curSalveNode = GetTreeNodeByName(treeCanNode.Nodes, ComConst.BRANEZA);
                if (curSalveNode == null) { return; }
                addCanOpenDeviceNode(canopenDevInfo, edsFilePath, curSalveNode, 0, true, fileParser);
            }
            else
            {
                isThirdParyDevice = true;
                curSalveNode = GetTreeNodeByName(treeCanNode.Nodes, ComConst.THE_THIRD_PARTY_COMPANY);
                if (curSalveNode == null) { return; }
                addCanOpenDeviceNode(canopenDevInfo, edsFilePath, curSalveNode, 0, false, fileParser);
            }
        }

        private static TreeNode GetTreeNodeByName(TreeNodeCollection treeNode, string treeNodeName)
        {
            // Find matches on the node's Name key across all levels. The Text check then also
            // requires the displayed text to equal the name exactly, and null is returned when
            // neither finds a node.
            var treeMatchResult = treeNode.Find(treeNodeName, true);
            if (treeMatchResult != null && treeMatchResult.Length > 0)
            {
                return treeMatchResult.FirstOrDefault(x => x.Text == treeNodeName);
            }
            return null;
        }
    }
}
