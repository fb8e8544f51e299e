/*
 * Holds the CANopen master configuration as shared static state: scanned slave device infos, a
 * sorted list of slave node IDs, a per-node list of SDO rows and a per-node set of RPDO/TPDO
 * definitions. It also tracks which fieldbus IO bytes are in use, through GlobalData. PDO mapping
 * edits update both the PDO model and the SDO rows that describe it: the mapping object rows
 * (0x16xx/0x1Axx) and the communication parameter sub 1 (COB-ID) and sub 2 (transmission type). A
 * node ID change has to be pushed through the ID list, the SDO values and the PDO COB-IDs
 * separately. ClearCANopen resets everything.
 */
namespace DralaRa.CANopen
{
    using SyvaTia.Business;
    using SyvaTia.Model;
    using Braneza.DralaRaLab.BLL.Helper;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// 全局资源处理类
    /// </summary>
    public class GlobalCANopen
    {
        public static CANopenDeviceInfo ControllerDeviceInfos;
        //CANOpen主站
        public static int MasterNodeId = 0x3F;

        /// <summary>
        /// Static field initializers run in textual order, so nodeID takes MasterNodeId's value
        /// 0x3F (63) at type initialization. The int is copied, so later changes to MasterNodeId do
        /// not reach this object.
        /// </summary>
        public static CANopenMaster CanOpenMaster = new CANopenMaster
        {
            nodeID = MasterNodeId,
            baudrate = "500000"
        };

        public static List<CANopenEmcyError> CanOpenEmcyErrors = new List<CANopenEmcyError>();
        //扫描从站信息
        public static List<CANopenDeviceInfo> CanOpenDeviceInfos = new List<CANopenDeviceInfo>();

        /// <summary>
        /// Null items are ignored. When an entry with the same NodeID already exists, the first one
        /// stays and the new item is dropped.
        /// </summary>
        public static void AddDeviceInfo(CANopenDeviceInfo item)
        {
            if (item == null) return;
            if (!CanOpenDeviceInfos.Exists(d => d.NodeID == item.NodeID)) CanOpenDeviceInfos.Add(item);
        }

        public static void DeleteDeviceInfo(int nodeId)
        {
            CanOpenDeviceInfos.RemoveAll(d => d.NodeID == nodeId);
        }

        /// <summary>
        /// Renumbers only the first entry with oldNodeId. It does not check whether newNodeId is
        /// already taken.
        /// </summary>
        public static void UpdateDeviceInfo(int oldNodeId, int newNodeId)
        {
            var item = CanOpenDeviceInfos.Where(d => d.NodeID == oldNodeId).FirstOrDefault();
            if (item != null) item.NodeID = newNodeId;
        }

        //CANOpen从站ID
        public static List<int> SlavesCANopenNodeIDs = new List<int>();

        /// <summary>
        /// Node ID 0 is never recorded. The list is re-sorted after each insert because
        /// GetMaxSlaveCANopenNodeId depends on ascending order.
        /// </summary>
        public static void AddSlavesCANopenNodeID(int nodeId)
        {
            if (nodeId == 0) return;
            if (!SlavesCANopenNodeIDs.Contains(nodeId))
            {
                SlavesCANopenNodeIDs.Add(nodeId);
                SlavesCANopenNodeIDs.Sort();
            }
        }

        public static void DeleteSlavesCANopenNodeID(int nodeId)
        {
            if (SlavesCANopenNodeIDs.Contains(nodeId))
                SlavesCANopenNodeIDs.Remove(nodeId);
        }

        /// <summary>
        /// Returns the last ID of the unbroken run that starts at 1, not the largest ID. For
        /// [1,2,3,5] it returns 3; for [1,2,3] it returns 3; for [2,3] it returns 0.
        /// </summary>
        public static int GetMaxSlaveCANopenNodeId()
        {
            if (SlavesCANopenNodeIDs.Count == 0) return 0;
            int nodeId = SlavesCANopenNodeIDs.Max();
            if (nodeId == 0) return nodeId;
            // pIndex is the previous ID in the run, starting from 0, so the first element must be
            // 1 for the run to begin.
            int pIndex = 0;
            foreach (int p in SlavesCANopenNodeIDs)
            {
                if (p - pIndex == 1)
                {
                    pIndex = p;
                }
                else
                {
                    // The first gap ends the search, and nodeId becomes the end of the run before
                    // it. If there is no gap, the loop finishes and Max is returned.
                    nodeId = pIndex;
                    break;
                }
            }
            return nodeId;
        }

