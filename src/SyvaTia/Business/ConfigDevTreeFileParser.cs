/*
 * Answers lookups against a device tree description XML that the private constructor loads once
 * into a static document, reached only through the lazily created instance from GetInstance.
 * Lookups cover the device type names of a module kind, a device's description, picture name and
 * identification, a CPU's buses, its configuration list and its electrical interfaces. Most build
 * an XPath of the form "//name", take the first matching element, read children such as dev_type,
 * dev_id and dev_version, and turn any exception, whether from a missing node or an unparsable
 * number, into a null result. Overloads taking a DeviceIdentification first map it to a CPU
 * element name through FindCPUModelName.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using SyvaTia.Model;
using SyvaTia.IBusiness;

namespace SyvaTia.Business
{
    public class ConfigDevTreeFileParser : IConfigDevTreeFileParser
    {
        /// <summary>
        /// Created by the first GetInstance call and returned by every later one.
        /// </summary>
        private static ConfigDevTreeFileParser _instance;
        /// <summary>
        /// Static and assigned only in the constructor; every lookup reads this one document.
        /// </summary>
        private static XmlDocument _deviceTreeDescriptioinXml;

        /// <summary>
        /// Stored for callers; no lookup here reads it.
        /// </summary>
        private string _nwModuleName = string.Empty;

        private ConfigDevTreeFileParser()
        {
            // The file name is resolved against the process's current working directory, not the
            // executable's folder, so the file is found only when the process runs from the folder
            // that holds it.
            string sDevTreeFilePath = System.IO.Path.Combine(Environment.CurrentDirectory, ComDataPath.DevTreeXml);

            try
            {
                // The document object exists before Load runs, so when loading fails the exception
                // is caught and the field keeps an empty document; later lookups then find no
                // nodes and return null instead of this constructor failing.
                _deviceTreeDescriptioinXml = new XmlDocument();
                _deviceTreeDescriptioinXml.Load(sDevTreeFilePath);
            }
            catch (Exception e)
            {
                string sError = e.Message;
            }


        }

        public string NwModuleName
        {
            get { return _nwModuleName; }
            set { _nwModuleName = value; }
        }

        /// <summary>
        /// The first call runs the constructor and thus loads the XML; later calls return the same
        /// object without reloading.
        /// </summary>
        public static ConfigDevTreeFileParser GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ConfigDevTreeFileParser();
            }
            return _instance;
        }

        public Model.CANopenDeviceInfo GetControllerDeviceInfo()
        {
            // The first CPU type name in document order is taken as the controller; with none
            // found the name is empty, so the identification and description lookups both return
            // null, DeviceType and Version fall back to empty strings and Description stays null.
            string[] sCpuNames = GetSpecialDeviceTypes(Model.HwDevType.HDV_CPU);
            string sName = (sCpuNames == null || sCpuNames.Length == 0) ? string.Empty : sCpuNames[0];
            Model.DeviceIdentification devID = GetDeviceIdentification(sName);

            Model.CANopenDeviceInfo info = new Model.CANopenDeviceInfo()
            {
                Description = GetDeviceDescription(sName),
                ProductName = sName,
                DeviceType = devID != null ? devID.Type.ToString() : string.Empty,
                Version = devID != null ? devID.Version : string.Empty
            };

            return info;
        }

        public string[] GetSpecialDeviceTypes(Model.HwDevType dt)
        {
            try
            {
                string sPath = "";
                // Each module kind maps to the device_type element inside its own section; any
                // other kind leaves the path empty, and an exception from the select or a missing
                // node ends in null.
                switch (dt)
                {
                    case HwDevType.HDV_CANOPEN_MODULE:
                        sPath = "//canopen_module/device_type";
                        break;
                    case HwDevType.HDV_DP_MODULE:
                        sPath = "//dp_module/device_type";
                        break;
                    case HwDevType.HDV_ETHERCAT_MODULE:
                        sPath = "//ethercat_module/device_type";
                        break;
                    case HwDevType.HDV_CPU:
                        sPath = "//CPU/device_type";
                        break;
                    case HwDevType.HDV_IRLINK_MODULE:
                        sPath = "//irlink_module/device_type";
                        break;
                }


                XmlNode node = _deviceTreeDescriptioinXml.SelectSingleNode(sPath);

                // Each child's element name is one device type name, e.g. a device_type element
                // with children A and B yields A and B in that order; a missing node leaves node
                // null and the catch returns null.
                string[] sNameList = new string[node.ChildNodes.Count];
                int nCnt = 0;
                foreach (XmlNode n in node.ChildNodes)
                {
                    sNameList[nCnt] = n.Name;
                    nCnt = nCnt + 1;
                }

                return sNameList;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public string GetDeviceDescription(string strDevName)
        {
            try
            {
                // Selects the first element with this name anywhere in the document, at any depth.
                string sPath = "//" + strDevName;
                // A missing device makes the select return null, and the resulting exception is
                // caught and returned as null.
                XmlNodeList childNodeList = _deviceTreeDescriptioinXml.SelectSingleNode(sPath).ChildNodes;
                foreach (XmlNode n in childNodeList)
                {
                    // The first child named description supplies the text; a device without one
                    // yields null.
                    if (n.Name.Equals("description"))
                    {
                        return n.InnerText;
                    }
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public string GetDevicePictureName(string strDevName)
        {
            try
            {
                string sPath = "//" + strDevName;
                XmlNodeList childNodeList = _deviceTreeDescriptioinXml.SelectSingleNode(sPath).ChildNodes;
                foreach (XmlNode n in childNodeList)
                {
                    // The first child named picture_name supplies the text; a device without one,
                    // or a missing device, yields null.
                    if (n.Name.Equals("picture_name"))
                    {
                        return n.InnerText;
                    }
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        //获取一个设备的ID信息
        public Model.DeviceIdentification GetDeviceIdentification(string strDeviceName)
        {
            try
            {
                string sPath = "//" + strDeviceName;
                XmlNode node = _deviceTreeDescriptioinXml.SelectSingleNode(sPath);
                // Filled from the dev_type, dev_id and dev_version children; absent children leave
                // those members at their defaults, while a missing device or a dev_type that
                // int.Parse rejects makes the whole lookup return null.
                DeviceIdentification di = new DeviceIdentification();
                di.DeviceName = node.Name;
                foreach (XmlNode n in node.ChildNodes)
                {
                    if (n.Name.Equals("dev_type"))
                    {
                        di.Type = int.Parse(n.InnerText);
                    }
                    else if (n.Name.Equals("dev_id"))
                    {
                        di.Id = n.InnerText;
                    }
                    else if (n.Name.Equals("dev_version"))
                    {
                        di.Version = n.InnerText;
                    }
                }

                return di;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 车控的物理接口按照cpu的类型确定
        /// 不同的Bus的支持相见
        /// </summary>
        public Model.BusDescriptioin[] GetSpecialCpuBusDescription(string sCpuName)
        {
            try
            {
                string sPath = "//" + sCpuName;
                // Only the first bus_field child of the CPU element is read, and each of its
                // children describes one bus; a CPU element without a bus_field yields null.
                XmlNodeList indexNodeList = _deviceTreeDescriptioinXml.SelectSingleNode(sPath).ChildNodes;

                foreach (XmlNode n in indexNodeList)
                {
                    if (n.Name.Equals("bus_field"))
                    {
                        int cnt = 0;
                        BusDescriptioin[] busDesp = new BusDescriptioin[n.ChildNodes.Count];
                        foreach (XmlNode node in n.ChildNodes)
                        {
                            busDesp[cnt] = new BusDescriptioin(DevBusType.DBT_CANOPEN, CommunicationPortType.CPT_CAN_PORT);

                            // Each bus child must carry bus_type, interface_type, showNetwork and
                            // both_support_master_slave attributes; the numbers are cast straight
                            // to the enums, e.g. bus_type 1 becomes (DevBusType)1, and a missing
                            // attribute or bad value throws, so the catch discards the whole array
                            // and returns null.
                            busDesp[cnt].BusType = (DevBusType)int.Parse(node.Attributes["bus_type"].Value);
                            busDesp[cnt].ElectricInterfaceType = (CommunicationPortType)int.Parse(node.Attributes["interface_type"].Value);

                            // bool.Parse accepts true or false in any letter case; other text
                            // throws.
                            bool bShowNetwork = bool.Parse(node.Attributes["showNetwork"].Value);
                            busDesp[cnt].IsShowNetwork = bShowNetwork;

                            bool bIsSupportMasterSlave = bool.Parse(node.Attributes["both_support_master_slave"].Value);
                            busDesp[cnt].IsSupportMasterSlave = bIsSupportMasterSlave;
                            //set default device identify
                            DeviceIdentification defaultDevID = new DeviceIdentification();
                            defaultDevID.DeviceName = node.Name;
                            // A bus with a single mode reads that mode from
                            // default_comnunicate_mode: exactly "master" gives CM_MASTER, any
                            // other value gives CM_SALVE; its identification comes from the bus
                            // element's own children.
                            if (!bIsSupportMasterSlave)
                            {
                                string sDefaultModeValue = node.Attributes["default_comnunicate_mode"].Value;
                                if (sDefaultModeValue.Equals("master"))
                                {
                                    busDesp[cnt].CurrentCommMode = CommunicationMode.CM_MASTER;
                                }
                                else
                                {
                                    busDesp[cnt].CurrentCommMode = CommunicationMode.CM_SALVE;
                                }

                                foreach (XmlNode identifyNode in node.ChildNodes)
                                {
                                    if (identifyNode.Name.Equals("dev_type"))
                                    {
                                        defaultDevID.Type = int.Parse(identifyNode.InnerText);
                                    }
                                    else if (identifyNode.Name.Equals("dev_id"))
                                    {
                                        defaultDevID.Id = identifyNode.InnerText;
                                    }
                                    else
                                    {
                                        // Any child other than dev_type or dev_id is taken as the
                                        // version, so with several such children the last one
                                        // wins.
                                        defaultDevID.Version = identifyNode.InnerText;
                                    }
                                }
                            }
                            else
                            {

                                // A bus that supports both modes starts as master and takes its
                                // identification from the first master_identify child;
                                // slave_identify is not read here.
                                busDesp[cnt].CurrentCommMode = CommunicationMode.CM_MASTER;

                                foreach (XmlNode modeNode in node.ChildNodes)
                                {
                                    if (modeNode.Name.Equals("master_identify"))
                                    {
                                        foreach (XmlNode identifyNode in modeNode.ChildNodes)
                                        {
                                            if (identifyNode.Name.Equals("dev_type"))
                                            {
                                                defaultDevID.Type = int.Parse(identifyNode.InnerText);
                                            }
                                            else if (identifyNode.Name.Equals("dev_id"))
                                            {
                                                defaultDevID.Id = identifyNode.InnerText;
                                            }
                                            else
                                            {
                                                defaultDevID.Version = identifyNode.InnerText;
                                            }
                                        }

                                        break;
                                    }
                                }
                            }

                            // An identification is attached even when no identifying children were
                            // found, holding only the bus element's name.
                            busDesp[cnt].DevIdentification = defaultDevID;
                            cnt = cnt + 1;
                        }

                        return busDesp;
                    }
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public Model.DeviceIdentification[] GetCpuConfigDeviceIdentifiList(string sCpuType)
        {
            try
            {
                // Reads the configuration_list under the CPU element; each non-comment child is
                // one device that this CPU type can be configured with.
                string sPath = "//" + sCpuType + "/configuration_list";
                XmlNodeList configNodeList = _deviceTreeDescriptioinXml.SelectSingleNode(sPath).ChildNodes;

                // The array is sized for every child node, comments included; comments are skipped
                // below and the array is trimmed afterwards, e.g. five children with one comment
                // yield four entries.
                Model.DeviceIdentification[] deviceIdentificationList = new Model.DeviceIdentification[configNodeList.Count];
                int cnt = 0;
                foreach (XmlNode n in configNodeList)
                {
                    if (n.NodeType == XmlNodeType.Comment)
                    {
                        continue;
                    }

                    // The entry's name is the child's element name, and only dev_type, dev_id and
                    // dev_version children fill it.
                    deviceIdentificationList[cnt] = new Model.DeviceIdentification();
                    deviceIdentificationList[cnt].DeviceName = n.Name;
                    foreach (XmlNode node in n.ChildNodes)
                    {
                        if (node.Name.Equals("dev_type"))
                        {
                            deviceIdentificationList[cnt].Type = int.Parse(node.InnerText);
                        }
                        else if (node.Name.Equals("dev_id"))
                        {
                            deviceIdentificationList[cnt].Id = node.InnerText;
                        }
                        else if (node.Name.Equals("dev_version"))
                        {
                            deviceIdentificationList[cnt].Version = node.InnerText;
                        }
                    }

                    cnt = cnt + 1;
                }

                if (cnt < deviceIdentificationList.Length)
                {
                    Array.Resize(ref deviceIdentificationList, cnt);
                }

                return deviceIdentificationList;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public ElectricInterface[] GetCpuElectricalInterface(string sCpuName)
        {
            try
            {
                string sPath = "//" + sCpuName;
                // Only the first electrical_interface child is used; a CPU without one yields
                // null.
                XmlNodeList indexNodeList = _deviceTreeDescriptioinXml.SelectSingleNode(sPath).ChildNodes;

                foreach (XmlNode n in indexNodeList)
                {
                    if (n.Name.Equals("electrical_interface"))
                    {
                        int cnt = 0;
                        // Each child gives a port type from its interface_type attribute and the
                        // number of such ports from its text, e.g. interface_type 2 with text 4
                        // becomes (CommunicationPortType)2 with nTotalInterfaceNum 4.
                        ElectricInterface[] electricInterface = new ElectricInterface[n.ChildNodes.Count];
                        foreach (XmlNode node in n.ChildNodes)
                        {
                            electricInterface[cnt] = new ElectricInterface();

                            electricInterface[cnt].interfaceType = (CommunicationPortType)int.Parse(node.Attributes["interface_type"].Value);
                            electricInterface[cnt].nTotalInterfaceNum = int.Parse(node.InnerText);

                            cnt = cnt + 1;
                        }

                        return electricInterface;
                    }
                }

                return null;

            }
            catch (Exception)
            {
                return null;
            }

        }

        public BusDescriptioin[] GetSpecialCpuBusDescription(DeviceIdentification di)
        {
            // When no CPU matches, the name is null, the other overload builds the path "//" from
            // it, the select fails and null is returned through its catch.
            string sCpuName = FindCPUModelName(di);
            return GetSpecialCpuBusDescription(sCpuName);
        }

        public Model.DeviceIdentification GetSpecialIoModuleIentificaion(Model.HwDevType parentDeviceType, string sDevName)
        {
            try
            {
                string sDevPath = null;
                Model.DeviceIdentification di = new Model.DeviceIdentification();

                switch (parentDeviceType)
                {
                    case Model.HwDevType.HDV_CPU:
                        sDevPath = "//CPU/*/*/";
                        break;
                    case Model.HwDevType.HDV_DP_MODULE://DP BusType IO List. 
                        sDevPath = "//dp_module/*/*/";
                        break;
                    case Model.HwDevType.HDV_ETHERCAT_MODULE://EtherCat BusType IO List.
                        sDevPath = "//ethercat_module/*/*/";
                        break;
                    case Model.HwDevType.HDV_CANOPEN_MODULE://Canopen BusType IO List.
                        sDevPath = "//canopen_module/*/*/";
                        break;
                    case Model.HwDevType.HDV_IRLINK_MODULE:
                        sDevPath = "//irlink_module/*/*/";
                        break;
                }

                // When nothing matches, an empty identification is returned rather than null; null
                // comes only from an exception such as a non-numeric dev_type.
                if (_deviceTreeDescriptioinXml.SelectSingleNode(sDevPath + sDevName) != null)
                {
                    di.DeviceName = _deviceTreeDescriptioinXml.SelectSingleNode(sDevPath + sDevName).Name;
                    XmlNodeList childNodeList = _deviceTreeDescriptioinXml.SelectSingleNode(sDevPath + sDevName).ChildNodes;

                    foreach (XmlNode n in childNodeList)
                    {
                        if (n.Name.Equals("dev_type"))
                        {
                            di.Type = int.Parse(n.InnerText);
                        }
                        else if (n.Name.Equals("dev_id"))
                        {
                            di.Id = n.InnerText;
                        }
                        else if (n.Name.Equals("dev_version"))
                        {
                            di.Version = n.InnerText;
                        }
                    }
                }

                return di;

            }
            catch (Exception)
            {
                return null;
            }
        }

        public DeviceIdentification GetBusDeviceIdentification(CommunicationMode cm, DeviceIdentification di, string sBusName)
        {
            // An unmatched CPU gives a null name, and the private overload then returns null
            // through its catch.
            string sCpuName = FindCPUModelName(di);
            return GetBusDeviceIdentification(cm, sCpuName, sBusName);
        }

        private DeviceIdentification GetBusDeviceIdentification(CommunicationMode cm, string sCpuName, string sBusName)
        {
            try
            {
                // The result always carries the requested bus name; only its type, id and version
                // come from the XML.
                DeviceIdentification di = new DeviceIdentification();
                di.DeviceName = sBusName;

                // Every bus_field child of the CPU element is searched for a child named sBusName;
                // its both_support_master_slave attribute decides where the identification comes
                // from, and both tests compare the exact text "true" or "false", so other
                // spellings such as True match neither branch.
                string sPath = "//" + sCpuName;
                XmlNodeList indexNodeList = _deviceTreeDescriptioinXml.SelectSingleNode(sPath).ChildNodes;
                foreach (XmlNode n in indexNodeList)
                {
                    if (n.Name.Equals("bus_field"))
                    {

                        foreach (XmlNode node in n.ChildNodes)
                        {
                            //need to judge master/slave
                            if (node.Name.Equals(sBusName) && node.Attributes["both_support_master_slave"].Value.Equals("true"))
                            {
                                // For a mode other than master or slave, or when the matching
                                // identify child is absent, the search moves on and may end in
                                // null.
                                if (cm == CommunicationMode.CM_MASTER)
                                {
                                    foreach (XmlNode n4 in node.ChildNodes)
                                    {
                                        if (n4.Name == "master_identify")
                                        {
                                            foreach (XmlNode n5 in n4.ChildNodes)
                                            {
                                                if (n5.Name.Equals("dev_type"))
                                                {
                                                    di.Type = int.Parse(n5.InnerText);
                                                }
                                                else if (n5.Name.Equals("dev_id"))
                                                {
                                                    di.Id = n5.InnerText;
                                                }
                                                else
                                                {
                                                    // Any child other than dev_type or dev_id sets
                                                    // Version.
                                                    di.Version = n5.InnerText;
                                                }
                                            }

                                            return di;
                                        }
                                    }
                                }
                                else if (cm == CommunicationMode.CM_SALVE)
                                {
                                    foreach (XmlNode n4 in node.ChildNodes)
                                    {
                                        if (n4.Name == "slave_identify")
                                        {
                                            foreach (XmlNode n5 in n4.ChildNodes)
                                            {
                                                if (n5.Name.Equals("dev_type"))
                                                {
                                                    di.Type = int.Parse(n5.InnerText);
                                                }
                                                else if (n5.Name.Equals("dev_id"))
                                                {
                                                    di.Id = n5.InnerText;
                                                }
                                                else
                                                {
                                                    di.Version = n5.InnerText;
                                                }
                                            }

                                            return di;
                                        }
                                    }
                                }

                            }
                            else if (node.Name.Equals(sBusName) && node.Attributes["both_support_master_slave"].Value.Equals("false"))
                            {
                                // A single-mode bus keeps its identification directly in its own
                                // children.
                                foreach (XmlNode n2 in node.ChildNodes)
                                {
                                    if (n2.Name.Equals("dev_type"))
                                    {
                                        di.Type = int.Parse(n2.InnerText);
                                    }
                                    else if (n2.Name.Equals("dev_id"))
                                    {
                                        di.Id = n2.InnerText;
                                    }
                                    else
                                    {
                                        di.Version = n2.InnerText;
                                    }
                                }

                                return di;
                            }
                        }
                    }
                }

                // Reached when no bus element with this name has a recognised attribute value.
                return null;

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 查询PowerPcb所属的CPU类型
        /// </summary>
        /// <returns></returns>
        private string FindCPUModelName(DeviceIdentification di)
        {
            bool bTypeDetect = false;
            bool bIdDetect = false;
            // Walks each CPU entry under //CPU/device_type and returns the element name of the
            // first whose dev_type and dev_id both equal those in di; there is no catch here, so a
            // dev_type that int.Parse rejects, or a null di, throws to the caller.
            XmlNode cpuTypeNode = _deviceTreeDescriptioinXml.SelectSingleNode("//CPU/device_type");
            if (cpuTypeNode == null)
            {
                return null;
            }
            XmlNodeList indexNodeList = cpuTypeNode.ChildNodes;

            foreach (XmlNode n in indexNodeList)
            {
                // The flags are reset for every entry so that one entry's type and another entry's
                // id can never combine into a match.
                bTypeDetect = false;
                bIdDetect = false;
                foreach (XmlNode node in n.ChildNodes)
                {
                    if (node.Name.Equals("dev_type"))
                    {
                        if (di.Type == int.Parse(node.InnerText))
                        {
                            bTypeDetect = true;
                        }
                    }
                    else if (node.Name.Equals("dev_id"))//ID check.
                    {
                        if (di.Id == node.InnerText)
                        {
                            bIdDetect = true;
                        }
                    }
                }

                if (bTypeDetect & bIdDetect)//check if their identification are matching.
                {
                    return n.Name;
                }
            }

            return null;
        }

    }

}
