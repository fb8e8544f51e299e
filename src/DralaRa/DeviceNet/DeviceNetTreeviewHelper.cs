/*
 * Builds the DeviceNet part of a TreeView from the EDS files in a folder under the application's
 * startup path. InitDeviceNetNode replaces any top-level "DeviceNet" node and creates two
 * branches: one for the ComConst.BRANEZA vendor and one for third parties. It reads the CPU
 * module's DeviceNet port count and fills the branches once per port. Each file is parsed through
 * IDeviceNetSlaveConfig, and each resulting leaf gets a NetworkDeviceNetTag and is registered in
 * GlobalData. AddDeviceNetNodeByImport later adds one imported file to a tree that
 * InitDeviceNetNode already built, always as port 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace DralaRa.DeviceNet
{
    public class DeviceNetTreeviewHelper
    {
        public static void InitDeviceNetNode(TreeView treeView, ICpuModule cpuModule, IConfigDevTreeFileParser fileParser)
        {
            // Find with false searches only the top level by Name, so a repeated call replaces the
            // earlier root instead of adding a second one; only the first match is removed.
            TreeNode[] theThirdDeviceNetNodeArr = treeView.Nodes.Find("DeviceNet", false);
            if (theThirdDeviceNetNodeArr.Length > 0)
                treeView.Nodes.Remove(theThirdDeviceNetNodeArr[0]);


            TreeNode deviceNetNode = new TreeNode();
            deviceNetNode.Text = "DeviceNet";// 节点名称
            deviceNetNode.Name = "DeviceNet";
            deviceNetNode.Tag = null;// 普通节点，不挂设备信息
            deviceNetNode.ImageIndex = 0;
            deviceNetNode.SelectedImageIndex = 0;
            treeView.Nodes.Add(deviceNetNode);

            TreeNode branezaSlaveNode = new TreeNode();
            branezaSlaveNode.Text = ComConst.BRANEZA;// 节点名称
            branezaSlaveNode.Name = ComConst.BRANEZA;
            branezaSlaveNode.Tag = null;// 普通节点，不挂设备信息
            branezaSlaveNode.ImageIndex = 1;
            branezaSlaveNode.SelectedImageIndex = 1;
            deviceNetNode.Nodes.Add(branezaSlaveNode);

            TreeNode theThirdParySlaveNode = new TreeNode();
            theThirdParySlaveNode.Text = ComConst.THE_THIRD_PARTY_COMPANY;// 节点名称
            theThirdParySlaveNode.Name = ComConst.THE_THIRD_PARTY_COMPANY;
            theThirdParySlaveNode.Tag = null;// 普通节点，不挂设备信息
            theThirdParySlaveNode.ImageIndex = 1;
            theThirdParySlaveNode.SelectedImageIndex = 1;
            deviceNetNode.Nodes.Add(theThirdParySlaveNode);


            // The loop keeps the nTotalInterfaceNum of the last DeviceNet-type interface in the
            // array. If there is none, the count stays 0.
            ElectricInterface[] electricArr = cpuModule.ElectricInterFaceArray;
            int canOpenPortMun = 0;
            foreach (ElectricInterface electricFace in electricArr)
            {
                if (electricFace.interfaceType == CommunicationPortType.CPT_DEVICENET_PORT)
                {
                    canOpenPortMun = electricFace.nTotalInterfaceNum;
                }
            }

            // A count of 1 fills the two root branches directly for port 0. A count of 0 runs the
            // loop zero times and leaves both branches empty. A count of 2 moves the branches
            // under "Can_0" and "Can_1", one copy per port.
            if (canOpenPortMun == 1)
            {
                addDeviceNetNode(branezaSlaveNode, theThirdParySlaveNode, 0, fileParser);
            }
            else
            {
                // With several ports, each pass adds a "Can_i" node with its own vendor branches
                // and loads every EDS file into them for port i.
                for (int i = 0; i < canOpenPortMun; i++)
                {
                    TreeNode node = new TreeNode();
                    node.Text = "Can_" + i.ToString();
                    node.Tag = null;// 普通节点，不挂设备信息
                    node.ImageIndex = 0;
                    node.SelectedImageIndex = 0;
                    deviceNetNode.Nodes.Add(node);
                    // On the first pass the two template branches are detached from the root, so
                    // they appear only under the Can_ nodes. They still serve as clone sources on
                    // later passes.
                    if (i == 0)
                    {
                        deviceNetNode.Nodes.Remove(branezaSlaveNode);
                        deviceNetNode.Nodes.Remove(theThirdParySlaveNode);
                    }
                    // The templates never receive children in this path, so each clone is an empty
                    // branch that keeps the template's Name and Text for later lookups by name.
                    TreeNode portBranezaSlaveNode = (TreeNode)branezaSlaveNode.Clone();
                    TreeNode portTheThirdParySlaveNode = (TreeNode)theThirdParySlaveNode.Clone();
                    node.Nodes.Add(portBranezaSlaveNode);
                    node.Nodes.Add(portTheThirdParySlaveNode);
                    addDeviceNetNode(portBranezaSlaveNode, portTheThirdParySlaveNode, i, fileParser);
                }
            }
        }

        /// <summary>
        /// 增加子节点
        /// </summary>
        private static void addDeviceNetNode(TreeNode branezaSlaveNode, TreeNode theThirdParySlaveNode, int portNo, IConfigDevTreeFileParser fileParser)
        {
            // If the EDS folder is missing, the branches stay empty and no error is raised.
            string edsFilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, ComDataPath.EdsDeviceNetPath);
            if (!Directory.Exists(edsFilePath))
            {
                return;
            }
            // Only "*.eds" files in the folder itself are read, not subfolders.
            string[] files = Directory.GetFiles(edsFilePath, "*.eds");
            for (int i = 0; i < files.Length; i++)
            {
                IDeviceNetSlaveConfig objSlaveConfig = new DeviceNetSlaveConfig();
                DeviceNetDeviceInfo deviceInfo = objSlaveConfig.GetDeviceInfo(files[i]);
                // Files with no info or no vendor name are skipped. The others go to the
                // ComConst.BRANEZA branch when the upper-cased vendor name contains
                // ComConst.BRANEZA_UPPER, and to the third-party branch otherwise.
                if (deviceInfo == null || deviceInfo.VendorName == null)
                { 
                    continue;
                }
                // 厂商分开
                if (deviceInfo.VendorName.ToUpper().Contains(ComConst.BRANEZA_UPPER))
                    addDeviceNetNode(deviceInfo, files[i], branezaSlaveNode, portNo, true, fileParser);
                else
                    addDeviceNetNode(deviceInfo, files[i], theThirdParySlaveNode, portNo, false, fileParser);
            }
        }

        /// <summary>
        /// 增加子节点
        /// </summary>
        private static void addDeviceNetNode(DeviceNetDeviceInfo deviceNetDevInfo,string sFilePath, TreeNode parentnNode, int nPortNo, bool bBranezaDevice, IConfigDevTreeFileParser fileParser)
        {
            TreeNode vendorNode = null;// 父节点可能是一个虚拟節點“TheThirdPartySlave”,它沒有產商信息，那么就是子節點創建它
            TreeNode lastNode = null;
            // Third-party products are grouped under one node per vendor. Products of the
            // ComConst.BRANEZA vendor are added flat under their branch.
            if (!bBranezaDevice)
            {
                // The vendor node is looked up by vendor name among the branch's direct children,
                // because that is the key it is created with, so products of one vendor share it.
                TreeNode[] vendorNodeArr = parentnNode.Nodes.Find(deviceNetDevInfo.VendorName, false);
                if (vendorNodeArr == null || vendorNodeArr.Length == 0)
                {// 不存在
                    vendorNode = new TreeNode();
                    vendorNode.Text = deviceNetDevInfo.VendorName;// 节点名称
                    vendorNode.Name = deviceNetDevInfo.VendorName;
                    vendorNode.ImageIndex = 1;
                    vendorNode.SelectedImageIndex = 1;
                    parentnNode.Nodes.Add(vendorNode);
                }
                else
                {
                    // The first existing vendor node is reused, so every product of that vendor
                    // lands under the same node.
                    vendorNode = vendorNodeArr[0];
                }

                lastNode = new TreeNode();
                lastNode.ImageIndex = 2;
                lastNode.SelectedImageIndex = 2;
                vendorNode.Nodes.Add(lastNode);
                lastNode.Text = deviceNetDevInfo.ProductName;// 节点名称
                lastNode.Name = deviceNetDevInfo.ProductName;
            }
            else
            {// 直接显示
                lastNode = new TreeNode();
                lastNode.ImageIndex = 2;
                lastNode.SelectedImageIndex = 2;
                parentnNode.Nodes.Add(lastNode);
                lastNode.Text = deviceNetDevInfo.ProductName;// 节点名称
                lastNode.Name = deviceNetDevInfo.ProductName;
            }
    

            // The tag stores the EDS path and nPortNo. The same file loaded for ports 0 and 1
            // therefore gives two leaves with different tags.
            NetworkDeviceNetTag dnx = new NetworkDeviceNetTag(HwDevType.HDV_DEVICENET_MODULE, "canopen_protocol", fileParser, sFilePath, CommunicationPortType.CPT_DEVICENET_PORT, nPortNo, deviceNetDevInfo.Description, deviceNetDevInfo.ProductName);
            lastNode.Tag = dnx;// 从站对应的Eds文件，效果相当于设备信息
            // The tooltip has three newline-separated lines: product name, vendor and version.
            string strToolTip = "Name: " + deviceNetDevInfo.ProductName + "\n";
            strToolTip += "Vendor: " + deviceNetDevInfo.VendorName + "\n";
            strToolTip += "Version: " + deviceNetDevInfo.Version + "\n";
            lastNode.ToolTipText = strToolTip;

            // This runs once per leaf. A file loaded for two ports therefore passes its info to
            // GlobalData.AddDeviceCustomInfo twice.
            GlobalData.AddDeviceCustomInfo(new SlaveDeviceCustomInfo() // 自定义信息
            {
                DeviceName = deviceNetDevInfo.ProductName,
                EdsFilePath = sFilePath,
                ProductCode = deviceNetDevInfo.ProductCode,
                ProdType = deviceNetDevInfo.ProdType,
                VendorName = deviceNetDevInfo.VendorName,
                VendorCode = deviceNetDevInfo.VendorCode,
                Description = deviceNetDevInfo.Description
            });
        }

        /// <summary>
        /// isThirdParyDevice is set before any return, so the out value is defined on every path. A
        /// missing root, unreadable info or a missing branch adds nothing.
        /// </summary>
        public static void AddDeviceNetNodeByImport(string edsFilePath, TreeView treeView, IConfigDevTreeFileParser fileParser, out bool isThirdParyDevice)
        {
            isThirdParyDevice = false;

            // 父节点
            TreeNode deviceNetNode = GetTreeNodeByName(treeView.Nodes, "DeviceNet");
            if (deviceNetNode == null)
            {
                return;
            }

            IDeviceNetSlaveConfig objSlaveConfig = new DeviceNetSlaveConfig();
            DeviceNetDeviceInfo deviceInfo = objSlaveConfig.GetDeviceInfo(edsFilePath);
            if (deviceInfo == null || deviceInfo.VendorName == null)
            {
                return;
            }

            // 厂商分开
            if (deviceInfo.VendorName.ToUpper().Contains(ComConst.BRANEZA_UPPER))
            {
                // The lookup searches all descendants and takes the first match by Name and Text.
                // The port number passed is always 0, even when the branch sits under a Can_ node.
                TreeNode parentBranezaSlaveNode = GetTreeNodeByName(deviceNetNode.Nodes, ComConst.BRANEZA);
                if (parentBranezaSlaveNode == null)
                    return;
                addDeviceNetNode(deviceInfo, edsFilePath, parentBranezaSlaveNode, 0, true, fileParser);
            }
            else
            {
                // The flag is set before the branch lookup, so it stays true even if the
                // third-party branch is not found.
                isThirdParyDevice = true;
                TreeNode parentTheThirdParySlaveNode = GetTreeNodeByName(deviceNetNode.Nodes, ComConst.THE_THIRD_PARTY_COMPANY);
                if (parentTheThirdParySlaveNode == null)
                    return;
                addDeviceNetNode(deviceInfo, edsFilePath, parentTheThirdParySlaveNode, 0, false, fileParser);
            }

        }

        /// <summary>
        /// Searches the whole subtree and returns the first node whose Text also equals the name.
        /// Find matches only on Name, so nodes are filtered out unless their text matches too.
        /// </summary>
        private static TreeNode GetTreeNodeByName(TreeNodeCollection treeNode, string treeNodeName)
        {
            // Find with true searches every level of the collection by the node's Name.
            TreeNode[] branezaSlaveNodeArr = treeNode.Find(treeNodeName, true);
            if (branezaSlaveNodeArr != null && branezaSlaveNodeArr.Length > 0)
            {
                // Returns null when no Name match also has a matching Text.
                return branezaSlaveNodeArr.Where(q => q.Text == treeNodeName).FirstOrDefault();
            }
            return null;
        }
    }
}
