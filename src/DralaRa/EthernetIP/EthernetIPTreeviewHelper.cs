/*
 * Builds the EtherNet/IP branch of a device tree from the EDS files in the application's EDS
 * folder, and adds imported devices to it. InitEthernetIPNode clears the shared slave list and
 * replaces the protocol node. It then creates a group named by ComConst.BRANEZA and a third-party
 * group, once per port when the CPU reports more than one Ethernet port. The file-scanning
 * overload parses each file and passes each parsed device to the node-building overload. That
 * overload places a product node with a tag and tooltip and registers the device's custom info in
 * GlobalData. AddEthernetIPNodeByImport reuses that overload for a single device on port 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyvaTia.Model;
using SyvaTia.Business;
using SyvaTia.IBusiness;
using System.IO;
using Braneza.DralaRaLab.BLL.Core;

namespace DralaRa.EthernetIP
{
	public class EthernetIPTreeviewHelper
	{
		public static void InitEthernetIPNode(TreeView treeView, ICpuModule cpuModule, IConfigDevTreeFileParser fileParser)
		{
            // Resets shared state so a rebuild does not keep devices from an earlier call; the
            // scan below refills the list.
            GlobalEthernetIP.EIPSlavesConfigInfo.Clear();
            EthernetIPSlaveHelper.EIPNetworkSegment = string.Empty;

            // Only a top-level protocol node is looked for, and only the first match is removed.
            var matchNodes = treeView.Nodes.Find(ComConst.TREE_NODE_EIP_PROT, false);
            if (matchNodes.Length != 0)
                treeView.Nodes.Remove(matchNodes[0]);

            TreeNode ethProtNode = new TreeNode();
			ethProtNode.Text = ComConst.TREE_NODE_EIP_PROT;
			ethProtNode.Name = ComConst.TREE_NODE_EIP_PROT;
			ethProtNode.Tag = null;
            ethProtNode.ImageIndex = 0;
            ethProtNode.SelectedImageIndex = 0;
            treeView.Nodes.Add(ethProtNode);

			TreeNode branezaSlaveNode = new TreeNode();
			branezaSlaveNode.Text = ComConst.BRANEZA;
            branezaSlaveNode.Name = ComConst.BRANEZA;
            branezaSlaveNode.Tag = null;
            branezaSlaveNode.ImageIndex = 1;
            branezaSlaveNode.SelectedImageIndex = 1;
			ethProtNode.Nodes.Add(branezaSlaveNode);

			TreeNode theThirdParySlaveNode = new TreeNode();
			theThirdParySlaveNode.Text = ComConst.THE_THIRD_PARTY_COMPANY;
            theThirdParySlaveNode.Name = ComConst.THE_THIRD_PARTY_COMPANY;
            theThirdParySlaveNode.Tag = null;
            theThirdParySlaveNode.ImageIndex = 1;
            theThirdParySlaveNode.SelectedImageIndex = 1;
			ethProtNode.Nodes.Add(theThirdParySlaveNode);

			ElectricInterface[] electricInterfaceArray = cpuModule.ElectricInterFaceArray;

			int nInterfaceNum = 0;
			// The count comes from the last Ethernet interface in the array; with no such
			// interface it stays 0.
			foreach (ElectricInterface electricInterface in electricInterfaceArray)
			{
				if (electricInterface.interfaceType == CommunicationPortType.CPT_ETHERNET_PORT)
                {
                    nInterfaceNum = electricInterface.nTotalInterfaceNum;
                }
			}

			// One port puts devices straight under the vendor groups with port 0. With more ports
			// an "Ethernet_i" node is added per port, each holding its own vendor groups for that
			// port's devices. A count of 0 adds no devices at all.
			if (nInterfaceNum == 1)
            {
				addEthernetIPNode(branezaSlaveNode, theThirdParySlaveNode, 0, fileParser);
			}
            else
            {
				for (int i = 0; i < nInterfaceNum; i++)
				{
					TreeNode ethIFNode = new TreeNode();
					ethIFNode.Text = "Ethernet_" + i.ToString();
					ethIFNode.Tag = null;
                    ethIFNode.ImageIndex = 0;
                    ethIFNode.SelectedImageIndex = 0;
					ethProtNode.Nodes.Add(ethIFNode);
					// On the first port the group nodes created above are detached from the
					// protocol node but kept as empty templates. Each port then gets its own
					// clones, so no two ports share nodes.
					if (i == 0)
					{
						ethProtNode.Nodes.Remove(branezaSlaveNode);
						ethProtNode.Nodes.Remove(theThirdParySlaveNode);
					}
					TreeNode portBranezaNode = (TreeNode)branezaSlaveNode.Clone();
					TreeNode portThirdPartyNode = (TreeNode)theThirdParySlaveNode.Clone();
					ethIFNode.Nodes.Add(portBranezaNode);
					ethIFNode.Nodes.Add(portThirdPartyNode);
					// Each port rescans all EDS files, so a device appears once under every port,
					// tagged with that port's number.
					addEthernetIPNode(portBranezaNode, portThirdPartyNode, i, fileParser);
                }
			}
		}

		private static void addEthernetIPNode(TreeNode branezaSlaveNode, TreeNode theThirdParySlaveNode, int portNo, IConfigDevTreeFileParser fileParser)
		{
			// A missing folder leaves the groups empty without an error.
			string edsFilePath = Path.Combine(Application.StartupPath, ComDataPath.EdsEthernetIPPath);
			if (!Directory.Exists(edsFilePath))
				return;

			string[] filePaths = Directory.GetFiles(edsFilePath, "*.eds");
			for (int i = 0; i < filePaths.Length; ++i)
			{
				EthernetIPSlaveConfig ethernetIPSlaveConfig = new EthernetIPSlaveConfig();
                var result = ethernetIPSlaveConfig.GetDeviceInfo(filePaths[i], out bool parserSuccess);
                // A null result is logged and skipped; a non-null result whose success flag is
                // false is skipped without a log.
                if (result == null)
                {
                    LogHelper.LogError(string.Format("EIP Slave File:{0},Parse Failed", filePaths[i]));
                    continue;
                }

                if (parserSuccess)
                {
                    // The shared slave list is filled only on port 0, so each device is listed
                    // once however many ports are scanned.
                    if (portNo == 0)
                        GlobalEthernetIP.EIPSlavesConfigInfo.Add(result);
                    // Case-insensitive substring test: any vendor name containing the constant
                    // goes to that group, even with other words around it.
                    if (result.VendorName.ToUpper().Contains(ComConst.BRANEZA_UPPER))
					    addEthernetIPNode(result, filePaths[i], branezaSlaveNode, portNo, true, fileParser);
                    else
					    addEthernetIPNode(result, filePaths[i], theThirdParySlaveNode, portNo, false, fileParser);
                }
            }
		}

        /// <summary>
        /// 添加Ethernet IP通讯从站
        /// </summary>
        private static void addEthernetIPNode(EthernetIPDeviceInfo deviceNetDevInfo, string sFilePath,
			TreeNode parentnNode, int nPortNo, bool bBranezaDevice, IConfigDevTreeFileParser fileParser)
        {
			TreeNode tVendorNode;
			// Devices in the ComConst.BRANEZA group go directly under it; third-party devices get
			// an extra vendor level.
			if (bBranezaDevice == false)
			{
				// Third-party grouping nodes are keyed by vendor name (Name) and show the vendor
				// name (Text), so all products from one vendor share one vendor node. Only the
				// direct children are searched.
				var matchVedorNodes = parentnNode.Nodes.Find(deviceNetDevInfo.VendorName, false);
				if (matchVedorNodes == null || matchVedorNodes.Length == 0)
				{
					tVendorNode = new TreeNode();
					tVendorNode.Text = deviceNetDevInfo.VendorName;
					tVendorNode.Name = deviceNetDevInfo.VendorName;
					tVendorNode.ImageIndex = 1;
					tVendorNode.SelectedImageIndex = 1;
					parentnNode.Nodes.Add(tVendorNode);
				}
				else
				{
					tVendorNode = matchVedorNodes[0];
				}

				TreeNode deviceNode1 = new TreeNode();
				deviceNode1.ImageIndex = 2;
				deviceNode1.SelectedImageIndex = 2;
				tVendorNode.Nodes.Add(deviceNode1);

				// From here parentnNode refers to the new product node, which receives the tag and
				// tooltip below.
				parentnNode = deviceNode1;

				parentnNode.Text = deviceNetDevInfo.ProductName;
				parentnNode.Name = deviceNetDevInfo.ProductName;
			}
			else
            {
				TreeNode deviceNode2 = new TreeNode();
				deviceNode2.ImageIndex = 2;
				deviceNode2.SelectedImageIndex = 2;
				parentnNode.Nodes.Add(deviceNode2);
				parentnNode = deviceNode2;

				parentnNode.Text = deviceNetDevInfo.ProductName;
				parentnNode.Name = deviceNetDevInfo.ProductName;
			}

			// The tag carries the EDS path and port number, linking this node back to its source
			// file and port.
			NetworkEthernetIPTag networkEthernetIPTag = new NetworkEthernetIPTag(HwDevType.HDV_ETHERNETIP_MODULE, "ethernetip_protocol", fileParser, sFilePath, CommunicationPortType.CPT_ETHERNET_PORT, nPortNo, deviceNetDevInfo.Description,
				deviceNetDevInfo.ProductName, deviceNetDevInfo.ProductCode);
			parentnNode.Tag = networkEthernetIPTag;
			string tooltip = "Name: " + deviceNetDevInfo.ProductName + "\n";
			tooltip = tooltip + "Vendor: " + deviceNetDevInfo.VendorName + "\n";

			parentnNode.ToolTipText = tooltip;

			// Registered each time a device node is built, so with several ports the same device
			// info is added once per port.
			GlobalData.AddDeviceCustomInfo(new SlaveDeviceCustomInfo
			{
				DeviceName = deviceNetDevInfo.ProductName,
				EdsFilePath = sFilePath,
				ProductCode = deviceNetDevInfo.ProductCode,
				ProdType = deviceNetDevInfo.ProdType,
				VendorName = deviceNetDevInfo.VendorName,
				VendorCode = deviceNetDevInfo.VendorCode,
				Description = deviceNetDevInfo.Description,
				MajRev = deviceNetDevInfo.MajRev,
				MinRev = deviceNetDevInfo.MinRev,
				ClassName = deviceNetDevInfo.ClassName
			});
		}

		public static void AddEthernetIPNodeByImport(EthernetIPDeviceInfo ethernetIPDevInfo, string edsFilePath, TreeView treeView, IConfigDevTreeFileParser fileParser, out bool isThirdParyDevice)
		{
			isThirdParyDevice = false;

			// Nothing is added when there is no device or no protocol node; in both cases the out
			// flag stays false.
			if (ethernetIPDevInfo == null)
				return;

			var ethernetIPNode = GetTreeNodeByName(treeView.Nodes, ComConst.TREE_NODE_EIP_PROT);
			if (ethernetIPNode == null)
				return;

			// Added to the shared list before the group lookup, so the device is kept there even
			// if the group node is missing and no tree node is made.
			GlobalEthernetIP.EIPSlavesConfigInfo.Add(ethernetIPDevInfo);

			if (ethernetIPDevInfo.VendorName.ToUpper().Contains(ComConst.BRANEZA_UPPER))
			{
				var branezaNode = GetTreeNodeByName(ethernetIPNode.Nodes, ComConst.BRANEZA);
				if (branezaNode == null)
					return;

				// Imports always use port 0; the group used is the first match found in a search
				// of all nodes under the protocol node.
				addEthernetIPNode(ethernetIPDevInfo, edsFilePath, branezaNode, 0, true, fileParser);
			}
			else
			{
				// Set before the lookup, so it is true for a third-party vendor even when no node
				// gets added.
				isThirdParyDevice = true;
				var thirdPartyNode = GetTreeNodeByName(ethernetIPNode.Nodes, ComConst.THE_THIRD_PARTY_COMPANY);
				if (thirdPartyNode == null)
					return;
				addEthernetIPNode(ethernetIPDevInfo, edsFilePath, thirdPartyNode, 0, false, fileParser);
			}

		}

		private static TreeNode GetTreeNodeByName(TreeNodeCollection treeNode, string treeNodeName)
		{
			// Find matches on node Name and searches all descendants; the result is then narrowed
			// to nodes whose Text also equals the name, and null is returned if none does.
			var treeNodes = treeNode.Find(treeNodeName, true);

			if (treeNodes is null || treeNodes.Length == 0)
				return null;

			return treeNodes.FirstOrDefault(q => q.Text == treeNodeName);
		}
	}
}