        //修改NodeID
        public static void UpdateSlavesCANopenNodeIDs(int curNodeId, int newNodeId)
        {
            // Removes every occurrence of the old ID before the new one is inserted.
            SlavesCANopenNodeIDs.RemoveAll(p => p == curNodeId);
            // Like AddSlavesCANopenNodeID this skips duplicates and keeps the list sorted for the
            // later gap search.
            if (!SlavesCANopenNodeIDs.Contains(newNodeId)) SlavesCANopenNodeIDs.Add(newNodeId);
            SlavesCANopenNodeIDs.Sort();
        }

        //从站SDO
        public static List<CANopenSDO> CANOpenSDOs = new List<CANopenSDO>();

        /// <summary>
        /// Keeps at most one SDO container per node: any container with the same nodeID is replaced
        /// as a whole, including its row list.
        /// </summary>
        public static void AddCANOpenSDO(CANopenSDO model)
        {
            if (CANOpenSDOs.Exists(c => c.nodeID == model.nodeID))
            {
                CANOpenSDOs.RemoveAll(c => c.nodeID == model.nodeID);
            }
            CANOpenSDOs.Add(model);
        }

        /// <summary>
        /// Removes a single matching instance, found through the list's equality check, rather than
        /// every container for that node.
        /// </summary>
        public static void DeleteCANOpenSDO(CANopenSDO model)
        {
            if (CANOpenSDOs.Contains(model))
                CANOpenSDOs.Remove(model);
        }

        public static void DeleteCANOpenSDO(int nodeId)
        {
            CANOpenSDOs.RemoveAll(s => s.nodeID == nodeId);
        }

