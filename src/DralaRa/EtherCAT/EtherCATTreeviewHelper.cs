/*
 * Builds the EtherCAT branch of a WinForms device tree from XML slave description files in folders
 * under the application's startup path. InitEtherCATNode is the entry point. It calls
 * GlobalEtherCAT.InitDictionary, replaces any existing top-level EtherCAT node and creates the two
 * vendor group nodes. From the CPU module's EtherCAT port count it then runs addEtherCATNode once,
 * or once per port. addEtherCATNode parses five folders in a fixed order (slave devices, card
 * boards, mech units, follow-craft devices, third-party devices) and records each parsed file in
 * GlobalEtherCAT collections. Files that qualify for display go to AddEtherCATNode, which places
 * each under a group node, tags it with its file, port number and product data, and registers it
 * with GlobalData.
 */
namespace DralaRa.EtherCAT
{
    using SyvaTia.Business;
    using SyvaTia.IBusiness;
    using SyvaTia.Model;
    using MelraLia;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// Has only static members, so an instance carries no state and the constructor does nothing.
    /// </summary>
    public class EtherCATTreeviewHelper
    {
        public EtherCATTreeviewHelper()
        {
        }

        /// <summary>
        /// Nothing is loaded unless the slave-device folder exists. Once it does, the board folder
        /// is optional, but the mech-unit, follow-craft and third-party folders are listed with no
        /// existence check, so they are expected to be present. Braneza devices go under
        /// branezaSlaveNode grouped by product type, third-party devices go under
        /// theThirdParySlaveNode grouped by vendor id, and portNo is passed unchanged to every
        /// leaf's tag.
        /// </summary>
        private static void addEtherCATNode(TreeNode branezaSlaveNode, TreeNode theThirdParySlaveNode, int portNo, IConfigDevTreeFileParser fileParser)
        {
            string startupPath = Application.StartupPath;
            string path = Path.Combine(startupPath, ComDataPath.EcatSlaveDevicePath);
            if (Directory.Exists(path))
            {
                string[] files = Directory.GetFiles(path, "*.xml");
                for (int i = 0; i < files.Length; i++)
                {
                    IEtherCATSlaveConfig config = new EtherCATSlaveConfig();
                    EtherCATSlaveInfo deviceInfo = config.GetDeviceInfo(files[i], true, true);
                    // A null result means the file could not be parsed, so it is logged and
                    // skipped and the loop moves on to the next file.
                    if (deviceInfo == null)
                    {
                        LogHelper.LogError(string.Format("Ecat Slave File:{0},Parse Failed", files[i]));
                    }
                    else
                    {
                        // Every parsed file is recorded here, even one that gets no tree node. In
                        // this folder a leaf is made only for a Braneza vendor id, and only when
                        // CoE init commands are present.
                        GlobalEtherCAT.EtherCATSlavesInfo.Add(deviceInfo);
                        if ((deviceInfo.coe != null) && (deviceInfo.coe.initcmds != null))
                        {
                            // Keyed by the product code's string form, the same key form the board
                            // files use with Info.Productcode, so both sources share one key
                            // space.
                            GlobalEtherCAT.ProductInitCmdsCount[deviceInfo.productCode.ToString()] = deviceInfo.coe.initcmds.Count;
                            if (deviceInfo.VendorId == ConstantECAT.VendorIdBraneza)
                            {
                                AddEtherCATNode(deviceInfo, files[i], branezaSlaveNode, portNo, true, fileParser);
                            }
                        }
                    }
                }
                path = Path.Combine(startupPath, ComDataPath.EcatCardBoardPath);
                if (!Directory.Exists(path))
                {
                    // A missing board folder only skips the board files; the mech-unit,
                    // follow-craft and third-party folders that follow are still loaded.
                    files = new string[0];
                }
                else
                {
                    files = Directory.GetFiles(path, "*.xml");
                }
                for (int i = 0; i < files.Length; i++)
                {
                    // Only the board loop is guarded. An exception for one file, such as
                    // Convert.ToInt32 failing on a non-numeric product code, is logged and the
                    // next file is read. Additions already made for that file, like its entry in
                    // ECATCardBoardsDictionary, stay in place.
                    try
                    {
                        CGL20Card item = XmlHelper.XmlRead<CGL20Card>(files[i]);
                        if (item == null)
                        {
                            LogHelper.LogError(string.Format("Ecat Slave File:{0},Parse Failed", files[i]));
                        }
                        else
                        {
                            GlobalEtherCAT.ECATCardBoardsDictionary.Add(item);
                            string key = item.Info.Productcode;
                            string value = item.Info.Name.Data;
                            // The name dictionary is keyed by the product code as an integer,
                            // while the init-command count uses the raw string: "0012" gives key
                            // 12 here but stays "0012" as the count key.
                            GlobalEtherCAT.CardBoardNameDictionary.Add(Convert.ToInt32(key), value);
                            if ((item.initcmds != null) && (item.initcmds.List != null))
                            {
                                GlobalEtherCAT.ProductInitCmdsCount.Add(item.Info.Productcode, item.initcmds.List.Length);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        LogHelper.LogError(files[i] + exception.Message);
                    }
                }
                // Created once for the loop. Its spot-gun flag is read only for files whose name
                // contains SV660N_SPOT, because && skips the call when the first test is false.
                MMechUnitManage manage = new MMechUnitManage();
                path = Path.Combine(startupPath, ComDataPath.EcatSlaveDeviceMechUnitPath);
                files = Directory.GetFiles(path, "*.xml");
                for (int i = 0; i < files.Length; i++)
                {
                    IEtherCATSlaveConfig config = new EtherCATSlaveConfig();
                    EtherCATSlaveInfo mechUnitInfo = config.GetDeviceInfo(files[i], true, true);
                    if (mechUnitInfo == null)
                    {
                        LogHelper.LogError(string.Format("Ecat Slave File:{0},Parse Failed", files[i]));
                    }
                    else
                    {
                        GlobalEtherCAT.EtherCATSlavesInfo.Add(mechUnitInfo);
                        if (mechUnitInfo.VendorId == ConstantECAT.VendorIdBraneza)
                        {
                            // When the flag is set, the spot-gun unit gets no node, though it was
                            // already added to EtherCATSlavesInfo above.
                            if (mechUnitInfo.name.Contains(GlobalEtherCAT.SV660N_SPOT) && manage.ReadSpotGunFlag())
                            {
                                continue;
                            }
                            // Drops a leading "Ino" and then appends "_1Axis", so "InoDrive"
                            // becomes "Drive_1Axis" and "Drive" also becomes "Drive_1Axis".
                            mechUnitInfo.name = mechUnitInfo.name.StartsWith("Ino") ? mechUnitInfo.name.Substring("Ino".Length) : mechUnitInfo.name;
                            mechUnitInfo.name = mechUnitInfo.name + "_1Axis";
                            AddEtherCATNode(mechUnitInfo, files[i], branezaSlaveNode, portNo, true, fileParser);
                        }
                    }
                }
                path = Path.Combine(startupPath, ComDataPath.EcatSlaveDeviceFollowCraftPath);
                files = Directory.GetFiles(path, "*.xml");
                for (int i = 0; i < files.Length; i++)
                {
                    IEtherCATSlaveConfig config = new EtherCATSlaveConfig();
                    EtherCATSlaveInfo followCraftInfo = config.GetDeviceInfo(files[i], true, true);
                    if (followCraftInfo == null)
                    {
                        LogHelper.LogError(string.Format("Ecat Slave File:{0},Parse Failed", files[i]));
                    }
                    else
                    {
                        GlobalEtherCAT.EtherCATSlavesInfo.Add(followCraftInfo);
                        if (followCraftInfo.VendorId == ConstantECAT.VendorIdBraneza)
                        {
                            // Captures the text inside the first pair of parentheses: "Follow
                            // (InoAB12)" gives "AB12" once the "Ino" prefix is dropped. A name
                            // with no parentheses is kept whole, and unlike mech units no "_1Axis"
                            // suffix is added.
                            Regex regex = new Regex(@"\(([^)]*)\)");
                            Match match = regex.Match(followCraftInfo.name);
                            if (match.Success)
                            {
                                if (match.Groups.Count == 0)
                                {
                                    return;
                                }
                                string innerName = match.Groups[1].Value;
                                followCraftInfo.name = innerName.StartsWith("Ino") ? innerName.Substring("Ino".Length) : innerName;
                            }
                            AddEtherCATNode(followCraftInfo, files[i], branezaSlaveNode, portNo, true, fileParser);
                        }
                    }
                }
                path = Path.Combine(startupPath, ComDataPath.EcatSlaveDeviceThirdParty);
                files = Directory.GetFiles(path, "*.xml");
                // Third-party files are not filtered by vendor id or init commands. Every parsed
                // one gets a leaf, grouped by vendor id because bBranezaDevice is false.
                for (int i = 0; i < files.Length; i++)
                {
                    IEtherCATSlaveConfig config = new EtherCATSlaveConfig();
                    EtherCATSlaveInfo deviceInfo = config.GetDeviceInfo(files[i], true, true);
                    if (deviceInfo == null)
                    {
                        LogHelper.LogError(string.Format("Ecat Slave File:{0},Parse Failed", files[i]));
                    }
                    else
                    {
                        GlobalEtherCAT.EtherCATSlavesInfo.Add(deviceInfo);
                        AddEtherCATNode(deviceInfo, files[i], theThirdParySlaveNode, portNo, false, fileParser);
                    }
                }
            }
        }

        /// <summary>
        /// Find searches the whole subtree below parentnNode by Name, so an existing node with that
        /// key is reused as the group (only the first match is taken); otherwise a new group is
        /// created. Device leaves are always new, so two files with the same name give two leaves.
        /// ImageIndex 0, 1 and 2 mark root or port nodes, group nodes and device leaves throughout
        /// this class.
        /// </summary>
        private static void AddEtherCATNode(EtherCATSlaveInfo etherCATDevInfo, string sFilePath, TreeNode parentnNode, int nPortNo, bool bBranezaDevice, IConfigDevTreeFileParser fileParser)
        {
            TreeNode groupNode = null;
            TreeNode deviceNode = null;
            // Stays EtherCAT_Unkown for third-party devices. Only the Braneza branch looks up a
            // type from the product code, and this value reaches both the tag and GlobalData.
            ECATDevType ecatDevType = ECATDevType.EtherCAT_Unkown;
            if (!bBranezaDevice)
            {
                TreeNode[] nodeArray = parentnNode.Nodes.Find(etherCATDevInfo.VendorId, true);
                if ((nodeArray == null) || (nodeArray.Length == 0))
                {
                    groupNode = new TreeNode();
                    // The group text is the vendor id parsed as a decimal Int64 and shown in hex,
                    // while Name keeps the original string that Find matches on: "1234" is shown
                    // as "4D2".
                    groupNode.Text = Convert.ToInt64(etherCATDevInfo.VendorId).ToString("X");
                    groupNode.Name = etherCATDevInfo.VendorId;
                    groupNode.ImageIndex = 1;
                    groupNode.SelectedImageIndex = 1;
                    parentnNode.Nodes.Add(groupNode);
                }
                else
                {
                    groupNode = nodeArray[0];
                }
                deviceNode = new TreeNode();
                deviceNode.ImageIndex = 2;
                deviceNode.SelectedImageIndex = 2;
                groupNode.Nodes.Add(deviceNode);
                deviceNode.Text = etherCATDevInfo.name;
                deviceNode.Name = etherCATDevInfo.name;
            }
            else
            {
                // Groups by product type name, so devices from different folders with the same
                // type share one group node.
                EtherCATTypeModel productTypeName = EtherCATHelper.GetProductTypeName(etherCATDevInfo.productCode.ToString());
                ecatDevType = productTypeName.ECATDevType;
                string productTypeStr = productTypeName.ProductTypeName;
                TreeNode[] nodeArray = parentnNode.Nodes.Find(productTypeStr, true);
                if ((nodeArray == null) || (nodeArray.Length == 0))
                {
                    groupNode = new TreeNode();
                    groupNode.Text = productTypeStr;
                    groupNode.Name = productTypeStr;
                    groupNode.ImageIndex = 1;
                    groupNode.SelectedImageIndex = 1;
                    parentnNode.Nodes.Add(groupNode);
                }
                else
                {
                    groupNode = nodeArray[0];
                }
                deviceNode = new TreeNode();
                deviceNode.ImageIndex = 2;
                deviceNode.SelectedImageIndex = 2;
                groupNode.Nodes.Add(deviceNode);
                deviceNode.Text = etherCATDevInfo.name;
                deviceNode.Name = etherCATDevInfo.name;
            }
            // The tag carries the protocol, parser, source file, port number and product data.
            // With several ports, the port number is what tells apart leaves built from the same
            // file under different port nodes.
            deviceNode.Tag = new NetworkEtherCATTag(HwDevType.HDV_ETHERCAT_MODULE, "Ethercat_protocol", fileParser, sFilePath, CommunicationPortType.CPT_ETHERCAT_NET_PORT, nPortNo, etherCATDevInfo.productCode.ToString(), etherCATDevInfo.name, ecatDevType);
            string toolTip = "Name: " + etherCATDevInfo.name + "\n";
            toolTip = toolTip + "Vendor: " + etherCATDevInfo.productCode.ToString() + "\n";
            deviceNode.ToolTipText = toolTip;
            // Called once per leaf, so with N ports AddDeviceCustomInfo is called N times for each
            // displayed device file.
            GlobalData.AddDeviceCustomInfo(new SlaveDeviceCustomInfo { 
                DeviceName = etherCATDevInfo.name,
                EdsFilePath = sFilePath,
                ProductCode = etherCATDevInfo.productCode,
                ECATDevType = ecatDevType,
                BusType = BusMsType.EtherCAT_Slave
            });
        }

        public static void InitEtherCATNode(System.Windows.Forms.TreeView treeView, ICpuModule cpuModule, IConfigDevTreeFileParser fileParser)
        {
            // Called before any folder is read. The first port pass relies on this call, as only
            // later passes call it again.
            GlobalEtherCAT.InitDictionary();
            // Searches top-level nodes only and removes just the first match, so a rebuild
            // replaces an earlier EtherCAT root instead of adding a second one.
            TreeNode[] nodeArray = treeView.Nodes.Find(ComConst.TREE_NODE_ECAT_PROT, false);
            if (nodeArray.Length != 0)
            {
                treeView.Nodes.Remove(nodeArray[0]);
            }
            TreeNode etherCATNode = new TreeNode();
            etherCATNode.Text = ComConst.TREE_NODE_ECAT_PROT;
            etherCATNode.Name = ComConst.TREE_NODE_ECAT_PROT;
            etherCATNode.Tag = null;
            etherCATNode.ImageIndex = 0;
            etherCATNode.SelectedImageIndex = 0;
            treeView.Nodes.Add(etherCATNode);
            TreeNode branezaSlaveNode = new TreeNode();
            branezaSlaveNode.Text = ComConst.BRANEZA;
            branezaSlaveNode.Name = ComConst.BRANEZA;
            branezaSlaveNode.Tag = null;
            branezaSlaveNode.ImageIndex = 1;
            branezaSlaveNode.SelectedImageIndex = 1;
            etherCATNode.Nodes.Add(branezaSlaveNode);
            TreeNode thirdPartySlaveNode = new TreeNode();
            thirdPartySlaveNode.Text = ComConst.THE_THIRD_PARTY_COMPANY;
            thirdPartySlaveNode.Name = ComConst.THE_THIRD_PARTY_COMPANY;
            thirdPartySlaveNode.Tag = null;
            thirdPartySlaveNode.ImageIndex = 1;
            thirdPartySlaveNode.SelectedImageIndex = 1;
            etherCATNode.Nodes.Add(thirdPartySlaveNode);
            ElectricInterface[] electricInterFaceArray = cpuModule.ElectricInterFaceArray;
            int nTotalInterfaceNum = 0;
            // If several interfaces are EtherCAT ports, the last one's count wins. With none, the
            // count stays 0, the port loop runs no passes, and the root keeps only the two empty
            // group nodes with no files read.
            foreach (ElectricInterface electricInterface in electricInterFaceArray)
            {
                if (electricInterface.interfaceType == CommunicationPortType.CPT_ETHERCAT_NET_PORT)
                {
                    nTotalInterfaceNum = electricInterface.nTotalInterfaceNum;
                }
            }
            // A single port puts devices straight under the two group nodes with port number 0,
            // and no per-port node is created.
            if (nTotalInterfaceNum == 1)
            {
                addEtherCATNode(branezaSlaveNode, thirdPartySlaveNode, 0, fileParser);
            }
            else
            {
                // Each port pass reloads every folder into its own two group nodes under the
                // port node, and its device leaves are tagged with that pass's port number.
                for (int i = 0; i < nTotalInterfaceNum; i++)
                {
                    TreeNode portNode = new TreeNode();
                    // These port nodes carry no Name and no Tag. The devices are placed under
                    // them.
                    portNode.Text = "ECAT_" + i.ToString();
                    portNode.Tag = null;
                    portNode.ImageIndex = 0;
                    portNode.SelectedImageIndex = 0;
                    etherCATNode.Nodes.Add(portNode);
                    // On the first pass the two group nodes are taken off the root so that only
                    // port nodes remain below it. They are still used afterwards as clone sources.
                    if (i == 0)
                    {
                        etherCATNode.Nodes.Remove(branezaSlaveNode);
                        etherCATNode.Nodes.Remove(thirdPartySlaveNode);
                    }
                    else
                    {
                        // Each pass reads every folder again, so the lists it fills are emptied
                        // first and hold each device once.
                        GlobalEtherCAT.InitDictionary();
                    }
                    // Clone copies Text, Name and image indexes. The templates never receive
                    // children, so each port starts with two empty groups whose Names match the
                    // keys Find uses.
                    TreeNode portBranezaNode = (TreeNode)branezaSlaveNode.Clone();
                    TreeNode portThirdPartyNode = (TreeNode)thirdPartySlaveNode.Clone();
                    portNode.Nodes.Add(portBranezaNode);
                    portNode.Nodes.Add(portThirdPartyNode);
                    // The pass index becomes the port number stored in every leaf tag built under
                    // this port node.
                    addEtherCATNode(portBranezaNode, portThirdPartyNode, i, fileParser);
                }
            }
        }
    }
}
