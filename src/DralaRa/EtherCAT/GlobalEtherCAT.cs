/*
 * Keeps process-wide EtherCAT configuration state in public static mutable fields, with helpers
 * that edit them. InitDictionary empties the parsed slave templates, card definitions and product
 * data, which each search then refills. Discovered slaves, node IDs, PDO mappings and mechanical
 * unit entries are per-project state that ClearEtherCAT resets. A template lookup returns an
 * independent copy by writing the match to a cache file and reading it back. Used IO byte indexes
 * live in the GlobalData input and output lists, chosen by comparing the PDO type with RXPDO.
 * Deleting a mapping turns each entry's bit range into byte indexes and removes them from those
 * lists.
 */
using System;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Model;
using SyvaTia.Business;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace DralaRa.EtherCAT
{
    public class GlobalEtherCAT
    {
        //卡件PDO搜索使用，每个卡件有64段索引范围
        public const int CardBoardEntryIncrement = 64;
        //卡件的PDO索引也就是卡件类型，包含输入和输出，区别在于输入固定为0，输出固定为8
        public const int CardBoardPdoIncrement = 8;

        public const int BINARY = 2;
        public const int DECIMAL = 10;
        public const int HEXADECIMAL = 16;
        public const string BinaryPrefix = "2#";
        public const string HexAdecimalPrefix = "16#";
        /// <summary>
        /// BYTE_LENTH is also the bits-per-byte divisor used when mapping entries' bit addresses
        /// are turned into byte indexes.
        /// </summary>
        public const int BYTE_LENTH = 8;//二进制模式下默认长度大小

        public const int CouplerSDOStartIndex = 18;  //0x2012 耦合器设备从站PDO报文起始索引
        /// <summary>
        /// 若卡件编码被定义，则显示卡件定义名称，否则显示“未知模块”
        /// </summary>
        /// <param name="produceCode">卡件的编号</param>
        public static string GetModuleName(int produceCode)
        {
            //解析该卡件对应的名称
            if (!CardBoardNameDictionary.ContainsKey(produceCode))
                return DTOTools.GTR("未知模块");
            else
                return CardBoardNameDictionary[produceCode];
        }

        //每次搜索EtherCAT时调用，更新字典
        public static void InitDictionary()
        {
            // Only the search-derived collections are emptied here; EtherCATSlavesCache, node IDs,
            // mappings and mechanical unit entries survive and are reset by ClearEtherCAT instead.
            EcatSlavesDictionary.Clear();
            EtherCATSlavesInfo.Clear();
            ECATCardBoardsDictionary.Clear();
            CardBoardNameDictionary.Clear();
            ProductInitCmdsCount.Clear();
        }

        /// <summary>
        /// 解析已有的EtherCAT设备的XML文件,添加从站XML集合
        /// </summary>
        public static void AddEtherCATSlaveDictionary(CSlave slave)
        {
            // Null is ignored and duplicates are not checked, so a second parse without
            // InitDictionary appends copies, and lookups then take the first match in list order.
            if (slave != null)
                EcatSlavesDictionary.Add(slave);
        }

        /// <summary>
        /// 按产品编码查找，如果找到则返回对应的的CSlave实例，否则返回空
        /// </summary>
        public static CSlave GetEtherCATSlaveFromDictionary(EtherCATSlaveInfo slaveInfo)
        {
            CSlave slave;

            //SV660N_SPOT 驱动器全功能模式和简化功能模式config.xml的产品编码是一样的，故特殊处理判断
            //SV660N_SPOT 驱动器简化功能模式xml文件的设备名称字段
            if (slaveInfo.productCode.ToString() == "786701" && slaveInfo.name.Contains(SV660N_SPOT))
            {
                // Reached only when the code is 786701 and the device name contains SV660N_SPOT;
                // the template is then chosen by its Info.Name.Value containing that text rather
                // than by product code, and both checks are case-sensitive.
                slave = EcatSlavesDictionary.FirstOrDefault(item => item.Info.Name.Value.Contains(SV660N_SPOT));
            }
            else
            {
                // Every other device matches the first template whose Productcode, converted with
                // Convert.ToInt64, equals the searched code.
                slave = EcatSlavesDictionary.FirstOrDefault(item => Convert.ToInt64(item.Info.Productcode) == slaveInfo.productCode);
            }

            if (slave != null)
            {
                //产品编码相同，实例赋值要深拷贝，否则编辑从站修改了XML的对象，与字典的引用对象实例产生了关联
                //要确保其独立性，通过文件来实现新对象的读写
                string path = Path.Combine(System.Windows.Forms.Application.StartupPath, ComDataPath.EcatTempSlaveCachePath);
                // Each call overwrites the same cache file under the startup directory, and the
                // object returned is the one read back from that file, not the list entry.
                XmlHelper.XmlWrite(slave, path);
                return XmlHelper.XmlRead<CSlave>(path);
            }
            return null;
        }

        /// <summary>
        /// 每搜索一个新设备，且它是一个从站，就添加一个缓存实例
        /// </summary>
        public static void AddEtherCATSlaveCache(EtherCATSlaveInfo model)
        {
            if (model == null)
                return;

            // Only entries flagged as slave devices are cached; null and non-slave entries are
            // dropped without notice.
            if (model.isSlaveDev)
            {
                EtherCATSlavesCache.Add(model);
            }
        }

        /// <summary>
        /// 每删除一个从站时，就删除一个缓存实例
        /// </summary>
        /// <param name="nodeID">从站nodeID</param>
        public static void DeleteEtherCATSlaveCache(int nodeID)
        {
            // Every entry with this nodeID is removed, not just the first; an unknown nodeID
            // leaves the cache unchanged.
            if (EtherCATSlavesCache.Exists(c => c.nodeID == nodeID))
            {
                EtherCATSlavesCache.RemoveAll(c => c.nodeID == nodeID);
                EtherCATSlavesCache.OrderBy<EtherCATSlaveInfo, int>(obj => obj.nodeID).ToList();
            }
        }

        /// <summary>
        /// 根据设备名称，查询其设备类型
        /// </summary>
        /// <param name="name"></param>
        public static ECATDevType InitEtherCATDeviceType(string name)
        {
            // The checks run in the order RTU, AD, DA and stop at the first case-sensitive match,
            // so a name such as DA_AD yields EtherCAT_AD. A name containing none of them stays
            // EtherCAT_Unkown, and a null name throws.
            ECATDevType SlaveDevType = ECATDevType.EtherCAT_Unkown;

            if (name.Contains("RTU"))
            {
                SlaveDevType = ECATDevType.EtherCAT_RTU;
            }
            else if (name.Contains("AD"))
            {
                SlaveDevType = ECATDevType.EtherCAT_AD;
            }
            else if (name.Contains("DA"))
            {
                SlaveDevType = ECATDevType.EtherCAT_DA;
            }
            return SlaveDevType;
        }

        /// <summary>
        /// 每当增加一个子节点时 添加一个该从站的id
        /// </summary>
        /// <param name="nodeId">从站模块ID</param>
        public static void AddSlavesEtherCATNodeID(int nodeId)
        {
            // Zero is never recorded and an ID already present is not added again, so IDs added
            // through this method stay distinct.
            if (nodeId == 0)
                return;

            if (!SlavesEtherCATNodeIDs.Contains(nodeId))
            {
                SlavesEtherCATNodeIDs.Add(nodeId);
            }
        }

        /// <summary>
        /// 每当删除一个子节点时  删除一个该从站的id
        /// </summary>
        /// <param name="nodeId">从站模块ID</param>
        public static void DeleteSlavesEtherCATNodeID(int nodeId)
        {
            if (SlavesEtherCATNodeIDs.Contains(nodeId))
            {
                SlavesEtherCATNodeIDs.Remove(nodeId);
            }
        }

        /// <summary>
        /// 获取模块ID最大的目前可添加新子节点模块的ID
        /// </summary>
        public static int GetMaxSlaveEtherCATNodeId()
        {
            if (SlavesEtherCATNodeIDs.Count == 0)
                return 0;
            // result starts as the maximum and is kept only when the sorted IDs form one unbroken
            // run from 1; otherwise the loop replaces it with the end of the first run.
            int result = SlavesEtherCATNodeIDs.Max();
            // A maximum of 0 means no positive ID is recorded, so 0 is returned without scanning.
            if (result == 0)
                return result;
            //遍历每个从站，那个从站从int型组成数字队列里断开 那么返回断开的数字即为模块ID
            int NodeIDBottom = 0;
            // Walks the distinct IDs in ascending order looking for the first gap after a run starting at 1; for
            // example, with the list 1,2,4 it returns 2, and with 1,2,3 it returns the maximum, 3.
            // A list whose lowest value is not 1 returns 0.
            foreach (int num in SlavesEtherCATNodeIDs.Distinct().OrderBy(n => n))
            {
                if (num - NodeIDBottom == 1)
                {
                    NodeIDBottom = num;
                }
                else
                {
                    result = NodeIDBottom;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 修改模块ID时駉修改已有的子节点模块ID列表
        /// </summary>
        /// <param name="curNodeId">当前模块ID</param>
        /// <param name="newNodeId">待修改成的模块ID</param>
        public static void UpdateSlavesEtherCATNodeIDs(int curNodeId, int newNodeId)
        {
            // Every copy of the current ID is removed before the new one is appended. The new ID
            // is not checked for zero or for already being present, so the list can gain a repeat,
            // which GetMaxSlaveEtherCATNodeId tolerates through Distinct.
            SlavesEtherCATNodeIDs.RemoveAll(p => p == curNodeId);
            SlavesEtherCATNodeIDs.Add(newNodeId);
        }


        /// <summary>
        /// 添加已使用IO地址列表（每增加一个子节点时  记录并修改该模块所属于哪个字节，字节里每个位置的占用情况）
        /// </summary>
        public static void AddUsedIOAddress(int pdoType, int startAddr, int dataSize)
        {
            // The range covers startAddr up to startAddr + dataSize - 1, so start 4 and size 3
            // give 4, 5, 6. A dataSize of zero or less gives an empty list and changes nothing.
            List<int> list = new List<int>();
            for (int i = startAddr; i < startAddr + dataSize; i++)
            {
                list.Add(i);
            }
            UpdateUsedIO(pdoType, null, list);
        }

        /// <summary>
        /// 删除已使用IO地址列表（每删除一个子节点时  修改该模块所属于哪个字节，字节里每个位置的占用情况）
        /// </summary>
        public static void DeleteUsedIOAddress(int pdoType, int startAddr, int dataSize)
        {
            List<int> list = new List<int>();
            for (int i = startAddr; i < startAddr + dataSize; i++)
            {
                list.Add(i);
            }
            UpdateUsedIO(pdoType, list, null);
        }

        public static void UpdateUsedIO(int pdoType, List<int> oldAddr, List<int> newAddr)
        {
            // Only RXPDO selects the output byte list; TXPDO and any other value fall through to
            // the input list.
            if (pdoType == RXPDO)
            {
                UpdateUsedByte(oldAddr, newAddr, GlobalData.IOUsedOutByte);
            }
            else
            {
                UpdateUsedByte(oldAddr, newAddr, GlobalData.IOUsedInByte);
            }
        }

        /// <summary>
        /// Removal runs before addition, so an address present in both lists ends up recorded.
        /// Additions skip existing values and Remove drops one occurrence, so a list filled only
        /// here holds each address once.
        /// </summary>
        private static void UpdateUsedByte(List<int> oldAddr, List<int> newAddr, List<int> IOUsed)
        {
            if (oldAddr != null)
            {
                foreach (int num in oldAddr)
                {
                    if (IOUsed.Contains(num))
                        IOUsed.Remove(num);
                }
            }
            if (newAddr != null)
            {
                foreach (int num in newAddr)
                {
                    if (!IOUsed.Contains(num))
                        IOUsed.Add(num);
                }
            }
        }

        public static void DeleteUsedByte(int pdoType, List<int> list)
        {
            if (pdoType == RXPDO)
            {
                // RemoveAll drops every occurrence of each listed byte, using the same RXPDO rule
                // as UpdateUsedIO to pick the output or input list.
                GlobalData.IOUsedOutByte.RemoveAll(b => list.Contains(b));
            }
            else
            {
                GlobalData.IOUsedInByte.RemoveAll(b => list.Contains(b));
            }
        }

        /// <summary>
        /// （第一次保存工程时使用，读取映射列表里插入新的映射表）
        /// </summary>
        /// <param name="ecatSlaveMap"></param>
        public static void AddEtherCATMapping(EcatSlaveMap ecatSlaveMap)
        {
            if (ecatSlaveMap != null)
            {
                EtherCATMappingInfo.Add(ecatSlaveMap);
                // Sorting by u16SlaveIndex builds a new list and replaces the field, so a
                // reference to the list taken before this call keeps the old, unsorted contents.
                EtherCATMappingInfo = EtherCATMappingInfo.OrderBy<EcatSlaveMap, ushort>(obj => obj.u16SlaveIndex).ToList();
            }
        }

        public static void UpdateEtherCATMapping(int nodeID, int pdoNumIndex, List<EcatEntryInfo> entryInfos)
        {
            // nodeID is a position in the sorted mapping list, not a slave index, so it must lie
            // between 0 and Count - 1 or the indexer throws. The existing entry list is replaced
            // whole.
            if (entryInfos != null && EtherCATMappingInfo[nodeID] != null && EtherCATMappingInfo[nodeID].pstSlavePdoMapping != null)
            {
                EtherCATMappingInfo[nodeID].pstSlavePdoMapping = entryInfos;
            }
        }

        public static void DeleteEtherCATMappingAll()
        {
            // Used-byte entries are released here, but the mapping entries themselves stay in
            // place until ClearEtherCAT empties the list afterwards.
            foreach (var item in EtherCATMappingInfo)
            {
                if (item == null)
                    continue;
                foreach (var p in item.pstSlavePdoMapping)
                {
                    if (p == null)
                        continue;
                    List<int> list = new List<int>();
                    // Byte indexes run from the start bit divided by 8 up to, but not including,
                    // the end bit divided by 8, using integer division; for example, i16MemAddr 16
                    // and u8BitLength 16 give bytes 2 and 3.
                    for (int i = p.i16MemAddr / BYTE_LENTH; i < (p.i16MemAddr + p.u8BitLength) / BYTE_LENTH; i++)
                    {
                        list.Add(i);
                    }
                    DeleteUsedByte(p.u8PdoType, list);
                }
            }
        }

        public static void DeleteEtherCATMapping(int nodeID)
        {
            if (EtherCATMappingInfo.Count != 0)
            {
                int num = EtherCATHelper.GetServoNum(GlobalData.Controller);
                //控制器的从站从3开始，如果控制器内有18个轴，这里少一个+1，索引从0开始
                int slaveIndex = num + nodeID - 1;
                if (EtherCATMappingInfo.Exists(c => c.u16SlaveIndex == slaveIndex))
                {
                    EcatSlaveMap slave = EtherCATMappingInfo.Find(c => c.u16SlaveIndex == slaveIndex);
                    if (slave != null)
                    {
                        foreach (var p in slave.pstSlavePdoMapping)
                        {
                            List<int> list = new List<int>();
                            for (int i = p.i16MemAddr / BYTE_LENTH; i < (p.i16MemAddr + p.u8BitLength)/ BYTE_LENTH; i++)
                            {
                                list.Add(i);
                            }
                            // The slave's used IO bytes are released before its mapping entries
                            // are removed, because the removal discards the addresses needed to
                            // find them.
                            DeleteUsedByte(p.u8PdoType, list);
                        }
                        EtherCATMappingInfo.RemoveAll(c => c.u16SlaveIndex == slaveIndex);
                        EtherCATMappingInfo = EtherCATMappingInfo.OrderBy<EcatSlaveMap, ushort>(obj => obj.u16SlaveIndex).ToList();
                    }
                }
            }
        }

        /// <summary>
        /// 每搜索一个新设备，且它是机械单元的从站时，就添加机械单元缓存
        /// </summary>
        public static void AddMechUnitCache(EtherCATMechUnitModel slave)
        {
            if (slave != null)
                MechUnitCache.Add(slave);
        }

        /// <summary>
        /// 每删除一个从站是，就删除一个机械单元缓存
        /// </summary>
        /// <param name="nodeID">从站nodeID</param>
        public static void DeleteMechUnitCache(int nodeID)
        {
            if (MechUnitCache.Exists(c => c.nodeID == nodeID))
            {
                MechUnitCache.RemoveAll(c => c.nodeID == nodeID);
                // The remaining entries are re-sorted by nodeID into a new list that replaces the
                // field.
                MechUnitCache = MechUnitCache.OrderBy<EtherCATMechUnitModel, int>(c => c.nodeID).ToList();
            }
        }

        /// <summary>
        /// Template lists, card data and the label strings are not touched here; InitDictionary
        /// handles the search-derived collections.
        /// </summary>
        public static void ClearEtherCAT()
        {
            SlavesEtherCATNodeIDs.Clear();
            EtherCATSlavesCache.Clear();
            // This call must run before the mapping list is cleared, because it reads each mapping
            // to release its bytes from the GlobalData used-IO lists.
            DeleteEtherCATMappingAll();
            EtherCATMappingInfo.Clear();
            MechUnitCache.Clear();
        }

        public static Dictionary<string, int> ProductInitCmdsCount = new Dictionary<string, int>();
        /// <summary>
        /// 槽号
        /// </summary>
        public static string SlotName = DTOTools.GTR("槽号");
        /// <summary>
        /// 模块类型
        /// </summary>
        public static string ModuleTypeName = DTOTools.GTR("模块类型");
        /// <summary>
        /// 可选模块
        /// </summary>
        public static string ModuleCSName = DTOTools.GTR("可选模块");
        /// <summary>
        /// 已选模块
        /// </summary>
        public static string ModuleSName = DTOTools.GTR("已选模块");
        /// <summary>
        /// 模拟I/O模块
        /// </summary>
        public static string AnalogIOName = DTOTools.GTR("模拟I/O模块");
        /// <summary>
        /// 数字I/O模块
        /// </summary>
        public static string DigitalIOName = DTOTools.GTR("数字I/O模块");
        /// <summary>
        /// 行号
        /// </summary>
        public static string RowNum = DTOTools.GTR("行号");
        /// <summary>
        /// 索引：子索引
        /// </summary>
        public static string IndexSubIndex = DTOTools.GTR("索引：子索引");
        /// <summary>
        /// Like the other label fields, these keep the GTR result taken once during static
        /// initialization and are not re-evaluated later.
        /// </summary>
        public static string Description = DTOTools.GTR("描述");
        public static string ValueName = DTOTools.GTR("值");
        public static string BitLength = DTOTools.GTR("位长度");
        /// <summary>
        /// 类型
        /// </summary>
        public static string TypeName = DTOTools.GTR("类型");
        /// <summary>
        /// 标志
        /// </summary>
        public static string FlagName = DTOTools.GTR("标志");
        /// <summary>
        /// 映射
        /// </summary>
        public static string MappingName = DTOTools.GTR("映射");
        /// <summary>
        /// 映射单位数量
        /// </summary>
        public static string EntyiesNumName = DTOTools.GTR("映射单位数量");
        public static string ANALOGIO = "AnalogIO";
        public static string DIGITALIO = "DigitalIO";
        public static string IO = "IO";
        public static string INPUT = "IN";
        public static string OUTPUT = "OUT";
        public static string SM = "SM";
        public static string SIXEMPTY = "      ";
        public static Color ColorG = Color.FromArgb(184, 204, 188);
        public static Color ColorR = Color.FromArgb(204, 192, 218);
        public static Color ColorB = Color.FromArgb(182, 221, 232);

        public static List<System.Tuple<int, int>> GeneralIndexList = new List<System.Tuple<int, int>>()
        {
            new System.Tuple<int, int>(0xf800, 1),
            new System.Tuple<int, int>(0xf800, 2),
            new System.Tuple<int, int>(0xf800, 3),
            new System.Tuple<int, int>(0xf800, 4),
        };

        //每次搜索工艺包，将所有的XML实例加入集合
        public static List<CSlave> EcatSlavesDictionary = new List<CSlave>();
        //每次搜索完工艺包，将所有搜索到的设备的基本信息，加入集合
        //做为节点数目计算、节点ID重分配的缓存数据
        public static List<EtherCATSlaveInfo> EtherCATSlavesInfo = new List<EtherCATSlaveInfo>();

        //每次搜索完工艺包，重新按固定格式读取从站目录，写入此缓存
        public static List<EtherCATSlaveInfo> EtherCATSlavesCache = new List<EtherCATSlaveInfo>();

        //解析卡件PDO模块的XML文件
        public static List<CGL20Card> ECATCardBoardsDictionary = new List<CGL20Card>();

        //解析卡件PDO模块的XML文件，将卡件的模块名称和权限码添加到字典中
        public static Dictionary<int, string> CardBoardNameDictionary = new Dictionary<int, string>();

        //记录已有的多字节从站节点ID集合,新添加的从站根据该集合的ID自动生成ID号
        //如果不存在，从0x0G00取值，0x00D0-0x00FF保留。G是支路号 0、1、2、3
        public static List<int> SlavesEtherCATNodeIDs = new List<int>();

        //RXPDO Receive用
        public static int RXPDO = 1;
        //TXPDO
        public static int TXPDO = 2;

        /// <summary>
        /// The add and delete helpers keep this list sorted by u16SlaveIndex by reassigning the
        /// field, while UpdateEtherCATMapping indexes it by position.
        /// </summary>
        public static List<EcatSlaveMap> EtherCATMappingInfo = new List<EcatSlaveMap>();

        //SV660N_SPOT 驱动器全功能模式和简化功能模式下厂家设备名称字段不一样
        //影响到关联XML功能模式的默认名称。简化功能模式默认名称不变
        //常规功能模式“ SV660_SPOTH”，简化功能模式为“ SV660N_SPOT”
        public static string SV660N_SPOT = "SV660N_SPOT";

        //机械单元数目
        public static int MechUnitsNum = 0;

        //机械单元的控制字 的连接本体控制器状态，只更新一次，将状态发送给OS下载
        public static uint MechUnitRecordControllerFlag = 0;

        //每个机械单元对应的控制信号最终控制指令
        //bitfield 8位信息，字节低位到高位：
        //O1-O4：机械单元ControllerFlag/RexecID，0：本体控制器，1：ECAT MU2：ECAT MU3：ECAT MU4：ECAT ;
        //O5：机械单元X0/X1,表示ControllerFlag功能
        //高位自动预留，计算功能时使用
        public static List<byte> MechUnitsModified = new List<byte>() { 0 };

        //每增加一个机械单元，就增加一个缓存
        public static List<EtherCATMechUnitModel> MechUnitCache = new List<EtherCATMechUnitModel>();

        /// <summary>
        /// A single shared instance created at type initialization; neither InitDictionary nor
        /// ClearEtherCAT resets it.
        /// </summary>
        public static EtherCATFollowCraftModel FollowCraft = new EtherCATFollowCraftModel();
    }
}
