/*
 * Turns a parsed EDS file into the SDO and PDO configuration of one CANopen slave node, and keeps
 * the project-wide IO byte allocation in step with it. SDO entries are filtered to
 * communication-area objects, their defaults normalised to zero-padded hex, and registered in
 * GlobalCANopen. Each PDO mapping entry gets a run of consecutive free bytes, taken from
 * GlobalData.IOAllByte minus the used input or output bytes, and those bytes are marked used as
 * they are assigned. RPDO data takes output bytes ('OutB') and TPDO data takes input bytes
 * ('InB'). Other helpers rebuild, release or pre-check that allocation, or load an EDS by device
 * name.
 */
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;
using SyvaTia.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DralaRa.CANopen
{
    /// <summary>
    /// All members are static and read or change the shared GlobalCANopen and GlobalData state, so
    /// results depend on what earlier calls have already allocated.
    /// </summary>
    public class CANopenSlaverHelper
    {
        /// <summary>
        /// 初始化SDO参数
        /// </summary>
        /// <param name="iniFileProcess"></param>
        /// <param name="nodeId"></param>
        public static void InitSDOFromEds(IniFileProcess iniFileProcess, int nodeId)
        {
            // Gets the filtered entries, with 1016.1 already rewritten. When none remain, nothing
            // is registered, so such a node gets no CANopenSDO record.
            List<EDSModel> modelDatas = GetSDOModelFromEds(iniFileProcess, nodeId);
            if (modelDatas == null || modelDatas.Count == 0)
            {
                return;
            }
            CANopenSDO sdo = new CANopenSDO()
            {
                nodeID = nodeId,
                SDO = GetSDOFromModel(modelDatas)
            };
            GlobalCANopen.AddCANOpenSDO(sdo);
        }

        /// <summary>
        /// 通过读取ini文件，获取SDO文档
        /// </summary>
        /// <param name="iniFileProcess"></param>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        private static List<EDSModel> GetSDOModelFromEds( IniFileProcess iniFileProcess, int nodeId, bool isReacquire = false)
        {
            // isReacquire is handed to the parser unchanged.
            List<EDSModel> modelDatas = iniFileProcess.GetSDOModel(nodeId, isReacquire);
            if (modelDatas != null && modelDatas.Count > 0)
            {
                // Keeps only non-CONST objects that have a default value and whose index text
                // begins with '1' (0x1000–0x1FFF when the text has no prefix). The next filter
                // drops an entry only if it is both named 'Number of Entries' and at index 1018,
                // so that sub-entry stays for every other object.
                modelDatas = modelDatas.Where(d => !d.AccessType.Equals("CONST", StringComparison.OrdinalIgnoreCase) && 
                d.Index.StartsWith("1") && !string.IsNullOrEmpty(d.DefaultValue)).ToList();
                //Number of Entries跳过
                modelDatas = modelDatas.Where(d => !d.ParameterName.Equals("Number of Entries", StringComparison.OrdinalIgnoreCase) 
                || d.Index != "1018").ToList();
                // Index and SubIndex are compared as exact strings, so this only matches when the
                // parser yields '1016' and a two-digit '01'.
                EDSModel model = modelDatas.Where(d => d.Index == "1016" && d.SubIndex == "01").FirstOrDefault();
                if (model != null)
                {
                    // 1016.1需要覆写为主站节点号加上默认时间
                    int value = Convert.ToInt32((GlobalCANopen.MasterNodeId.ToString("X") + "0000"), 16) + 0x2EE;  // 根据EDS文件额生成规则，默认加上一段时间
                    // Stored as a decimal string. FormatSDOValue later turns it into hex: 66286
                    // with a 32-bit length becomes 0x000102EE.
                    model.DefaultValue = (value).ToString();
                }
            }

            // Can be null, or empty, straight from the parser when it found nothing.
            return modelDatas;
        }

        /// <summary>
        /// 将数据转换成SDO文档
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<CANopen_SDO> GetSDOFromModel(List<EDSModel> data)
        {
            List<CANopen_SDO> Sdos = new List<CANopen_SDO>();
            // number is the 1-based position in the filtered list, not a value taken from the EDS.
            for (int i = 0; i < data.Count; i++)
            {
                // DataLength is in bits and size is stored in bytes: 16 becomes 2, and any length
                // below 8 becomes 0.
                int size = Convert.ToInt32(data[i].DataLength);
                string value = FormatSDOValue(data[i].DefaultValue, data[i].DataLength);

                // index is the raw EDS text with '0x' put in front. subIndex is parsed as hex, so
                // '0A' becomes 10.
                Sdos.Add(new CANopen_SDO
                {
                    index = "0x" + data[i].Index,
                    subIndex = Convert.ToInt32(data[i].SubIndex, 16),
                    name = data[i].ParameterName,
                    size = size / 8,
                    number = i + 1,
                    data = value,
                    sdoType = 0,
                    byFrom = 0
                });
            }
            return Sdos;
        }

        /// <summary>
        /// Normalises a default value to '0x' plus uppercase hex padded to DataLength/4 digits. For
        /// example, '0x1A' with length 16 gives '0x001A', and decimal '600' with length 16 gives
        /// '0x0258'.
        /// </summary>
        public static string FormatSDOValue(string value, string dataLength)
        {
            int length = 0;
            // An unparsable or zero length returns the value exactly as given: unpadded, and
            // possibly still decimal.
            int.TryParse(dataLength, out length);
            if (length == 0)
            {
                return value;
            }
            if (!string.IsNullOrEmpty(value))
            {
                // Only a lowercase '0x' prefix is read as hex. Any other text goes through decimal
                // UInt64 parsing, which throws a FormatException on input such as '0X10'.
                if (value.StartsWith("0x"))
                {
                    // The width is a minimum: a value with more than length/4 hex digits keeps all
                    // of them.
                    value = "0x" + (Convert.ToUInt64(value.Substring(2), 16)).ToString("X" + (length / 4).ToString());
                }
                else
                {
                    value = "0x" + (Convert.ToUInt64(value)).ToString("X" + (length / 4).ToString());
                }
            }

            return value;
        }

        #region PDO相关

        /// <summary>
        /// 初始化PDO参数
        /// </summary>
        /// <param name="iniFileProcess"></param>
        /// <param name="nodeId"></param>
        public static void InitPDOFromEds(IniFileProcess iniFileProcess, int nodeId)
        {
            // Gets the node's mapped PDOs and splits them into receive and transmit lists, each
            // ordered by its Index text. When the parser returns nothing, both lists stay null and
            // yield empty PDO lists below.
            List<EDSModel> pdos = iniFileProcess.GetEDSPDOModel(nodeId);
            List<EDSModel> rpdos = null;
            List<EDSModel> tpdos = null;
            if (pdos != null && pdos.Count > 0)
            {
                rpdos = pdos.Where(d => d.PdoType == PdoType.RPDO)
                    .OrderBy(d => d.Index).ToList();
                tpdos = pdos.Where(d => d.PdoType == PdoType.TPDO)
                    .OrderBy(d => d.Index).ToList();
            }

            // One CANopenPDO object is passed to GlobalCANopen twice. At the RPDO call its TPDO
            // list has not been assigned yet.
            CANopenPDO cANOpenPDO = new CANopenPDO()
            {
                nodeID = nodeId
            };

            List<CANopen_PDO> Rpdo = getPDOFromEDSModel(rpdos, PdoType.RPDO);
            cANOpenPDO.RPDO = Rpdo;
            GlobalCANopen.AddCANOpenPDO(cANOpenPDO, PdoType.RPDO);
            // Each PDO's valid flag (true only when it has mapping entries) is passed on by node
            // id and PDO index through UpdateCANopenSDOValid.
            foreach (var item in Rpdo)
            {
                GlobalCANopen.UpdateCANopenSDOValid(nodeId, item.index, item.valid, PdoType.RPDO);
            }

            List<CANopen_PDO> TPdo = getPDOFromEDSModel(tpdos, PdoType.TPDO);
            cANOpenPDO.TPDO = TPdo;
            GlobalCANopen.AddCANOpenPDO(cANOpenPDO, PdoType.TPDO);

            foreach (var item in TPdo)
            {
                GlobalCANopen.UpdateCANopenSDOValid(nodeId, item.index, item.valid, PdoType.TPDO);
            }
        }

        /// <summary>
        /// 将EDS数据Model转换成PDO需要的数据
        /// </summary>
        /// <param name="models"></param>
        /// <param name="pdoType"></param>
        /// <returns></returns>
        private static List<CANopen_PDO> getPDOFromEDSModel(List<EDSModel> models, PdoType pdoType)
        {
            List<CANopen_PDO> cANOpenPDOs = new List<CANopen_PDO>();
            // A null list yields an empty list rather than null, so callers can iterate the result
            // directly.
            if (models == null)
            {
                return cANOpenPDOs;
            }
            else
            {
                for (int i = 0; i < models.Count; i++)
                {
                    // A PDO whose MappingParas is null is skipped entirely. An empty but non-null
                    // list still produces a PDO, marked invalid below.
                    if (models[i].MappingParas != null)
                    {
                        List<IOMapping> iOMappings = new List<IOMapping>();
                        foreach (var item in models[i].MappingParas)
                        {
                            // Each mapping entry is placed at the first free run long enough for
                            // it. Its bytes are then registered as used at once, so the next
                            // entry, in this PDO or a later one, gets different bytes.
                            int addr = getFirstSuitableIOAddr(item, pdoType);
                            int countByte = Convert.ToInt32(item.DataLength) / 8;
                            iOMappings.Add(GetIOMapping(item, pdoType, addr));
                            GlobalCANopen.AddUsedIOAddress(pdoType, addr, countByte);
                            addr += countByte;
                        }
                        // When the EDS model has no IoMapping, a default IOMappingModel is stored
                        // instead of null.
                        IOMappingModel iOMappingModel = new IOMappingModel();
                        if (models[i].IoMapping != null)
                        {
                            iOMappingModel = new IOMappingModel
                            {
                                mapName = models[i].IoMapping.ParameterName,
                                index = models[i].IoMapping.Index.AddHexPrefix(),
                                dataLength = models[i].IoMapping.DataLength
                            };
                        }
                        bool isvalid = models[i].MappingParas!=null&& models[i].MappingParas.Count>0;

                        // RPDO entries get the pdoType text 'TX' and TPDO entries get 'RX'.
                        cANOpenPDOs.Add(new CANopen_PDO
                        {
                            valid = isvalid,
                            index = models[i].Index.AddHexPrefix(),
                            cobId = models[i].PDOProperties.COB_ID.AddHexPrefix(),
                            inhibitTime = models[i].PDOProperties.InhibitTime.ToString(),
                            eventTime = models[i].PDOProperties.EventTimer.ToString(),
                            transType = models[i].PDOProperties.TransmissionType,
                            pdoType = pdoType == PdoType.RPDO ? "TX" : "RX",
                            name = models[i].ParameterName,
                            mapParams = iOMappings,
                            mapModel = iOMappingModel,
                        });
                    }
                }
                return cANOpenPDOs;
            }
        }

        /// <summary>
        /// 获取首个合适的IO地址
        /// </summary>
        /// <param name="edsModel"></param>
        /// <param name="pdoType"></param>
        internal static int getFirstSuitableIOAddr(EDSModel edsModel, PdoType pdoType)
        {
            // Fallback address: the free output byte, or the free input byte for a TPDO. It is
            // returned unchanged only when edsModel is null or the PDO type is neither RPDO nor
            // TPDO.
            int ioAddress = GlobalData.GetFreeOutIO();
            if (pdoType == PdoType.TPDO)
            {
                ioAddress = GlobalData.GetFreeInIO();
            }
            if (edsModel == null)
            {
                return ioAddress;
            }
            // Bytes needed, from DataLength in bits: a 32-bit entry needs 4 consecutive bytes.
            int size = Convert.ToInt32(edsModel.DataLength) / 8;
            switch (pdoType)
            {
                case PdoType.RPDO:
                    // RPDO data goes to output bytes and TPDO data to input bytes. The free list
                    // is every IO byte not yet marked used on that side.
                    ioAddress = theFirstSuitableIO(GlobalData.IOAllByte.Except(GlobalData.IOUsedOutByte).ToList(), size);
                    break;
                case PdoType.TPDO:
                    ioAddress = theFirstSuitableIO(GlobalData.IOAllByte.Except(GlobalData.IOUsedInByte).ToList(), size);
                    break;
                default:
                    break;
            }
            return ioAddress;
        }

        /// <summary>
        /// 获取第一个合适的IO
        /// </summary>
        /// <param name="address"></param>
        /// <param name="cout"></param>
        /// <returns></returns>
        private static int theFirstSuitableIO(List<int> address, int cout)
        {
            if (address == null)
            {
                return 0;
            }
            // startAddress is read before sorting. So for a single byte, or when no run of length
            // cout exists, the result is the list's first element in its incoming order. An empty
            // or null list gives 0.
            int startAddress = address.Count > 0 ? address[0] : 0;
            if (cout == 1)
            {
                return startAddress;
            }
            // Sorts in place. The caller passes a new list built by ToList, so the shared
            // GlobalData lists are not reordered.
            address.Sort();
            int num = 1;
            // num counts the length of the current run of consecutive addresses. Example: free
            // bytes [3,4,7,8,9] with cout 3. The run 3,4 breaks at 7, then 7,8,9 reaches 3 at i =
            // 3, so the start is 9 - 3 + 1 = 7.
            for (int i = 0; i < address.Count - 1; i++)
            {
                if (address[i + 1] - address[i] == 1)
                {
                    num += 1;
                    if (num < cout)
                    {
                        continue;
                    }
                    startAddress = address[i + 1] - cout + 1;
                    break;
                }
                // A gap restarts the run at the single address address[i+1].
                num = 1;
            }
            return startAddress;
        }

        /// <summary>
        /// 获取IO映射
        /// </summary>
        /// <param name="item"></param>
        /// <param name="pdoType"></param>
        /// <param name="startAddr"></param>
        /// <returns></returns>
        public static IOMapping GetIOMapping(EDSModel item, PdoType pdoType, int startAddr)
        {
            // A null item gives a blank IOMapping.
            if (item == null)
            {
                return new IOMapping();
            }
            int size = Convert.ToInt32(item.DataLength) / 8;
            //获取占用Io长度
            string ioType = pdoType == PdoType.RPDO ? "OutB" : "InB";
            string addr = string.Empty;
            for (int i = 0; i < size; i++)
            {
                if (i == size - 1)
                {
                    addr += ioType + (startAddr + i).ToString();
                }
                else
                {
                    addr += ioType + (startAddr + i).ToString() + ",";
                }
            }

            IOMapping map = new IOMapping
            {
                dataSize = size,
                name = item.ParameterName,
                index = item.Index.AddHexPrefix(),
                subIndex = item.SubIndex.AddHexPrefix(),
                startAddr = startAddr,
                variable = addr
            };

            return map;
        }

        /// <summary>
        /// 初始化USedIO
        /// </summary>
        public static void InitUsedByte(List<CANopenPDO> pdos)
        {
            // Rebuilds the used-IO record from existing PDO configuration. All nodes' RPDO bytes
            // are gathered as output and all TPDO bytes as input, then passed to UpdateUsedIO with
            // null as its second argument. Every CANopenPDO here needs non-null RPDO and TPDO
            // lists, because AddRange throws on null.
            if (pdos == null)
            {
                return;
            }
            List<CANopen_PDO> rpdos = new List<CANopen_PDO>();
            List<CANopen_PDO> tpdos = new List<CANopen_PDO>();
            foreach (var pdo in pdos)
            {
                rpdos.AddRange(pdo.RPDO);
                tpdos.AddRange(pdo.TPDO);
            }
            GlobalCANopen.UpdateUsedIO(PdoType.RPDO, null, GetUsedIO(rpdos));
            GlobalCANopen.UpdateUsedIO(PdoType.TPDO, null, GetUsedIO(tpdos));
        }

        /// <summary>
        /// 获取使用的IO
        /// </summary>
        /// <param name="pdos"></param>
        /// <returns></returns>
        public static List<int> GetUsedIO(List<CANopen_PDO> pdos)
        {
            // Expands every mapping into the individual byte addresses it covers. Duplicates
            // across mappings are kept. A PDO with null mapParams adds nothing.
            List<int> address = new List<int>();
            if (pdos == null)
            {
                return address;
            }
            foreach (var item in pdos)
            {
                if (item.mapParams == null)
                {
                    continue;
                }
                foreach (var map in item.mapParams)
                {
                    address.AddRange(getUsedAddr(map)); ;
                }
            }
            return address;
        }

        private static List<int> getUsedAddr(IOMapping mapping)
        {
            List<int> addresses = new List<int>();
            // Example: startAddr 5 with dataSize 2 gives 5 and 6. A dataSize of 0 or less gives
            // nothing.
            for (int i = 0; i < mapping.dataSize; i++)
            {
                addresses.Add(mapping.startAddr + i);
            }
            return addresses;
        }

        /// <summary>
        /// 删除使用过的IO
        /// </summary>
        /// <param name="pdo"></param>
        public static void DeleteUsedIO(CANopenPDO pdo)
        {
            // Releases one node's mapped bytes through DeleteUsedByte, RPDO bytes on the output
            // side and TPDO bytes on the input side. Unlike InitUsedByte, null RPDO or TPDO lists
            // are accepted here.
            List<CANopen_PDO> rpdos = new List<CANopen_PDO>();
            List<CANopen_PDO> tpdos = new List<CANopen_PDO>();
            if (pdo.RPDO != null)
            {
                rpdos.AddRange(pdo.RPDO);
            }
            if (pdo.TPDO != null)
            {
                tpdos.AddRange(pdo.TPDO);
            }
            GlobalCANopen.DeleteUsedByte(PdoType.RPDO, GetUsedIO(rpdos));
            GlobalCANopen.DeleteUsedByte(PdoType.TPDO, GetUsedIO(tpdos));
        }

        #endregion

        /// <summary>
        /// 判断是否有可分配的IO
        /// </summary>
        /// <param name="deviceTag"></param>
        /// <returns></returns>
        public static bool IsExistSuitableIO(NetworkCanopenTag deviceTag)
        {
            try
            {
                // Item1 is the input byte count (TPDO mappings) and Item2 the output byte count
                // (RPDO mappings). Each is checked against the free bytes on its own side, and the
                // non-short-circuit & evaluates both checks.
                var byteLength = GetDeviceIOLength(deviceTag.ProductName, deviceTag._stationId);
                bool isExistIn = isExistSuitableIO(GlobalData.IOAllByte.Except(GlobalData.IOUsedInByte).ToList(), byteLength.Item1);
                bool isExistOut = isExistSuitableIO(GlobalData.IOAllByte.Except(GlobalData.IOUsedOutByte).ToList(), byteLength.Item2);
                return isExistIn & isExistOut;
            }
            catch (Exception ex)
            {
                // Any exception, for example from an unparsable DataLength, is logged and the
                // check answers true.
                LogHelper.LogError(ex.ToString());
                return true;
            }
        }

        /// <summary>
        /// 获取从站PDO占用的输入输出字节
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="nodeId"></param>
        /// <returns>item1表示输入，item2表示输出</returns>
        private static Tuple<int, int> GetDeviceIOLength(string deviceName, int nodeId)
        {
            // When no EDS path is known for the device, or the file fails to parse, the device
            // counts as needing no IO.
            IniFileProcess iniProcess = InitEdsFile(deviceName);
            if (iniProcess == null)
            {
                return new Tuple<int, int>(0, 0);
            }

            List<EDSModel> pdos = iniProcess.GetEDSPDOModel(nodeId);
            List<EDSModel> rpdos = null;   //RxPDO
            List<EDSModel> tpdos = null;   //TxPDO
            if (pdos != null && pdos.Count > 0)
            {
                rpdos = pdos.Where(d => d.PdoType == PdoType.RPDO).OrderBy(d => d.Index)
                .ToList();   //RxPDO
                tpdos = pdos.Where(d => d.PdoType == PdoType.TPDO)
                    .OrderBy(d => d.Index).ToList();  //TxPDO
            }

            // Sums DataLength/8 over every mapping entry of every receive PDO. Entries under 8
            // bits add nothing.
            int rpdoCount = 0;
            if (rpdos != null)
            {
                for (int i = 0; i < rpdos.Count; i++)
                {
                    if (rpdos[i].MappingParas == null)
                    {
                        continue;
                    }
                    foreach (var item in rpdos[i].MappingParas)
                    {
                        rpdoCount += Convert.ToInt32(item.DataLength) / 8;
                    }
                }
            }

            int tpdoCount = 0;
            if (tpdos != null)
            {
                for (int i = 0; i < tpdos.Count; i++)
                {
                    if (tpdos[i].MappingParas == null)
                    {
                        continue;
                    }
                    foreach (var item in tpdos[i].MappingParas)
                    {
                        tpdoCount += Convert.ToInt32(item.DataLength) / 8;
                    }
                }
            }
            // Returned as (TPDO bytes, RPDO bytes) to match input then output, since
            // getFirstSuitableIOAddr places TPDO data in input bytes and RPDO data in output
            // bytes.
            return new Tuple<int, int>(tpdoCount, rpdoCount);
        }

        /// <summary>
        /// 判断是否有足够的IO
        /// </summary>
        /// <param name="address"></param>
        /// <param name="cout"></param>
        /// <returns></returns>
        private static bool isExistSuitableIO(List<int> address, int cout)
        {
            // A demand of zero or less always fits. A demand of one byte needs any free byte.
            if (cout <= 0)
            {
                return true;
            }
            if (cout == 1)
            {
                return address.Count > 0;
            }
            // Unlike theFirstSuitableIO, this scan runs to the end and only reports whether some
            // run of at least cout consecutive addresses exists. For example, [3,4,7,8,9] gives
            // true for cout 3 and false for cout 4.
            bool isExist = false;
            address.Sort();
            int num = 1;
            for (int i = 0; i < address.Count - 1; i++)
            {
                if (address[i + 1] - address[i] == 1)
                {
                    num += 1;
                    if (num >= cout)
                    {
                        isExist = true;
                    }
                    continue;
                }
                num = 1;
            }
            return isExist;
        }

        /// <summary>
        /// 统一初始化EDS文件
        /// </summary>
        /// <returns></returns>
        public static IniFileProcess InitEdsFile(string deviceName)
        {
            IniFileProcess iniProcess = new IniFileProcess();
            // Takes the EDS path of the first custom slave entry whose DeviceName equals
            // deviceName exactly. No match returns null without logging. A parse failure is logged
            // and also returns null, so callers see the same null for both.
            string filePath = GlobalData.SlaveDeviceCustomInfos.Where(c => c.DeviceName == deviceName).Select(c => c.EdsFilePath)
                .FirstOrDefault();
            if (string.IsNullOrEmpty(filePath))
            {
                return null;
            }
            //读取指定的ini文件
            if (!iniProcess.ParseIniFile(filePath, false))
            {
                LogHelper.LogMessage(DTOTools.GTR("EDS文件解析有误，文件地址：{0}").Replace("{0}", filePath));
                return null;
            }
            return iniProcess;
        }


        /// <summary>
        /// 从EDS文件中获取主站报文的特定信息
        /// </summary>
        /// <param name="iniFileProcess">Eds解析文件</param>
        /// <param name="nodeId"></param>
        public static void InitDeviceInfoFromEds(IniFileProcess iniFileProcess, int nodeId)
        {
            CANopenDeviceInfo deviceInfo = iniFileProcess.GetCanOpenDeviceInfo();
            // The project's node id replaces whatever the EDS gives. A null info is still passed
            // to AddDeviceInfo.
            if (deviceInfo!=null)
            {
                deviceInfo.NodeID = nodeId;
            }
			GlobalCANopen.AddDeviceInfo(deviceInfo);
        }

        /// <summary>
        /// 获取通过Node ID与本从站进行SDO,PDO 通讯时相关的那些SDO文档，不包括那些厂家固定不变的SDO）
        /// </summary>
        /// <param name="iniFileProcess"></param>
        /// <param name="nodeId"></param>
        /// <param name="isReacquire"></param>
        /// <returns></returns>
        public static List<CANopen_SDO> GetSDODocRelateToNodeFromEds(IniFileProcess iniFileProcess, int nodeId, bool isReacquire = false)
        {
            List<EDSModel> relateSDOs = GetSDORelateToNodeFromEds(iniFileProcess, nodeId, isReacquire);
            // Returns null rather than an empty list when nothing matches.
            if (relateSDOs == null || relateSDOs.Count==0)
            {
                return null;
            }
            else
            {
                return GetSDOFromModel(relateSDOs);
            }
        }

        /// <summary>
        /// 通过读取ini文件，获取与本站通讯时相关的SDO文档
        /// </summary>
        /// <param name="iniFileProcess"></param>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        private static List<EDSModel> GetSDORelateToNodeFromEds(IniFileProcess iniFileProcess, int nodeId, bool isReacquire = false)
        {
            List<EDSModel> modelDatas = iniFileProcess.GetSDOModel(nodeId, isReacquire);
            if (modelDatas!=null && modelDatas.Count > 0)
            {
                // Drops every 'Number of Entries' sub-entry, CONST objects and entries without a
                // default. Unlike GetSDOModelFromEds, it leaves 1016.1 as the EDS gives it.
                modelDatas = modelDatas.Where(d=> !d.ParameterName.Equals("Number of Entries", StringComparison.OrdinalIgnoreCase)
                &&!d.AccessType.Equals("CONST", StringComparison.OrdinalIgnoreCase)  
                && d.Index.StartsWith("1") && !string.IsNullOrEmpty(d.DefaultValue)).ToList();

                // Keeps only the PDO communication parameter objects, whose index text starts with
                // 140 (receive, 1400–140F) or 180 (transmit, 1800–180F).
                modelDatas = modelDatas.Where(d=> (d.Index.StartsWith("140") || d.Index.StartsWith("180"))).ToList();
            }
            return modelDatas;
        }
    }
}
