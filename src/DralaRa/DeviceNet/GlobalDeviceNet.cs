/*
 * Keeps the project's DeviceNet state in static fields: the master, a sorted list of slave node
 * IDs, and the slave infos. It also mirrors each slave's input and output byte ranges into
 * `GlobalData.IOUsedInByte` and `IOUsedOutByte`. Adding, updating or deleting a slave adjusts
 * those shared byte lists so other field-bus code sees which addresses are taken. The validation
 * methods check node IDs, polling rates and I/O addresses; for scanned setups, the address check
 * also assigns fresh offsets. The node-ID list and the slave infos are maintained by separate
 * methods, so callers must update both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;
using SyvaTia.Model;

namespace DralaRa.DeviceNet
{
    /// <summary>
    /// 存储全局静态变量
    /// </summary>
    public class GlobalDeviceNet
    {
        /// <summary>
        /// 当前工程DeviceNet主站信息
        /// </summary>
        public static DeviceNetMaster DeviceNetMaster = new DeviceNetMaster() { nodeID = 0, baudrate = "500000" };
        /// <summary>
        /// 当前工程使用的从站ID列表（用于ID冲突检测）
        /// </summary>
        public static List<int> SlavesDeviceNetNodeIDs = new List<int>();
        /// <summary>
        /// 当前工程所有从站信息
        /// </summary>
        public static List<DeviceNetSlaveInfo> DeviceNetSlaveInfos = new List<DeviceNetSlaveInfo>();

        #region 从站ID
        /// <summary>
        /// 添加从站NodeID
        /// </summary>
        /// <param name="nodeId"></param>
        public static void AddSlavesDeviceNetNodeID(int nodeId)
        {
            // ID 0 is skipped because it is the master's default. Sorting after each insert keeps
            // the list ordered for the gap search in `GetMaxSlaveDeviceNetNodeId`.
            if (nodeId == 0) return;
            if (!SlavesDeviceNetNodeIDs.Contains(nodeId))
            {
                SlavesDeviceNetNodeIDs.Add(nodeId);
                SlavesDeviceNetNodeIDs.Sort();
            }
        }

        /// <summary>
        /// 删除从站NodeID
        /// </summary>
        /// <param name="nodeId"></param>
        public static void DeleteSlavesDeviceNetNodeID(int nodeId)
        {
            // Only one occurrence is removed, which is enough because the add and update methods
            // never store duplicates.
            if (SlavesDeviceNetNodeIDs.Contains(nodeId))
            {
                SlavesDeviceNetNodeIDs.Remove(nodeId);
            }
        }

        /// <summary>
        /// 获取最大的没有使用过的从站NodeId
        /// </summary>
        /// <returns></returns>
        public static int GetMaxSlaveDeviceNetNodeId()
        {
            // An empty list yields 0.
            if (SlavesDeviceNetNodeIDs.Count == 0) return 0;

            int maxNodeId = SlavesDeviceNetNodeIDs.Max();
            if (maxNodeId == 0) return maxNodeId;
            // Walks the sorted list and returns the last ID of the unbroken run that starts at 1.
            // For [1,2,3,5] the walk stops at 5 and returns 3; for [1,2,3] it returns 3; for [2,3]
            // it returns 0, because 2 does not follow 0.
            var startId = 0;
            foreach (int id in SlavesDeviceNetNodeIDs)
            {
                if (id - startId == 1)
                {
                    startId = id;
                    continue;
                }
                maxNodeId = startId;
                break;
            }
            return maxNodeId;
        }

        /// <summary>
        /// 更新从站NodeID
        /// </summary>
        /// <param name="curNodeId"></param>
        /// <param name="newNodeId"></param>
        public static void UpdateSlavesDeviceNetNodeIDs(int curNodeId, int newNodeId)
        {
            // Like AddSlavesDeviceNetNodeID this skips duplicates and keeps the list sorted for
            // the gap search.
            SlavesDeviceNetNodeIDs.RemoveAll(p => p == curNodeId);
            // If newNodeId is already present, the list just loses curNodeId, e.g. [3,5] updated
            // 3→5 becomes [5].
            if (!SlavesDeviceNetNodeIDs.Contains(newNodeId)) SlavesDeviceNetNodeIDs.Add(newNodeId);
            SlavesDeviceNetNodeIDs.Sort();
        }
        #endregion

        #region 从站信息
        /// <summary>
        /// 添加从站信息
        /// </summary>
        /// <param name="model"></param>
        public static void AddDeviceNetSlaveInfo(DeviceNetSlaveInfo model)
        {
            // A slave with the same node ID is replaced, and its recorded I/O bytes are released
            // before the new ones are recorded.
            if (DeviceNetSlaveInfos.Exists(c => c.nodeID == model.nodeID))
            {
                DeleteDeviceNetSlaveInfo(model.nodeID);
            }
            DeviceNetSlaveInfos.Add(model);

            // The node-ID list is not touched here; `AddSlavesDeviceNetNodeID` maintains it.
            AddUsedIOAddress(model);
        }

        /// <summary>
        /// 根据从站NodeID删除从站信息
        /// </summary>
        /// <param name="nodeId"></param>
        public static void DeleteDeviceNetSlaveInfo(int nodeId)
        {
            // Only the first slave with this ID is removed; an unknown ID does nothing.
            var deviceNetSlveInfo = DeviceNetSlaveInfos.Where(s => s.nodeID == nodeId).FirstOrDefault();

            if (deviceNetSlveInfo == null) return;

            DeviceNetSlaveInfos.Remove(deviceNetSlveInfo);

            // Frees the removed slave's bytes in the shared used-byte lists.
            DeleteUsedIO(deviceNetSlveInfo);
        }
        #endregion

        #region 配置校验
        /// <summary>
        /// 检查IO占用
        /// </summary>
        /// <returns></returns>
        public static GlobalData.IOAddrState IsAddrComplyRequire(List<DeviceNetSlaveInfo> slaves, bool download, DeviceNetJsonSorceType jsonSorceType)
        {
            #region 计算物理地址修正结果
            ///计算物理地址修正结果
            int totalInLength = 0, totalOutLength = 0;
            // Four independent flags are gathered, and the state selection at the end maps their
            // combination to one result.
            bool outOfRange = false, isIoaddrConflict = false, isOffsetExceed = false, isScanIOConflict = false;
            foreach (var slave in slaves)
            {
                // The loop stops at the first slave whose input or output range fails
                // `GlobalData.RangeIsValid`.
                totalInLength += slave.Input.Size;
                totalOutLength += slave.Output.Size;
                if (!GlobalData.RangeIsValid(slave.Output.Offset, slave.Output.Size) || !GlobalData.RangeIsValid(slave.Input.Offset, slave.Input.Size))
                {
                    isOffsetExceed = true;
                    break;
                }
            }
            // The capacity is inclusive of both ends, e.g. start 0 and end 1023 would give 1024
            // bytes. Input and output totals are each compared with it separately.
            int capacity = ComConst.EndAddrIOMapping - ComConst.StartAddrIOMapping + 1;

            if (totalInLength > capacity || totalOutLength > capacity) outOfRange = true;//IO容量超出已知

            List<int> slaveUsedOutBytes = new List<int>();
            List<int> slaveUsedInBytes = new List<int>();
            foreach (DeviceNetSlaveInfo slave in slaves)
            {
                // Expands each mapping into its byte indices so overlaps between slaves can be
                // found by duplicate search.
                List<int> outBytes = GlobalData.GenerateConsecutiveIntegers(slave.Output.Offset, slave.Output.Size);
                List<int> inBytes = GlobalData.GenerateConsecutiveIntegers(slave.Input.Offset, slave.Input.Size);
                slaveUsedOutBytes.AddRange(outBytes);
                slaveUsedInBytes.AddRange(inBytes);
            }
            //检查从站内IO是否存在重叠
            // A scanned setup checked without download gets fresh offsets below, so the offsets it
            // came with are not compared.
            if ((download || jsonSorceType != DeviceNetJsonSorceType.SCAN) && (GlobalData.HasDuplicates(slaveUsedOutBytes) || GlobalData.HasDuplicates(slaveUsedInBytes))) isIoaddrConflict = true;

            //扫描情况下，将已使用IO地址重新分配，保证无冾
            if (!download)
            {
                // For a scanned setup checked without download, each slave in turn reserves free
                // space, takes the offsets handed back, and then all reservations are released.
                if (jsonSorceType == DeviceNetJsonSorceType.SCAN)
                {
                    List<Tuple<int, int>> addedInAddr = new List<Tuple<int, int>>();
                    List<Tuple<int, int>> addedOutAddr = new List<Tuple<int, int>>();
                    foreach (DeviceNetSlaveInfo slave in slaves)
                    {
                        int minOffsetIn = 0, minOffsetOut = 0;
                        // `CanAddDevice` returns an offset through ref. The space is reserved
                        // right after, so the next slave cannot be given the same bytes.
                        if (!GlobalData.CanAddDevice(GlobalData.FieldBusIOType.FieldBusIOIn, slave.Input.Size, ref minOffsetIn) ||
                            !GlobalData.CanAddDevice(GlobalData.FieldBusIOType.FieldBusIOOut, slave.Output.Size, ref minOffsetOut))
                        {
                            // If any slave does not fit, all reservations made so far are undone
                            // and the scan conflict is flagged.
                            foreach (var addrAdded in addedOutAddr) GlobalData.DeleteUsedIOAddress(GlobalData.FieldBusIOType.FieldBusIOOut, addrAdded.Item1, addrAdded.Item2);
                            foreach (var addrAdded in addedInAddr) GlobalData.DeleteUsedIOAddress(GlobalData.FieldBusIOType.FieldBusIOIn, addrAdded.Item1, addrAdded.Item2);
                            addedInAddr.Clear();
                            addedOutAddr.Clear();
                            isScanIOConflict = true;
                            break;
                        }
                        GlobalData.AddUsedIOAddress(GlobalData.FieldBusIOType.FieldBusIOOut, minOffsetOut, slave.Output.Size);
                        GlobalData.AddUsedIOAddress(GlobalData.FieldBusIOType.FieldBusIOIn, minOffsetIn, slave.Input.Size);

                        // New offsets are written straight onto the slave objects, so the caller's
                        // list is modified.
                        slave.Output.Offset = minOffsetOut;
                        slave.Input.Offset = minOffsetIn;
                        addedOutAddr.Add(new Tuple<int, int>(minOffsetOut, slave.Output.Size));
                        addedInAddr.Add(new Tuple<int, int>(minOffsetIn, slave.Input.Size));
                    }
                    // Releasing the reservations leaves the shared used-byte lists as they were
                    // before the call; only the slaves' offsets change.
                    foreach (var addrAdded in addedOutAddr) GlobalData.DeleteUsedIOAddress(GlobalData.FieldBusIOType.FieldBusIOOut, addrAdded.Item1, addrAdded.Item2);
                    foreach (var addrAdded in addedInAddr) GlobalData.DeleteUsedIOAddress(GlobalData.FieldBusIOType.FieldBusIOIn, addrAdded.Item1, addrAdded.Item2);
                }
                else
                {
                    //检查外部已存在IO情况下，从站是否存在IO重叠
                    if (GlobalData.HasConflict(slaveUsedOutBytes, GlobalData.IOUsedOutByte) ||
                        GlobalData.HasConflict(slaveUsedInBytes, GlobalData.IOUsedInByte)) isIoaddrConflict = true;
                }
            }
            #endregion
            if (isIoaddrConflict || outOfRange || isOffsetExceed || isScanIOConflict)
            {
                // A single flag maps to its own state. For example, a conflict alone gives
                // `AddrConflict`, and a scan conflict gives `AddrNotEnough` unless out-of-range or
                // overlap is also set. Any other mix, such as overlap plus out-of-range, gives
                // `AddrMulti`.
                if (isIoaddrConflict && !isOffsetExceed && !outOfRange && !isScanIOConflict) return GlobalData.IOAddrState.AddrConflict;//IO地址重叠
                else if (outOfRange && !isOffsetExceed && !isIoaddrConflict && !isScanIOConflict) return GlobalData.IOAddrState.AddrOverRange;//IO超出范围
                else if (isOffsetExceed && !isIoaddrConflict && !outOfRange && !isScanIOConflict) return GlobalData.IOAddrState.AddrOverFlow;//单从站IO溢出
                else if (isScanIOConflict && !outOfRange && !isIoaddrConflict) return GlobalData.IOAddrState.AddrNotEnough;//扫描情况下IO地址溢出
                else return GlobalData.IOAddrState.AddrMulti;//未知
            }
            return GlobalData.IOAddrState.AddrOK;
        }

        /// <summary>
        /// 校验nodeId是否存在冲突
        /// </summary>
        /// <param name="slaveNodeIds"></param>
        /// <returns></returns>
        public static bool IsNodeIDHasConflicting(List<int> slaveNodeIds)
        {
            // Compares each given ID only with the master's current ID.
            var masterNodeId = GlobalDeviceNet.DeviceNetMaster.nodeID;
            foreach (var slaveNodeId in slaveNodeIds)
            {
                if (slaveNodeId == masterNodeId)
                {
                    return true;
                }
            }
            return false;
        }
        public static bool IsNodeIDHasConflicting(int masterNodeId)
        {
            // This overload works the other way, testing a candidate master ID against the stored
            // slave ID list.
            foreach (var slaveNodeId in SlavesDeviceNetNodeIDs)
            {
                if (slaveNodeId == masterNodeId)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool ErpIsValid(List<DeviceNetSlaveInfo> slaves)
        {
            foreach (var slave in slaves)
            {
                // An empty slave list passes. Each slave's rate must be above zero and divisible
                // by 2.
                if (slave.Erp <= 0)
                {
                    return false;
                }
                if (slave.Erp % 2 != 0)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 更新UI信息
        /// <summary>
        /// 更新轮询率
        /// </summary>
        /// <param name="curNodeId"></param>
        /// <param name="erp"></param>
        public static void UpdateDeviceNetSlaveInfoByErp(int curNodeId, int erp)
        {
            // The value is stored without validation; `ErpIsValid` catches bad rates when the
            // document is checked.
            var deviceNetSlveInfo = DeviceNetSlaveInfos.Where(s => s.nodeID == curNodeId).FirstOrDefault();

            if (deviceNetSlveInfo == null) return;

            deviceNetSlveInfo.Erp = erp;
        }

        /// <summary>
        /// 更新DeviceNet从站Input
        /// </summary>
        /// <param name="curNodeId"></param>
        /// <param name="inOffset"></param>
        /// <param name="inSize"></param>
        public static void UpdateDeviceNetSlaveInfoByInput(int curNodeId, int inOffset, int inSize)
        {
            var deviceNetSlveInfo = DeviceNetSlaveInfos.Where(s => s.nodeID == curNodeId).FirstOrDefault();

            if (deviceNetSlveInfo == null) return;

            // The old byte range must be taken before the mapping is replaced, so the right bytes
            // are freed.
            var oldAddr = getSlaveIOAddr(DeviceNetIOType.DeviceNetIn, deviceNetSlveInfo);
            deviceNetSlveInfo.Input = new DeviceNetIOMapping() { Size = inSize, Offset = inOffset };
            var newAddr = getSlaveIOAddr(DeviceNetIOType.DeviceNetIn, deviceNetSlveInfo);
            // No range or overlap check is made here; `IsAddrComplyRequire` reports such problems
            // later.
            UpdateUsedIO(DeviceNetIOType.DeviceNetIn, oldAddr, newAddr);
        }

        /// <summary>
        /// 更新DeviceNet从站Output
        /// </summary>
        /// <param name="curNodeId"></param>
        /// <param name="inOffset"></param>
        /// <param name="inSize"></param>
        public static void UpdateDeviceNetSlaveInfoByOutput(int curNodeId, int inOffset, int inSize)
        {
            var deviceNetSlveInfo = DeviceNetSlaveInfos.Where(s => s.nodeID == curNodeId).FirstOrDefault();

            if (deviceNetSlveInfo == null) return;

            var oldAddr = getSlaveIOAddr(DeviceNetIOType.DeviceNetOut, deviceNetSlveInfo);
            deviceNetSlveInfo.Output = new DeviceNetIOMapping() { Size = inSize, Offset = inOffset };
            var newAddr = getSlaveIOAddr(DeviceNetIOType.DeviceNetOut, deviceNetSlveInfo);
            UpdateUsedIO(DeviceNetIOType.DeviceNetOut, oldAddr, newAddr);
        }

        /// <summary>
        /// 根据从站NodeID更新从站信息
        /// </summary>
        /// <param name="curNodeId"></param>
        /// <param name="newNodeId"></param>
        public static void UpdateDeviceNetSlaveInfoByNodeID(int curNodeId, int newNodeId)
        {
            var deviceNetSlveInfo = DeviceNetSlaveInfos.Where(s => s.nodeID == curNodeId).FirstOrDefault();

            if (deviceNetSlveInfo == null) return;

            // Only the slave info changes; `SlavesDeviceNetNodeIDs` is updated separately by
            // `UpdateSlavesDeviceNetNodeIDs`.
            deviceNetSlveInfo.nodeID = newNodeId;
        }
        #endregion

        #region IO使用记录
        /// <summary>
        /// DeviceNet IO类型
        /// </summary>
        public enum DeviceNetIOType
        {
            /// <summary>
            /// Master <- Slave
            /// </summary>
            DeviceNetIn,
            /// <summary>
            /// Master -> Slave
            /// </summary>
            DeviceNetOut,
        }

        /// <summary>
        /// 根据slave信息，得到slave的IO占用地址
        /// </summary>
        /// <param name="ioType"></param>
        /// <param name="slaveInfo"></param>
        /// <returns></returns>
        private static List<int> getSlaveIOAddr(DeviceNetIOType ioType, DeviceNetSlaveInfo slaveInfo)
        {
            // If either mapping is null, the result is empty for both directions.
            if (slaveInfo == null || slaveInfo.Input == null || slaveInfo.Output == null) return new List<int>();

            List<int> IOUsedOutByte = new List<int>();
            if (ioType == DeviceNetIOType.DeviceNetIn)
            {
                if (slaveInfo.Input.Size == 0) return new List<int>();
                // Offset 4 with size 3 yields [4,5,6].
                for (int i = slaveInfo.Input.Offset; i < slaveInfo.Input.Offset + slaveInfo.Input.Size; i++) IOUsedOutByte.Add(i);
            }
            else
            {
                if (slaveInfo.Output.Size == 0) return new List<int>();
                for (int i = slaveInfo.Output.Offset; i < slaveInfo.Output.Offset + slaveInfo.Output.Size; i++) IOUsedOutByte.Add(i);
            }
            return IOUsedOutByte;
        }

        /// <summary>
        /// 增加IO占用地址记录
        /// </summary>
        /// <param name="slaveInfo"></param>
        public static void AddUsedIOAddress(DeviceNetSlaveInfo slaveInfo)
        {
            var usedInByte = getSlaveIOAddr(DeviceNetIOType.DeviceNetIn, slaveInfo);
            var usedOutByte = getSlaveIOAddr(DeviceNetIOType.DeviceNetOut, slaveInfo);
            // Null for the old range means bytes are only added.
            UpdateUsedIO(DeviceNetIOType.DeviceNetIn, null, usedInByte);
            UpdateUsedIO(DeviceNetIOType.DeviceNetOut, null, usedOutByte);
        }

        /// <summary>
        /// 修改IO使用记录
        /// </summary>
        /// <param name="ioType"></param>
        /// <param name="oldAddr"></param>
        /// <param name="newAddr"></param>
        public static void UpdateUsedIO(DeviceNetIOType ioType, List<int> oldAddr, List<int> newAddr)
        {
            if (ioType == DeviceNetIOType.DeviceNetOut)
            {
                UpdateUsedByte(oldAddr, newAddr, GlobalData.IOUsedOutByte);
            }
            else
            {
                UpdateUsedByte(oldAddr, newAddr, GlobalData.IOUsedInByte);
            }
        }

        /// <summary>
        /// Old bytes are removed before new ones are added. For an old range [4,5,6] and a new
        /// range [5,6,7], all of 5, 6 and 7 stay recorded.
        /// </summary>
        private static void UpdateUsedByte(List<int> oldAddr, List<int> newAddr, List<int> IOUsed)
        {
            if (oldAddr != null)
            {
                foreach (var item in oldAddr)
                {
                    // A byte is removed even if another slave's range also covers it.
                    if (IOUsed.Contains(item)) IOUsed.Remove(item);
                }
            }
            if (newAddr != null)
            {
                foreach (var item in newAddr)
                {
                    // Bytes are added only if absent, so each byte is recorded at most once from
                    // this path.
                    if (!IOUsed.Contains(item)) IOUsed.Add(item);
                }
            }
        }

        /// <summary>
        /// 删除DeviceNetSlave时，清除IO占用
        /// </summary>
        /// <param name="slaveInfo"></param>
        public static void DeleteUsedIO(DeviceNetSlaveInfo slaveInfo)
        {
            if (slaveInfo == null) return;

            var inByte = getSlaveIOAddr(DeviceNetIOType.DeviceNetIn, slaveInfo);
            var outByte = getSlaveIOAddr(DeviceNetIOType.DeviceNetOut, slaveInfo);

            // `RemoveAll` clears every occurrence of each of the slave's bytes.
            GlobalData.IOUsedOutByte.RemoveAll(b => outByte.Contains(b));
            GlobalData.IOUsedInByte.RemoveAll(b => inByte.Contains(b));
        }

        /// <summary>
        /// 删除所有Dnet映射
        /// </summary>
        public static void DeleteDeviceNetMappingAll()
        {
            // Frees the bytes of all slaves but keeps the slave infos in place.
            foreach (var item in DeviceNetSlaveInfos)
            {
                if(item != null)
                {
                    DeleteUsedIO(item);
                }
            }
        }
        #endregion

        /// <summary>
        /// 下装前，清除工程中DeviceNet数据
        /// </summary>
        public static void ClearDeviceNet()
        {
            // The mappings must be released before `DeviceNetSlaveInfos` is cleared, since the
            // release reads their offsets. The master entry is left unchanged.
            SlavesDeviceNetNodeIDs.Clear();
            DeleteDeviceNetMappingAll();
            DeviceNetSlaveInfos.Clear();
        }
    }
}
