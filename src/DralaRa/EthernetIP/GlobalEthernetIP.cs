/*
 * Holds process-wide static state for configuring EtherNet/IP slave devices: property-grid labels,
 * paired enum-to-string and string-to-enum lookup tables, default timeout and capacity constants,
 * the in-memory slave configuration document, and a list of node IDs. The node ID helpers keep
 * that list unique and sorted, and report the highest ID reached before the first gap.
 * IsAddrComplyRequire checks the enabled connections' input and output ranges for bounds, total
 * size and overlap, including overlap with addresses already registered in GlobalData. Deleting or
 * clearing slaves first releases their IO addresses through ModifytIOMapping, so GlobalData's
 * used-address sets stay in step with the document.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;
using SyvaTia.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DralaRa.EthernetIP
{
    public class GlobalEthernetIP
    {
        #region 页面
        #region PropertyGrid Name
        /// <summary>
        /// These label values are computed by DTOTools.GTR once, when the class is first
        /// initialized; later changes to whatever GTR depends on won't update them or the
        /// dictionaries built from them.
        /// </summary>
        public static string StationNum = DTOTools.GTR("站点");
        public static string IPAddress = DTOTools.GTR("IP地址");
        public static string StationStatus = DTOTools.GTR("状态");
        public static string ConnectInfoY = DTOTools.GTR("连接");
        public static string ConnectInfoN = DTOTools.GTR("未连接");


        public static string IndexName = DTOTools.GTR("序号");
        public static string ConnName = DTOTools.GTR("连接名称");
        /// <summary>
        /// Unlike most labels here, this one is a fixed literal and is not passed through
        /// DTOTools.GTR.
        /// </summary>
        public static string RPIName = "RPI(ms)";
        public static string OutputSizeName = DTOTools.GTR("输出大小（byte）");
        public static string InputSizeName = DTOTools.GTR("输入大小（byte）");
        public static string OutputStartAddr = DTOTools.GTR("输出起始地址");
        public static string InputStartAddr = DTOTools.GTR("输入起始地址");

        public static string ConnRoutePathName = DTOTools.GTR("连接路径");
        public static string InstanceName = DTOTools.GTR("连接句柄");
        public static string IOMappingName = DTOTools.GTR("映射");
        public static string BitLengthName = DTOTools.GTR("位长度");
        /// <summary>
        /// The input and output mapping prefixes are fixed literals and are not passed through
        /// DTOTools.GTR.
        /// </summary>
        public static string InputName = "InB";
        public static string OutputName = "OutB";
        public static Color ColorG = Color.FromArgb(184, 204, 188);
        public static Color ColorR = Color.FromArgb(204, 192, 218);

        public static string IsSelectedName = DTOTools.GTR("是否选用");
        public static string CyclicName = DTOTools.GTR("循环的");
        public static string ChangeOfState = DTOTools.GTR("状态改变");
        public static string ApplicationName = DTOTools.GTR("应用程序");


        public static string ListenOnly = DTOTools.GTR("只监听");
        public static string InputOnly = DTOTools.GTR("只输入");
        public static string ExclusiveOwner = DTOTools.GTR("专有所有者");
        public static string RedundantOwner = DTOTools.GTR("冗余所有者");
        public static string MultiCast = DTOTools.GTR("组播");
        public static string PointToPoint = DTOTools.GTR("点对点");


        public static string NULLConnType = DTOTools.GTR("空");
        /// <summary>
        /// The priority labels are fixed literals, so ConPriEnumToString and ConPriStringToEnum use
        /// the same keys whatever GTR returns.
        /// </summary>
        public static string Scheduled = "Scheduled";
        public static string LowPriority = "Low";
        public static string HighPriority = "High";
        public static string UrgentPriority = "Urgent";
        public static string FixName = DTOTools.GTR("固定");
        public static string VariableName = DTOTools.GTR("变量");
        public static string TransFormat32 = DTOTools.GTR("32Bit 运行/空闲");
        public static string TransFormatData = DTOTools.GTR("纯数据");
        public static string TransFormaHeart = DTOTools.GTR("心跳");
        public static string TransFormatFree = DTOTools.GTR("空闲零长度");
        #endregion

        /// <summary>
        /// 触发字符串与枚举的相互转换
        /// </summary>
        public static Dictionary<EipTriggerType, string> TriggerEnumToString = new Dictionary<EipTriggerType, string>()
        {
            { EipTriggerType.CYCLIC,CyclicName },
            { EipTriggerType.CHANGEOFSTATE,ChangeOfState},
            { EipTriggerType.APPLICATIONTRIGGERED,ApplicationName},
        };
        /// <summary>
        /// Inverse of TriggerEnumToString, keyed by the same label strings. If two of those labels
        /// came out equal, this initializer would throw ArgumentException during type
        /// initialization. Looking up an unknown string with the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, EipTriggerType> TriggerStringToEnum = new Dictionary<string, EipTriggerType>()
        {
             { CyclicName ,EipTriggerType.CYCLIC},
            { ChangeOfState,EipTriggerType.CHANGEOFSTATE},
             { ApplicationName,EipTriggerType.APPLICATIONTRIGGERED},
        };

        /// <summary>
        /// 传输格式字符串与枚举的相互转换
        /// </summary>     
        public static Dictionary<EipTransform, string> TransformEnumToString = new Dictionary<EipTransform, string>()
        {
            { EipTransform.TRANSFORM_FORMAT_DATA,TransFormatData },
            { EipTransform.TRANSFORM_FORMAT_Heart,TransFormaHeart},
            { EipTransform.TRANSFORM_FORMAT_FREE,TransFormatFree},
            { EipTransform.TRANSFORM_FORMAT_32Bit,TransFormat32},
        };
        /// <summary>
        /// Inverse of TransformEnumToString. It relies on the four transform labels being distinct
        /// strings, or the initializer throws.
        /// </summary>
        public static Dictionary<string, EipTransform> TransformStringToEnum = new Dictionary<string, EipTransform>()
        {
            { TransFormaHeart,EipTransform.TRANSFORM_FORMAT_Heart},
            { TransFormat32,EipTransform.TRANSFORM_FORMAT_32Bit},
             { TransFormatFree,EipTransform.TRANSFORM_FORMAT_FREE},
            { TransFormatData,EipTransform.TRANSFORM_FORMAT_DATA},
        };


        /// <summary>
        /// 连接优先级字符串与枚举的相互转换
        /// </summary>    
        public static Dictionary<EipConPriority, string> ConPriEnumToString = new Dictionary<EipConPriority, string>()
        {
            { EipConPriority.CONN_PRI_SCHEDULED,Scheduled },
            { EipConPriority.CONN_PRI_HIGH,HighPriority},
            { EipConPriority.CONN_PRI_LOW,LowPriority},
            {EipConPriority.CONN_PRI_URGENT,UrgentPriority}
        };
        /// <summary>
        /// Inverse of ConPriEnumToString, keyed by the literal priority names ("Scheduled", "Low",
        /// "High", "Urgent").
        /// </summary>
        public static Dictionary<string, EipConPriority> ConPriStringToEnum = new Dictionary<string, EipConPriority>()
        {
            { Scheduled,EipConPriority.CONN_PRI_SCHEDULED},
            { LowPriority,EipConPriority.CONN_PRI_LOW},
             { HighPriority,EipConPriority.CONN_PRI_HIGH},
            { UrgentPriority,EipConPriority.CONN_PRI_URGENT},
        };


        /// <summary>
        /// 连接类型字符串与枚举的相互转换
        /// </summary>
        public static Dictionary<EipConType, string> ConTypeEnumToString = new Dictionary<EipConType, string>()
        {
            { EipConType.MULTICAST,MultiCast },
            { EipConType.POINT_TO_POINT,PointToPoint},
            { EipConType.NULL_CONN_TYPE,NULLConnType}
        };
        /// <summary>
        /// Inverse of ConTypeEnumToString. NULLConnType is included here, so the empty-type label
        /// round-trips back to NULL_CONN_TYPE.
        /// </summary>
        public static Dictionary<string, EipConType> ConTypeStringToEnum = new Dictionary<string, EipConType>()
        {
             { MultiCast,EipConType.MULTICAST},
            { PointToPoint,EipConType.POINT_TO_POINT},
            {NULLConnType ,EipConType.NULL_CONN_TYPE}
        };



        /// <summary>
        /// 固定变长枚举与类型的字符串的相互转换
        /// </summary>
        public static Dictionary<EipFixVariable, string> FixVariableEnumToString = new Dictionary<EipFixVariable, string>()
        {
            { EipFixVariable.FIX,FixName },
            { EipFixVariable.VARIABLE,VariableName}
        };
        /// <summary>
        /// Inverse of FixVariableEnumToString, covering only FIX and VARIABLE.
        /// </summary>
        public static Dictionary<string, EipFixVariable> FixVariableStringToEnum = new Dictionary<string, EipFixVariable>()
        {
             { FixName,EipFixVariable.FIX},
            { VariableName,EipFixVariable.VARIABLE}
        };

        /// <summary>
        /// 连接方式的枚举与类型的字符串的相互转换
        /// </summary>
        public static Dictionary<EipTransportType, string> TransTypeEnumToString = new Dictionary<EipTransportType, string>()
        {
            { EipTransportType.EXCLUSIVE_OWNER,ExclusiveOwner},
            { EipTransportType.INPUT_ONLY,InputOnly},
            { EipTransportType.LISTEN_ONLY,ListenOnly},
            { EipTransportType.REDUNDANT_OWNER,RedundantOwner}
        };
        /// <summary>
        /// Inverse of TransTypeEnumToString, covering all four transport types listed there.
        /// </summary>
        public static Dictionary<string, EipTransportType> TransTypeStringToEnum = new Dictionary<string, EipTransportType>()
        {
            { ExclusiveOwner,EipTransportType.EXCLUSIVE_OWNER},
             { InputOnly,EipTransportType.INPUT_ONLY},
             { ListenOnly,EipTransportType.LISTEN_ONLY},
              { RedundantOwner,EipTransportType.REDUNDANT_OWNER}
        };


        #endregion

        /// <summary>
        /// 设备默认参数
        /// </summary>
        #region 设备


        public static int TimeoutMulBase = 4; //超时时间倍数=2^(TimeoutMulBase + TimeoutMulNum)
        /// <summary>
        /// With the defaults 4 and 8, the formula in the comment above gives 2^(4+8) = 4096.
        /// </summary>
        public static int TimeoutMulNum = 8;


        public const int MaxEipSlaveCount = 8;
        public const int MaxEipSlaveConnCount = 4;
        public const int MaxEdsDevice = 15;
        public const int BYTE_LENTH = 8;
        /// <summary>
        /// 配置文件
        /// </summary>
        public static List<EthernetIPDeviceInfo> EIPSlavesConfigInfo = new List<EthernetIPDeviceInfo>();

        /// <summary>
        /// Starts with an empty list so callers can use stEipSlvCfgArr without a null check.
        /// ClearEthernetIP replaces this whole object, so a reference taken before a clear no
        /// longer sees later changes.
        /// </summary>
        public static EthernetIPDoc EIPSlavesInfo = new EthernetIPDoc()
        {
            stEipSlvCfgArr = new List<EIPDeviceInfo>()
        };
        /// <summary>
        /// 站节点ithernet IP Node ID;
        /// 1.用于保存没有存储在EipSlavesInfo的节点号
        /// 2.用于获取下一个节点号
        /// </summary>   
        public static List<int> SlavesEthernetIPNodeIDs = new List<int>();

        #endregion

        #region 节点

        #region 站节点
        /// <summary>
        /// Ignores 0 and duplicates, and re-sorts ascending after each insert.
        /// GetMaxSlaveEthernetIPNodeId depends on that order.
        /// </summary>
        public static void AddSlavesEthernetIPNodeID(int nodeId)
        {
            if (nodeId == 0) return;
            if (!SlavesEthernetIPNodeIDs.Contains(nodeId))
            {
                SlavesEthernetIPNodeIDs.Add(nodeId);
                SlavesEthernetIPNodeIDs.Sort();
            }
        }
        /// <summary>
        /// The list holds each ID at most once, so removing the first match removes it entirely.
        /// </summary>
        public static void DeleteSlavesEthernetIPNodeID(int nodeId)
        {
            if (SlavesEthernetIPNodeIDs.Contains(nodeId))
            {
                SlavesEthernetIPNodeIDs.Remove(nodeId);
            }
        }
        /// <summary>
        /// Returns the top of the unbroken run 1, 2, 3, … in the sorted list. For [1,2,3,5],
        /// lastMax climbs to 3 and the gap at 5 returns 3. For [2,3], the first item already breaks
        /// the run, so it returns 0. For [1,2,3], no break happens and Max() (3) is returned.
        /// </summary>
        public static int GetMaxSlaveEthernetIPNodeId()
        {
            // An empty list yields 0, the same result as a list that doesn't start at 1.
            if (SlavesEthernetIPNodeIDs.Count == 0) return 0;

            int maxEipSlaveNid = SlavesEthernetIPNodeIDs.Max();
            // 判断是否存在跳站情况
            if (maxEipSlaveNid == 0)
            {
                return maxEipSlaveNid;
            }
            else
            {
                // Starting at 0 means the run must begin at ID 1 to count.
                int lastMax = 0;
                foreach (var item in SlavesEthernetIPNodeIDs)
                {
                    if (item - lastMax == 1)
                    {
                        lastMax = item;
                    }
                    else
                    {
                        // The first gap ends the run. IDs above the gap are ignored even though
                        // they exist in the list.
                        maxEipSlaveNid = lastMax;
                        break;
                    }
                }
                return maxEipSlaveNid;
            }
        }
        #endregion


        /// <summary>
        /// 节点ID冲突。判断是否有重复的，检查是否有节点的结点ID与当前结点ID一致
        /// </summary>
        /// <param name="eipSlvCfg"></param>
        public static bool IsNodeIDHasConflicting(List<EIPDeviceInfo> eipSlvCfg)
        {
            if (eipSlvCfg == null) return false;
            HashSet<int> uniqueNumbers = new HashSet<int>();
            foreach (var item in eipSlvCfg)
            {
                // The HashSet holds every index seen so far, so the check is a single pass over
                // the list.
                if (uniqueNumbers.Contains(item.u16SlaveIndex))
                    return true;
                uniqueNumbers.Add(item.u16SlaveIndex);
            }
            return false;
        }








        /// <summary>
        /// 地址冲突IO查询
        /// * 1.IO地址是否合规？ 
        /// * 2.已使用IO地址有冲突？
        /// </summary>
        /// <param name="eipSlvCfg"></param>
        /// <returns></returns>
        public static GlobalData.IOAddrState IsAddrComplyRequire(List<EIPDeviceInfo> eipSlvCfg)
        {
            int totalInputSize = 0; // in
            int totalOutputSize = 0; // Out
            bool hasRepeated = false;
            bool hasDefError = false;
            bool hasOutOfBounds = false;
            // Number of addresses in the inclusive mapping range. For example, Start 0 and End
            // 1023 would give 1024.
            int maxLen = ComConst.EndAddrIOMapping - ComConst.StartAddrIOMapping + 1;
            foreach (var itemDev in eipSlvCfg)
            {
                // 检查连接参数是否启用
                foreach (var itemCon in itemDev.stEipConnsCfgArr)
                {
                    if (itemCon.i8ConnIsConfig == 0)
                    {
                        continue; // 如果i8ConnIsConfig为0，则跳过本次循环
                    }
                    // Sizes are summed before each bounds check. After the first out-of-range
                    // connection both loops stop, so the totals then cover only the connections
                    // visited so far.
                    totalInputSize += itemCon.stInputData.u16DataSize;
                    totalOutputSize += itemCon.stOutputData.u16DataSize;
                    // 计算IO起始和长度是否超出边界
                    if (!GlobalData.RangeIsValid(itemCon.stInputData.u16OffsetAddr, itemCon.stInputData.u16DataSize) ||
                                            !GlobalData.RangeIsValid(itemCon.stOutputData.u16OffsetAddr, itemCon.stOutputData.u16DataSize))
                    {
                        hasOutOfBounds = true;
                        break;
                    }

                }
                if (hasOutOfBounds)
                {
                    break;
                }
            }
            // 2.IO长度大小是否合法
            if (totalInputSize > maxLen || totalOutputSize > maxLen)
                hasDefError = true;

            // Despite the names, aggregate collects output addresses and aggregateOut collects
            // input addresses, matching devAggregate and devOutAggregate below.
            List<int> aggregate = new List<int>();
            List<int> aggregateOut = new List<int>();
            // 3. 已使用IO地址有冲突
            foreach (var itemDev in eipSlvCfg)
            {
                List<int> devAggregate = new List<int>();
                List<int> devOutAggregate = new List<int>();
                // 检查连接参数是否启用
                foreach (var cfg in itemDev.stEipConnsCfgArr)
                {
                    if (cfg.i8ConnIsConfig == 0)
                    {
                        continue; // 如果i8ConnIsConfig为0，则跳过本次循环
                    }
                    List<int> outC = GlobalData.GenerateConsecutiveIntegers(cfg.stOutputData.u16OffsetAddr, cfg.stOutputData.u16DataSize);
                    List<int> inC = GlobalData.GenerateConsecutiveIntegers(cfg.stInputData.u16OffsetAddr, cfg.stInputData.u16DataSize);

                    // 连接参数是否冲突
                    devAggregate.AddRange(outC);
                    // Input addresses go into devOutAggregate and output addresses into
                    // devAggregate. The conflict check further down pairs each one with the
                    // matching used-address set in GlobalData.
                    devOutAggregate.AddRange(inC);
                }
                // 某一设备的内容是否重复
                if (GlobalData.HasDuplicates(devAggregate) || GlobalData.HasDuplicates(devOutAggregate))
                {
                    // A repeat inside one device stops the loop, so later devices' addresses are
                    // never added to the aggregates or checked against GlobalData.
                    hasRepeated = true;
                    break;
                }


                // 添加当前地址

                aggregate.AddRange(devAggregate);
                aggregateOut.AddRange(devOutAggregate);
            }
            // 总地址是否有重复
            if (GlobalData.HasDuplicates(aggregate) || GlobalData.HasDuplicates(aggregateOut))
                hasRepeated = true;
            // 看与其他的地址范围是否有冲突
            if (GlobalData.HasConflict(aggregate, GlobalData.IOUsedOutByte) ||
                 GlobalData.HasConflict(aggregateOut, GlobalData.IOUsedInByte))
                hasRepeated = true;

            // 可以多个    所有全部要满足才不报错
            if (hasRepeated || hasDefError || hasOutOfBounds)
            {
                // A single flag selects its own state; two or more flags give AddrMulti. For
                // example, hasRepeated with hasDefError returns AddrMulti, not AddrConflict.
                if (hasRepeated && !hasOutOfBounds && !hasDefError)
                    return GlobalData.IOAddrState.AddrConflict;
                else if (hasDefError && !hasOutOfBounds && !hasRepeated)
                    return GlobalData.IOAddrState.AddrOverFlow;
                else if (hasOutOfBounds && !hasRepeated && !hasDefError)
                    return GlobalData.IOAddrState.AddrOverRange;
                else
                    return GlobalData.IOAddrState.AddrMulti;
            }
            else
                return GlobalData.IOAddrState.AddrOK;
        }
        #endregion




        #region 节点配置数据处理
        /// <summary>
        /// 删除ID为nodeID的EtherNetIP节点
        /// </summary>
        /// <param name="nodeID"></param>
        public static void DeleteEthernetIPSlaveCache(int nodeID)
        {
            // The device's IO ranges are released before the entries are removed, because once
            // RemoveAll runs the offsets and sizes are gone. SlavesEthernetIPNodeIDs is not
            // changed here.
            bool existNodeInfo = EIPSlavesInfo.stEipSlvCfgArr.Exists(c => c.u16SlaveIndex == nodeID);
            if (existNodeInfo)
            {
                // Find returns the first entry with this index; only that entry's connections are
                // released.
                EIPDeviceInfo eipCfg = EIPSlavesInfo.stEipSlvCfgArr.Find(c => c.u16SlaveIndex == nodeID);
                ModifytIOMapping(eipCfg, EIPIOAction.EIPIODel);
                EIPSlavesInfo.stEipSlvCfgArr.RemoveAll(c => c.u16SlaveIndex == nodeID);
                // Assigns a new sorted list, so references to the old stEipSlvCfgArr no longer
                // track the document. OrderBy keeps the relative order of equal indexes.
                EIPSlavesInfo.stEipSlvCfgArr = EIPSlavesInfo.stEipSlvCfgArr.OrderBy(obj => obj.u16SlaveIndex).ToList();
            }
        }
        /// <summary>
        /// A null device is a no-op, and connections with i8ConnIsConfig 0 are skipped. For each
        /// enabled connection, the output range and then the input range are added to or deleted
        /// from GlobalData; any other action does nothing. A delete releases whatever offsets and
        /// sizes the connection holds at that moment. To keep GlobalData consistent, call EIPIODel
        /// before changing a connection's addresses and EIPIOAdd after.
        /// </summary>
        public static void ModifytIOMapping(EIPDeviceInfo deviceInfo, EIPIOAction action)
        {
            if (deviceInfo == null) return;
            foreach (var conSet in deviceInfo.stEipConnsCfgArr)
            {
                if (conSet.i8ConnIsConfig == 0)
                {
                    continue; // 如果i8ConnIsConfig为0，则跳过本次循环
                }
                int iAddr = conSet.stInputData.u16OffsetAddr;
                int iLen = conSet.stInputData.u16DataSize;
                int oAddr = conSet.stOutputData.u16OffsetAddr;
                int oLen = conSet.stOutputData.u16DataSize;
                switch (action)
                {
                    case EIPIOAction.EIPIOAdd:
                        GlobalData.AddUsedIOAddress(GlobalData.FieldBusIOType.FieldBusIOOut, oAddr, oLen);
                        GlobalData.AddUsedIOAddress(GlobalData.FieldBusIOType.FieldBusIOIn, iAddr, iLen);
                        break;
                    case EIPIOAction.EIPIODel:
                        GlobalData.DeleteUsedIOAddress(GlobalData.FieldBusIOType.FieldBusIOOut, oAddr, oLen);
                        GlobalData.DeleteUsedIOAddress(GlobalData.FieldBusIOType.FieldBusIOIn, iAddr, iLen);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Every device's IO is released before the document is replaced, because the new document
        /// has no device list left to release. EIPSlavesConfigInfo is left unchanged.
        /// </summary>
        public static void ClearEthernetIP()
        {
            foreach (var device in EIPSlavesInfo.stEipSlvCfgArr)
                ModifytIOMapping(device, EIPIOAction.EIPIODel);
            EIPSlavesInfo = new EthernetIPDoc()
            {
                stEipSlvCfgArr = new List<EIPDeviceInfo>()
            };
            // Also resets the node ID list, so GetMaxSlaveEthernetIPNodeId returns 0 afterwards.
            SlavesEthernetIPNodeIDs.Clear();
        }

        #endregion
    }
}