        /// <summary>
        /// Moves a node's SDO container to a new ID and rebases the row values that depend on the
        /// node ID. These values are found through the device's EDS json under
        /// ComDataPath.FieldBusCfgJsonPath, named after the device's ProductName.
        /// </summary>
        public static void UpdateSDOByNodeId(IniFileProcess iniFileProcess, int curNodeId, int newNodeId)
        {
            var item = CANOpenSDOs.Where(s => s.nodeID == curNodeId).FirstOrDefault();
            if (item == null) return;
            // The ID is changed before the json is looked for, so the container is renamed even
            // when the file or device info is missing and no values are rebased.
            item.nodeID = newNodeId;
            List<EDSModel> models = null;
            var curCanOpenDeviceInfo = iniFileProcess.GetCanOpenDeviceInfo();
            if (curCanOpenDeviceInfo != null)
            {
                var filePath = System.IO.Path.Combine(Environment.CurrentDirectory,
                    ComDataPath.FieldBusCfgJsonPath, curCanOpenDeviceInfo.ProductName + ".json");
                if (System.IO.File.Exists(filePath))
                {
                    models = Newtonsoft.Json.JsonConvert.DeserializeObject<List<EDSModel>>(
                        Braneza.DralaRaLab.BLL.Helper.JsonHelper.ReadDataFromFileNoEncrypt(filePath));
                }
            }
            if (models != null)
            {
                // Keeps only the EDS entries whose default value mentions NODEID,
                // case-insensitively, since these are the values defined relative to the node ID.
                models = models.Where(p => p.DefaultValue.ToUpper().Contains("NODEID")).ToList();
                if (models != null)
                {
                    var sdos = item.SDO;
                    foreach (var sdo in sdos)
                    {
                        // EDS Index has no prefix and SubIndex is two-digit text, so both are
                        // brought to the row's format: "0x"+Index for the index and subIndex
                        // formatted as "00".
                        var data = models.FirstOrDefault(p => "0x" + p.Index == sdo.index && p.SubIndex == sdo.subIndex.ToString("00"));
                        if (data != null)
                        {
                            // Row data is read as hex. The old node ID is taken away and the new
                            // one added, so 0x00000205 with IDs 5→7 becomes 0x207. The result is
                            // then re-padded to size*2 hex digits (8 for size 4) before
                            // AddHexPrefix.
                            int curData = Convert.ToInt32(sdo.data, 16);
                            curData = curData - curNodeId + newNodeId;
                            sdo.data = curData.ToString("X" + (sdo.size * 2).ToString()).AddHexPrefix();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sub 1 gets a text replacement of oldCobId inside its data. Sub 2 is overwritten with
        /// trans. Only the first container for the node is touched.
        /// </summary>
        public static void UpdateSDOByCobIdAndTrans(int nodeId, string index, string oldCobId, string newCobId, string trans)
        {
            var item = CANOpenSDOs.Where(s => s.nodeID == nodeId).FirstOrDefault();
            if (item == null || item.SDO == null) return;
            foreach (var sdo in item.SDO)
            {
                if (sdo.index == index && sdo.subIndex == 1)
                {
                    sdo.data = sdo.data.Replace(oldCobId, newCobId);
                }
                if (sdo.index == index && sdo.subIndex == 2)
                {
                    sdo.data = trans;
                }
            }
        }

        /// <summary>
        /// Returns the live row list, not a copy, so callers that add or remove rows change the
        /// stored configuration directly.
        /// </summary>
        public static List<CANopen_SDO> getSDOData(int nodeId)
        {
            var item = CANOpenSDOs.Where(s => s.nodeID == nodeId).FirstOrDefault();
            if (item == null || item.SDO == null) return null;
            return item.SDO;
        }

        /// <summary>
        /// Looks for the COB-ID row: sub 1 of the given index, with a name starting "cob" or "COB".
        /// It then rewrites that row's valid bits.
        /// </summary>
        public static void UpdateCANopenSDOValid(int nodeId, string index, bool valid, PdoType pdoType)
        {
            var sdos = getSDOData(nodeId);
            if (sdos != null)
            {
                var sdo = sdos.Where(p => p.index == index && p.subIndex == 1 && (p.name.StartsWith("cob")|| p.name.StartsWith("COB"))).FirstOrDefault();
                if (sdo != null)
                {
                    sdo.data=GetPDOEnableOrDisable(sdo.data,valid,pdoType);
                }
            }
        }

        /// <summary>
        /// Sets the CANopen COB-ID flag bits. RPDO: valid clears bit 31, invalid sets it. TPDO:
        /// valid clears bit 31 and sets bit 30, invalid sets both. For example, RPDO 0x00000201
        /// marked invalid becomes 0x80000201.
        /// </summary>
        private static string GetPDOEnableOrDisable(string data, bool valid, PdoType pdoType)
        {
            // Input may be hex or decimal, as decided by CommonProc.IsHexNumber. It is turned into
            // decimal text here so the UInt32 conversions below parse it the same way.
            data = Convert.ToInt64(data, CommonProc.IsHexNumber(data) ? 16 : 10).ToString();
            if (pdoType == PdoType.RPDO)
            {
                if (valid)
                {
                    // The & 0x7FFFFFFF first clears any previous bit 31. This lets a row switch
                    // between states repeatedly without old flags staying set.
                    return (Convert.ToUInt32(data) & 0x7FFFFFFF).ToString("X8").AddHexPrefix();
                }
                return ((Convert.ToUInt32(data) & 0x7FFFFFFF) | 0x80000000).ToString("X8").AddHexPrefix();
            }
            if (valid)
            {
                return ((Convert.ToUInt32(data) & 0x7FFFFFFF) | 0x40000000).ToString("X8").AddHexPrefix();
            }
            return ((Convert.ToUInt32(data) & 0x7FFFFFFF) | 0xC0000000).ToString("X8").AddHexPrefix();
        }

        /// <summary>
        /// Appends one row to a node's list, creating an empty container first if the node has none
        /// yet. Duplicate rows are not checked.
        /// </summary>
        public static void AddCANOpenSDO(int curNodeId, CANopen_SDO item)
        {
            var model = CANOpenSDOs.Where(s => s.nodeID == curNodeId).FirstOrDefault();
            if (model == null) CANOpenSDOs.Add(model = new CANopenSDO { nodeID = curNodeId, SDO = new List<CANopen_SDO>() });
            if (model.SDO != null)
            {
                model.SDO.Add(item);
            }
        }

        /// <summary>
        /// Rows are matched by number, and every row with that number gets all five fields copied
        /// from model. Nodes with no rows are left alone.
        /// </summary>
        public static void UpdateSDO(int nodeId, CANopen_SDO model)
        {
            var obj = CANOpenSDOs.Where(s => s.nodeID == nodeId).FirstOrDefault();
            if (obj == null || obj.SDO == null || obj.SDO.Count == 0) return;
            foreach (CANopen_SDO item in obj.SDO)
            {
                if (item.number == model.number)
                {
                    item.index = model.index;
                    item.subIndex = model.subIndex;
                    item.name = model.name;
                    item.data = model.data;
                    item.size = model.size;
                }
            }
        }

        /// <summary>
        /// Targets the sub 0 row of a mapping index whose name contains "number",
        /// case-insensitively, which holds the count of mapped objects.
        /// </summary>
        public static void UpdateSDONumOfMapped(int nodeId, string index, string count)
        {
            var obj = CANOpenSDOs.Where(s => s.nodeID == nodeId).FirstOrDefault();
            if (obj == null || obj.SDO == null || obj.SDO.Count == 0) return;
            foreach (CANopen_SDO item in obj.SDO)
            {
                if (item.index == index && item.subIndex == 0 && item.name.ToLower().Contains("number"))
                {
                    item.data = count;
                }
            }
        }

        /// <summary>
        /// Removes every row of the node whose number matches. An unknown node is ignored.
        /// </summary>
        public static void DeleteCANOpenSDO(int curNodeId, int number)
        {
            var model = CANOpenSDOs.Where(s => s.nodeID == curNodeId).FirstOrDefault();
            if (model == null) return;
            if (model.SDO != null)
            {
                model.SDO.RemoveAll(p => p.number == number);
            }
        }

        //从站PDO
        public static bool IsAllowDeletePDO = true;

        public static List<CANopenPDO> CANOpenPDOs = new List<CANopenPDO>();

        /// <summary>
        /// For a node already present, only the list matching type (RPDO or TPDO) is replaced and
        /// the other is kept. A new node is added with both lists exactly as given in model.
        /// </summary>
        public static void AddCANOpenPDO(CANopenPDO model, PdoType type)
        {
            var pdo = CANOpenPDOs.Where(p => p.nodeID == model.nodeID).FirstOrDefault();
            if (pdo != null)
            {
                if (type == PdoType.RPDO)
                {
                    pdo.RPDO = model.RPDO;
                }
                else
                {
                    pdo.TPDO = model.TPDO;
                }
            }
            else
            {
                CANOpenPDOs.Add(model);
            }
        }

        /// <summary>
        /// Builds the editable properties view of one PDO. When the COB-ID is hex, its first two
        /// characters (the prefix) are cut off. Inhibit and event times are parsed from text.
        /// </summary>
        public static PDOProperties GetPdoProperty(int nodeId, PdoType pdoType, string index)
        {
            var pdo = getPDO(nodeId, pdoType, index);
            if (pdo == null) return null;
            return new PDOProperties
            {
                COB_ID = CommonProc.IsHexNumber(pdo.cobId) ? pdo.cobId.Substring(2) : pdo.cobId,
                TransmissionType = pdo.transType,
                InhibitTime = Convert.ToInt32(pdo.inhibitTime),
                EventTimer = Convert.ToInt32(pdo.eventTime)
            };
        }

        /// <summary>
        /// Adds one mapped object to a PDO and writes the matching SDO rows. The new mapping row
        /// goes at sub N under the PDO's mapping index, where N is the mapping count after the add.
        /// </summary>
        public static void AddCANopenPDOMap(int nodeId, PdoType pdoType, string index, IOMapping mapping, IniFileProcess iniFileProcess)
        {
            var pdo = getPDO(nodeId, pdoType, index);
            if (pdo == null) return;
            // isAdd is true when the PDO was invalid before this call, meaning this is its first
            // mapping. Only then are the required communication parameter rows created.
            var isAdd=!pdo.valid;
            pdo.valid = true;
            if (pdo.mapParams == null) pdo.mapParams = new List<IOMapping>();
            pdo.mapParams.Add(mapping);
            // mapNum is 1-based because the new mapping was already appended. With three mappings
            // the new row lands at sub 3.
            int mapNum = pdo.mapParams.Count;      
            string mapIndex = pdo.mapModel.index;
            var sdos = getSDOData(nodeId);
            // With no SDO list for the node, the mapping stays recorded and the PDO stays valid,
            // but no SDO rows are written.
            if (sdos == null) return;
            // Looks up the EDS parameter name for this mapping sub-entry. If none is found, the
            // name is left empty.
            var eds = iniFileProcess.GetEDSPDOModel(mapIndex.Substring(2),mapNum.ToString(ComConst.HexTwoCharacters));
            string paraName = eds !=null?eds.ParameterName:string.Empty;
            // Mapping value is object index + sub-index without its prefix + bit length. With a
            // two-digit hex format, index 0x6000, sub 0x01 and 1 byte give 0x60000108. Size is
            // then (10-2)/2 = 4.
            string data =mapping.index + mapping.subIndex.Substring(2) + (mapping.dataSize * 8).ToString(ComConst.HexTwoCharacters);//Mapping索引
            sdos.Add(new CANopen_SDO
            {
                index = mapIndex,
                subIndex = mapNum,
                name = paraName,
                data = data,
                byFrom = 1,
                size = (data.Length - 2) / 2
            });
          
            // Sub 2 (transmission type, default 0x01) and the mapping sub 0 count (0x00) are added
            // only if missing. The sub 1 COB-ID row is always rebuilt from the node ID.
            if (isAdd )
            {
                //pdo数字必须包括 1400sub2 1600 sub0
                //添加1400 Sub2 必选参数
                string para1400sub2 = iniFileProcess.ReadString("1400sub2", "ParameterName", "transmission type");
                if (!sdos.Exists(p => p.index == index && p.subIndex == 2 && p.name == para1400sub2))
                {
                    sdos.Add(new CANopen_SDO 
                    { 
                        index = index,
                        subIndex =2,
                        name = para1400sub2,
                        data ="0x01",
                        byFrom =1,
                        size=1 
                    });
                }

                //1600 Sub0 必选参数
                string para1600sub0 = iniFileProcess.ReadString("1600sub0", "ParameterName", "number of mapped objects");
                // The count row sits on the mapping object, not the communication object, so its
                // index is derived from the PDO index: 0x1400 → 0x1600 for RPDO.
                string mapIndex1600sub0 = GetMapindexFromPdoIndex(index,pdoType);
                if (!sdos.Exists(p => p.index == mapIndex1600sub0 && p.subIndex == 0 && p.name == para1600sub0))
                {
                    sdos.Add(new CANopen_SDO
                    {
                        index = mapIndex1600sub0,
                        subIndex = 0,
                        name =para1600sub0,
                        data ="0x00",
                        byFrom = 1,
                        size = 1
                    });
                }

                //添加1400 Sub1
                string para1400sub1 = iniFileProcess.ReadString("1400sub1", "ParameterName", "COB-ID");
                // COB-ID is computed from the PDO index without its prefix and the node ID.
                var cobData = "0x" + iniFileProcess.GetPdoCobId(index.Substring(2), nodeId);
                if (sdos.Exists(p => p.index == index && p.subIndex == 1 && p.name == para1400sub1))
                {
                    // Any earlier COB-ID row is dropped so the row below is the only sub 1 for
                    // this index.
                    sdos.RemoveAll(p => p.index == index && p.subIndex == 1 && p.name == para1400sub1);
                }
                var cobSDO= new CANopen_SDO
                {
                    index = index,
                    subIndex = 1,
                    name = para1400sub1,
                    data = CANopenSlaverHelper.FormatSDOValue(cobData, "32"),
                    byFrom = 1,
                    size = 4
                };
                // Formatting to 32 bits comes first, then the valid flags, so a new PDO starts
                // with its COB-ID marked valid.
                cobSDO.data = GetPDOEnableOrDisable(cobSDO.data, true, pdoType);
                sdos.Add(cobSDO);
            }
            // Sorting comes before the store so rows are kept in the order SortSDOModel defines.
            sdos = iniFileProcess.SortSDOModel(nodeId, sdos);
            // Storing through AddCANOpenSDO replaces the node's container with one that holds the
            // sorted list.
            AddCANOpenSDO(new CANopenSDO
            {
                nodeID = nodeId,
                SDO= sdos
            });
            // Runs after the store so the sub 0 count is written into the sorted list now held for
            // the node.
            UpdateSDONumOfMap(nodeId,index, pdoType);
        }

        /// <summary>
        /// Writes the PDO's current mapping count into its mapping object's sub 0, as a hex string.
        /// The PDO index is converted with ToHex0xFrom16Sharp before the count lookup.
        /// </summary>
        private static void UpdateSDONumOfMap(int nodeId,string pdoIndex, PdoType pdoType)
        {
            string mapIndex = GetMapindexFromPdoIndex(pdoIndex, pdoType);
            UpdateSDONumOfMapped(nodeId,mapIndex, GetMappingNum(nodeId, pdoType, pdoIndex.ToHex0xFrom16Sharp()).ToString(ComConst.HexTwoCharacters).AddHexPrefix());
        }

        /// <summary>
        /// Frees the IO used by every PDO but leaves the PDO entries in the list. ClearCANopen
        /// calls this before clearing.
        /// </summary>
        public static void DeleteCANOpenMappingAll()
        {
            foreach (var item in CANOpenPDOs)
            {
                if (item != null) CANopenSlaverHelper.DeleteUsedIO(item);
            }
        }

        /// <summary>
        /// Removes the node's first PDO entry and frees the IO its mappings used.
        /// </summary>
        public static void DeleteCANOpenPDO(int nodeId)
        {
            var model = CANOpenPDOs.Where(p => p.nodeID == nodeId).FirstOrDefault();
            if (model == null) return;
            CANOpenPDOs.Remove(model);
            CANopenSlaverHelper.DeleteUsedIO(model);
        }

        /// <summary>
        /// Removes every RPDO or TPDO entry with this index, together with the IO bytes their
        /// mappings occupied. The matching list is copied first so the IO can still be computed
        /// after the entries are removed.
        /// </summary>
        public static void DeleteCANOpenOnePDO(int nodeId,PdoType pdoType, string index)
        {
            var model = CANOpenPDOs.Where(p => p.nodeID == nodeId).FirstOrDefault();
            if (model == null) return;
            //删除pdo映射表
            var mapIndex = GetMapindexFromPdoIndex(index, pdoType);
            List<CANopen_PDO> list = new List<CANopen_PDO>();
            if (pdoType == PdoType.RPDO)
            {
                list.AddRange(model.RPDO.FindAll(p => p.index == index));
                model.RPDO.RemoveAll(p => p.index == index);
                DeleteUsedByte(PdoType.RPDO, CANopenSlaverHelper.GetUsedIO(list));
            }
            else
            {
                list.AddRange(model.TPDO.FindAll(p => p.index == index));
                model.TPDO.RemoveAll(p => p.index == index);
                DeleteUsedByte(PdoType.TPDO, CANopenSlaverHelper.GetUsedIO(list));
            }

            // Mapping rows are removed from the SDO list except sub 0, so the count row stays
            // behind.
            var sdos = getSDOData(nodeId);
            if (sdos!=null)
                sdos.RemoveAll(p => p.index == mapIndex && p.subIndex != 0);                 
        }

        /// <summary>
        /// Removes one mapping, chosen by name, from a PDO. It frees its IO address range (out for
        /// RPDO, in for TPDO) and drops its SDO row. The PDO becomes invalid when no mappings
        /// remain.
        /// </summary>
        public static void DeleteCANopenPDOMap(int nodeId,PdoType pdoType,string index, string mapName)
        {         
            var pdo = getPDO(nodeId, pdoType, index);
            if (pdo == null) return;
            //删除pdo列
            string mapIndex =pdo.mapModel.index;

            IOMapping delMap = null;
            if (pdo.mapParams != null && pdo.mapParams.Count > 0)
            {
                delMap = pdo.mapParams.Where(p => p.name == mapName).FirstOrDefault();
                if (delMap != null)
                {
                    pdo.mapParams.Remove(delMap);
                    if (pdoType == PdoType.RPDO)
                        GlobalData.DeleteUsedIOAddress(GlobalData.FieldBusIOType.FieldBusIOOut, delMap.startAddr, delMap.dataSize);
                    else
                        GlobalData.DeleteUsedIOAddress(GlobalData.FieldBusIOType.FieldBusIOIn, delMap.startAddr, delMap.dataSize);
                }
            }

            // Only an existing but empty mapping list marks the PDO invalid. A null list leaves
            // valid unchanged.
            if (pdo.mapParams != null && pdo.mapParams.Count == 0)
            {
                pdo.valid = false;
            }

            if (delMap != null)
            {
                var sdos = getSDOData(nodeId);         
                // The row data is rebuilt from the removed mapping so the matching SDO row can be
                // found by value rather than by position.
                string data = delMap.index + delMap.subIndex.Substring(2) + CommonProc.GetDataLength(delMap.dataSize);
                if (sdos!=null)
                {
                    var delSdo = sdos.FirstOrDefault(p => p.index == mapIndex && p.data == data);
                    sdos.RemoveAll(p => p.index == mapIndex && p.data == data);
                    // Later rows of the same mapping object shift down to close the gap. Deleting
                    // sub 2 of subs 1–3 turns sub 3 into sub 2.
                    if (delSdo != null)
                        foreach (var s in sdos.Where(p => p.index == mapIndex && p.subIndex > delSdo.subIndex))
                            s.subIndex--;
                }
            }
        }

        public static void UpdateCANopenPDOValid(int nodeId, PdoType pdoType, string index, bool valid)
        {
            var item = getPDO(nodeId, pdoType, index);
            if (item == null) return;
            item.valid = valid;
        }

        /// <summary>
        /// Renames and resizes one mapping chosen by oldMapName, then rewrites its SDO row. The row
        /// is found by position: the mapping's list position plus one.
        /// </summary>
        public static void UpdateCANopenPDOMap(int nodeId, PdoType pdoType, string index,string oldMapName, IOMapping mapping)
        {
            var item = getPDO(nodeId, pdoType, index);
            if (item == null) return;
            if (item.mapParams != null && item.mapParams.Count > 0)
            {
               var map = item.mapParams.Where(p => p.name == oldMapName).FirstOrDefault();
                if (map == null) return;
                map.name = mapping.name;
                map.index = mapping.index;
                map.subIndex = mapping.subIndex;
                if (mapping.dataSize != map.dataSize)
                {
                    if (mapping.dataSize < map.dataSize)
                    {
                        // Shrinking keeps the first dataSize entries of the comma-separated
                        // variable list.
                        var result = new List<string>(map.variable.Split(',')).Take(mapping.dataSize);
                        map.variable = string.Join(",", result);
                    }
                    else if (mapping.dataSize > map.dataSize)
                    {
                        // Growing takes the text before the start address in the first variable as
                        // a prefix and appends one entry per extra byte. With "X10,X11", start 10
                        // and size 2→4, it appends "X12,X13".
                        var vars = map.variable.Split(',');
                        var index1 = vars[0].IndexOf(map.startAddr.ToString());
                        var sChar = vars[0].Substring(0, index1);
                        for (int i = map.dataSize; i < mapping.dataSize; i++)
                        {
                            map.variable = map.variable + "," + sChar + (map.startAddr + i);
                        }
                    }
                }
                map.dataSize = mapping.dataSize;

                var sdos = getSDOData(nodeId);                
                // mapParamIndex is 0-based and SDO sub-indexes are 1-based, so the first mapping
                // uses sub 1.
                int mapParamIndex = item.mapParams.IndexOf(map);//第几列
                string mapIndex = item.mapModel.index;
                if (sdos != null)
                {
                    var sdo = sdos.Where(p => p.index == mapIndex && p.subIndex == mapParamIndex + 1).FirstOrDefault();
                    if (sdo != null)
                    {
                        string data = mapping.index + mapping.subIndex.Substring(2) + (mapping.dataSize * 8).ToString(ComConst.HexTwoCharacters);//Mapping索引
                        sdo.data = data;
                    }
                }
            }
          
        }

        /// <summary>
        /// Replaces or updates the mappings of one PDO chosen by index.
        /// </summary>
        public static void UpdatePDOMapping(int nodeId,PdoType type, string index, List<IOMapping> maps)
        {
            var pdo = CANOpenPDOs.Where(p => p.nodeID == nodeId).FirstOrDefault();
            if (pdo == null) return;
            if (type == PdoType.RPDO)
            {
                var rpdo = pdo.RPDO.Where(p => p.index == index).FirstOrDefault();
                if (rpdo==null) return;
                if (rpdo.mapParams == null || rpdo.mapParams.Count == 0)
                {
                    // With no existing mappings, the caller's list is stored as it is, so later
                    // changes to maps reach the PDO.
                    rpdo.mapParams = maps;
                }
                else
                {
                    // Otherwise only mappings that already exist and match by name get new
                    // address, size and variable. Names that appear only in maps are not added.
                    foreach (var item in rpdo.mapParams)
                    {
                        var newMap = maps.Where(m => m.name == item.name).FirstOrDefault();
                        if (newMap != null)
                        {
                            item.startAddr = newMap.startAddr;
                            item.dataSize = newMap.dataSize;
                            item.variable = newMap.variable;
                        }
                    }
                }
            }
            else
            {
                var tpdo = pdo.TPDO.Where(p => p.index == index).FirstOrDefault();
                if (tpdo == null) return;
                if (tpdo.mapParams == null || tpdo.mapParams.Count == 0)
                {
                    tpdo.mapParams = maps;
                }
                else
                {
                    foreach (var item in tpdo.mapParams)
                    {
                        var newMap = maps.Where(m => m.name == item.name).FirstOrDefault();
                        if (newMap != null)
                        {
                            item.startAddr = newMap.startAddr;
                            item.dataSize = newMap.dataSize;
                            item.variable = newMap.variable;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves a node's PDO entry to a new ID and recomputes every RPDO and TPDO COB-ID from its
        /// index and the new node ID.
        /// </summary>
        public static void UpdatePDOByNodeId(IniFileProcess iniFileProcess,int curNodeId, int newNodeId)
        {
            var item = CANOpenPDOs.Where(s => s.nodeID == curNodeId).FirstOrDefault();
            if (item == null) return;
            item.nodeID = newNodeId;
            if (item.RPDO != null)
            {
                foreach (CANopen_PDO rpdo in item.RPDO)
                {
                    rpdo.cobId = "0x" + iniFileProcess.GetPdoCobId(rpdo.index.Substring(2), newNodeId);
                }
            }
            if (item.TPDO != null)
            {
                foreach (CANopen_PDO tpdo in item.TPDO)
                {                 
                    tpdo.cobId = "0x" + iniFileProcess.GetPdoCobId(tpdo.index.Substring(2), newNodeId);
                }
            }
        }

        /// <summary>
        /// Stores COB_ID as given, with no prefix added back, even though GetPdoProperty returns it
        /// with the prefix removed.
        /// </summary>
        public static void UpdatePDOPDOProperty(int nodeId, PdoType pdoType, string index, PDOProperties pdoProperty)
        {
            var pdo = getPDO(nodeId, pdoType, index);
            if (pdo == null) return;
            pdo.cobId = pdoProperty.COB_ID;
            pdo.transType = pdoProperty.TransmissionType;
            pdo.inhibitTime = pdoProperty.InhibitTime.ToString();
            pdo.eventTime = pdoProperty.EventTimer.ToString();
        }

        /// <summary>
        /// Returns 0 when the PDO or its mapping list is missing, otherwise the number of mappings.
        /// </summary>
        public static int GetMappingNum(int nodeId, PdoType pdoType, string index)
        {
            var pdo = getPDO(nodeId, pdoType, index);
            if (pdo == null || pdo.mapParams == null) return 0;
            return pdo.mapParams.Count;
        }

        /// <summary>
        /// Total mapped length, in bytes, taken as the sum of dataSize.
        /// </summary>
        public static int GetMappingLength(int nodeId, PdoType pdoType, string index)
        {
            var pdo = getPDO(nodeId, pdoType, index);
            if (pdo == null || pdo.mapParams == null) return 0;
            return pdo.mapParams.Sum(p => p.dataSize);
        }

        /// <summary>
        /// Returns the first RPDO or TPDO entry with this index for the node, or null when the node
        /// has no PDO entry or no entry matches.
        /// </summary>
        private static CANopen_PDO getPDO(int nodeId,PdoType pdoType,string index)
        {
            var pdo = CANOpenPDOs.Where(p => p.nodeID == nodeId).FirstOrDefault();
            if (pdo == null)
            {
                return null;
            }
            CANopen_PDO result = null;
            if (pdoType == PdoType.RPDO)
            {
                // The node's RPDO and TPDO lists are read without a null check, so a node entry is
                // expected to have both lists.
                result = pdo.RPDO.Where(p => p.index == index).FirstOrDefault();
            }
            else
            {
                result = pdo.TPDO.Where(p => p.index == index).FirstOrDefault();
            }
            return result;
        }


        //RPDO //TPDO
        public static string GetMapindexFromPdoIndex(string pdoIndex, PdoType pdoType)
        {
            // Keeps the PDO index's last two hex digits and puts 16 (RPDO) or 1A (TPDO) in front
            // of them. For example, 0x1401 gives 0x1601 and 0x1802 gives 0x1A02.
            string mapIndex = pdoIndex.Substring(pdoIndex.Length - 2);
            if (pdoType == PdoType.RPDO)
            {
                mapIndex = ("16" + mapIndex).AddHexPrefix();
            }
            else
            {
                mapIndex = ("1A" + mapIndex).AddHexPrefix();
            }
            return mapIndex;
        }

        public GlobalCANopen()
        {
        }

        #region UsedIO
        /// <summary>
        /// Marks every byte from startAddr up to startAddr+dataSize-1 as used; for example, start 4
        /// and size 3 mark 4, 5 and 6.
        /// </summary>
        public static void AddUsedIOAddress(PdoType pdoType, int startAddr, int dataSize)
        {
            List<int> addrs = new List<int>();
            for (int i = startAddr; i < startAddr + dataSize; i++)
            {
                addrs.Add(i);
            }
            UpdateUsedIO(pdoType,null, addrs);
        }

        /// <summary>
        /// RPDO addresses go to the output byte list and TPDO addresses to the input list. Old
        /// addresses are released before new ones are claimed.
        /// </summary>
        public static void UpdateUsedIO(PdoType pdoType,List<int> oldAddr, List<int> newAddr)
        {
            if (pdoType == PdoType.RPDO)
            {
                UpdateUsedByte(oldAddr, newAddr, GlobalData.IOUsedOutByte);
            }
            else
            {
                UpdateUsedByte(oldAddr, newAddr, GlobalData.IOUsedInByte);
            }
        }

        /// <summary>
        /// Adds skip values that are already present, so each byte appears at most once. That is
        /// why removing one occurrence is enough to free it.
        /// </summary>
        private static void UpdateUsedByte(List<int> oldAddr,List<int> newAddr, List<int> IOUsed)
        {
            if (oldAddr != null)
            {
                foreach (int item in oldAddr)
                {
                    if (IOUsed.Contains(item))
                        IOUsed.Remove(item);
                }
            }
            if (newAddr != null)
            {
                foreach (int item in newAddr)
                {
                    if (!IOUsed.Contains(item))
                        IOUsed.Add(item);
                }
            }
        }

        /// <summary>
        /// Removes every listed byte from the output (RPDO) or input (TPDO) used list.
        /// </summary>
        public static void DeleteUsedByte(PdoType pdoType, List<int> list)
        {
            if (pdoType == PdoType.RPDO)
            {
                GlobalData.IOUsedOutByte.RemoveAll(b => { return list.Contains(b); });
            }
            else
            {
                GlobalData.IOUsedInByte.RemoveAll(b => { return list.Contains(b); });
            }
        }

        #endregion

        //清除所有的CANOpen数据结构
        public static void ClearCANopen()
        {
            // Order matters: DeleteCANOpenMappingAll has to walk CANOpenPDOs to release IO before
            // that list is cleared.
            SlavesCANopenNodeIDs.Clear();
            DeleteCANOpenMappingAll();
            CANOpenPDOs.Clear();
            CANOpenSDOs.Clear();
            CanOpenDeviceInfos.Clear();
        }
    }
}
