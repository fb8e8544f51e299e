/*
 * Keeps a cached model of EtherCAT slaves (GlobalEtherCAT.EtherCATSlavesCache) and their
 * process-image mappings (GlobalEtherCAT.EtherCATMappingInfo) consistent as boards are added,
 * removed or re-addressed, and reads and writes the controller's slave manage state. Adding a
 * slave copies a template, pads its init commands for product 284430336, stores and sorts it, then
 * AddIOMappingCache reserves IO bytes for every PDO entry. Removing a slot uses
 * ModifyDelMappingCache to free those bytes before dropping the PDOs and the slot's block of init
 * commands. UpdateIoMapping moves entries to a new start address and rewrites the grid's address
 * text. ECATSlaveManageState is a shared snapshot that ReadEtherCatManageState refreshes and the
 * writers and text getters read.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using System.Linq;

using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using System.Windows.Forms;
using SyvaTia.Business;
using SyvaTia.Model;

namespace DralaRa.EtherCAT
{
    ///<summary>
    /// EtherCAT从站功能提取类
    ///</summary>
    public class EtherCATSlaveHelper
    {
        /// <summary>
        /// 使用添加板卡后生成的临时文件加载一个新的从站信息加入到缓冲数据进行保存
        /// </summary>
        /// <param name="model">临时文件数据管理</param>
        /// <param name="nodeID">临时从站ID</param>
        /// <param name="servoNum">总轴数</param>
        public static void AddSlaveCacheFromInfo(EtherCATSlaveInfo model, int nodeID, int servoNum, bool isUpload = false, bool ioMapSaveFlag = true)
        {
            // The copy gets the new nodeID and SaveFlag = true, so changes below never touch the
            // template object.
            EtherCATSlaveInfo tempSlaveInfo = CopySlaveInfo(model, nodeID);
            // Convert.ToInt32 of the literal just yields the integer 284430336; only this product
            // code gets its init commands padded.
            if (tempSlaveInfo.productCode == Convert.ToInt32("284430336"))//魔术头类型
            {
                ModifyInitCmd(tempSlaveInfo);
            }
            // Appending and then sorting keeps both the slave cache and the node ID list in
            // ascending nodeID order.
            GlobalEtherCAT.AddEtherCATSlaveCache(tempSlaveInfo);
            GlobalEtherCAT.EtherCATSlavesCache.Sort((x, y) => x.nodeID.CompareTo(y.nodeID));
            GlobalEtherCAT.SlavesEtherCATNodeIDs.Sort();
            // Both operands are bool, so the non-short-circuit & gives the same result as &&. The
            // mapping is keyed by nodeID + servoNum - 1; with nodeID 3 and servoNum 4 that is 6,
            // and DeleteSlaveInfo inverts it as u16SlaveIndex - servoNum + 1.
            if (!isUpload & ioMapSaveFlag)
            {
                AddIOMappingCache(model, nodeID + servoNum - 1);
            }
        }
        /// <summary>
        /// 修改魔术头布局初始化参数  魔术头类型特殊添加
        /// </summary>
        public static void ModifyInitCmd(EtherCATSlaveInfo curSlave)
        {
            // Finds where the command matching the first (index, subindex) pair of
            // GeneralIndexList sits, then inserts enough blank commands to move it to position 18.
            // If it is at 5, 13 blanks go in; with no match FindIndex gives -1 and 19 go in; at 18
            // or beyond the loop does not run.
            int tempIndex = curSlave.coe.initcmds.FindIndex(c => c.index == GlobalEtherCAT.GeneralIndexList[0].Item1 && c.subindex == GlobalEtherCAT.GeneralIndexList[0].Item2);
            tempIndex = 18 - tempIndex;
            for (int i = 0; i < tempIndex; i++)
            {
                // Inserting at position 1 keeps the first command in front. This needs a non-empty
                // list, because Insert(1) on an empty list throws ArgumentOutOfRangeException.
                curSlave.coe.initcmds.Insert(1, new Initcmd());
            }
        }
        /// <summary>
        /// 删除从站信息
        /// </summary>
        public static bool DeleteSlaveInfo(string moduleName, int slotNum, int stationNo, int servoNum)
        {
            
            // The board type is looked up by module name. It supplies the base PDO indexes used to
            // compute which objects belong to the slot.
            CGL20Card tempBoard = GlobalEtherCAT.ECATCardBoardsDictionary.Find(c => c.Info.Name.Data == moduleName);
            if (tempBoard == null)
            {
                MessageBoxHelper.ShowDialogError(DTOTools.GTR("板卡信息获取失败！"));
                return false;
            }
            
            // Finds the mapping whose index, after removing the servo offset added in
            // AddSlaveCacheFromInfo, equals the station number. The slave itself is looked up by
            // nodeID.
            EcatSlaveMap curMap = GlobalEtherCAT.EtherCATMappingInfo.Find(c => c.u16SlaveIndex - servoNum + 1 == stationNo);
            EtherCATSlaveInfo curSlave = GlobalEtherCAT.EtherCATSlavesCache.Find(c => c.nodeID == stationNo);
            if (curMap == null || curSlave == null)
            {
                return false;
            }
            int tempIndex;
            string tempValue;
            
            if (tempBoard.TxPdo != null)
            {
                // Each slot has its own block of 64 object indexes. A base index "#x6000" with
                // slotNum 2 gives 0x6000 + 128 = 0x6080.
                tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.DeletePrefix, tempBoard.TxPdo.Entries[0].Index.Value, "#x");
                tempIndex = Convert.ToInt32(tempValue, 16) + slotNum * 64;
                // Frees the IO bytes and mapping entries for every subindex of that object before
                // the PDO description is removed.
                if (!ModifyDelMappingCache(curMap.u16SlaveIndex, tempIndex))
                {
                    return false;
                }
                // Rebuilds the index string in uppercase hex with the "#x" prefix, because PDOs
                // are matched by exact string comparison on their first entry's index.
                tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.ADDPrefix, Convert.ToString(tempIndex, 16).ToUpper(), "#x");
                curSlave.pdos.RemoveAll(item => item.entries[0].index.value == tempValue);
            }
            
            if (tempBoard.RxPdo != null)
            {
                // Same steps as the TX block, for the board's receive PDO.
                tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.DeletePrefix, tempBoard.RxPdo.Entries[0].Index.Value, "#x");
                tempIndex = Convert.ToInt32(tempValue, 16) + slotNum * 64;
                if (!ModifyDelMappingCache(curMap.u16SlaveIndex, tempIndex))
                {
                    return false;
                }
                tempValue = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.ADDPrefix, Convert.ToString(tempIndex, 16).ToUpper(), "#x");
                curSlave.pdos.RemoveAll(item => item.entries[0].index.value == tempValue);
            }
            
            // Init commands are stored as one block per slot behind the head's own block, and each
            // block's size comes from ProductInitCmdsCount keyed by product code. The offset
            // starts with the head's count and adds the count of every earlier slot. For example,
            // head 20 with slots sized 5 and 3 gives offset 28 for slotNum 2. A missing key throws
            // KeyNotFoundException.
            tempIndex = GlobalEtherCAT.ProductInitCmdsCount["284430336"];//魔术头类型
            for (int i = 0; i < slotNum; i++)
            {
                // Slot i's ID sits at virSlotId[i + 1], so element 0 is never counted here.
                tempIndex += GlobalEtherCAT.ProductInitCmdsCount[Convert.ToString(curSlave.virSlotId[i + 1])];
            }
            // The block size is read before RemoveAt below, while virSlotId still holds this
            // slot's ID.
            int tempCount = GlobalEtherCAT.ProductInitCmdsCount[Convert.ToString(curSlave.virSlotId[slotNum + 1])];
            curSlave.coe.initcmds.RemoveRange(tempIndex, tempCount);
            curSlave.virSlotId.RemoveAt(slotNum + 1);
            return true;
        }
        /// <summary>
        ///复制指定对象、信息到新的对象中
        /// </summary>
        /// <typeparam name="T">类型值</typeparam>
        /// <param name="model">指定对象</param>
        /// <returns>新复制T类型数据</returns>
        public static T CopyXmlObjectInfo<T>(T model)
        {
            // Makes a deep copy by serializing to a fixed temporary XML file and reading it back.
            // The file is overwritten on each call, and only what XmlHelper serializes survives
            // the copy.
            string curModuleXmlPath = System.IO.Path.Combine(Environment.CurrentDirectory, ComDataPath.EcatTempSlaveCachePath);
            XmlHelper.XmlWrite<T>(model, curModuleXmlPath);
            return XmlHelper.XmlRead<T>(curModuleXmlPath);
        }
        /// <summary>
        /// 复制从站管理信息到新的对象中
        /// </summary>
        /// <param name="model">从站管理信息</param>
        /// <param name="nodeID">从站ID</param>
        /// <returns>从站管理信息</returns>
        public static EtherCATSlaveInfo CopySlaveInfo(EtherCATSlaveInfo model, int nodeID)
        {
            // A null model yields null. Otherwise, new lists are built so the copy shares no list
            // with the template.
            if (model != null)
            {
                List<Pdo> tempPdos = new List<Pdo>();
                foreach (var pdo in model.pdos)
                {
                    // Null PDOs and null entries are skipped and do not appear in the copy.
                    if (pdo == null)
                        continue;
                    List<Entry> entries = new List<Entry>();
                    int tempPdoBitLength = 0;
                    foreach (var entry in pdo.entries)
                    {
                        if (entry == null)
                            continue;
                        entries.Add(new Entry()
                        {
                            devtype = entry.devtype,
                            index = new Index()
                            {
                                value = entry.index.value,
                            },
                            subindex = entry.subindex,
                            bitlen = entry.bitlen,
                            name = entry.name,
                            datatype = entry.datatype
                        });
                        // BitLength is recomputed from the copied entries rather than taken from
                        // the source; entries of 16, 16 and 32 bits give 64.
                        tempPdoBitLength += entry.bitlen;
                    }
                    tempPdos.Add(new Pdo()
                    {
                        type = pdo.type,
                        Fixed = pdo.Fixed,
                        mandatory = pdo.mandatory,
                        sm = pdo.sm,
                        exitctrlorstsword = pdo.exitctrlorstsword,
                        slotidx = pdo.slotidx,
                        index = new Index()
                        {
                            dependonslot = pdo.index.dependonslot,
                            selected = pdo.index.selected,
                            value = pdo.index.value
                        },
                        name = pdo.name,
                        entries = entries,
                        BitLength = tempPdoBitLength
                    });

                }

                // Each init command is copied field by field into a new object, so later edits
                // such as the padding in ModifyInitCmd do not reach the template.
                List<SyvaTia.Model.Initcmd> tempInitcmds = new List<SyvaTia.Model.Initcmd>();
                foreach (var initcmd in model.coe.initcmds)
                {
                    if (initcmd == null)
                        continue;
                    tempInitcmds.Add(new SyvaTia.Model.Initcmd()
                    {
                        Fixed = initcmd.Fixed,
                        transition = initcmd.transition,
                        comment = initcmd.comment,
                        timeout = initcmd.timeout,
                        slotidx = initcmd.slotidx,
                        index = initcmd.index,
                        subindex = initcmd.subindex,
                        data = initcmd.data,
                        bitlen = initcmd.bitlen
                    });
                }
                List<int> tempVirSlotId = new List<int>();
                foreach (var slotId in model.virSlotId)
                {
                    tempVirSlotId.Add(slotId);
                }
                // The result is always marked SaveFlag = true and takes the caller's nodeID
                // instead of the template's.
                return new EtherCATSlaveInfo()
                {
                    SaveFlag = true,
                    isSlaveDev = model.isSlaveDev,
                    nodeID = nodeID,
                    name = model.name,
                    productCode = model.productCode,
                    revisionNo = model.revisionNo,
                    virSlotId = tempVirSlotId,
                    pdos = tempPdos,
                    coe = new Coe() { initcmds = tempInitcmds },
                    VendorId = model.VendorId
                };
            }
            else
                return null;
        }
        /// <summary>
        /// 复制从站映射关系到缓冲数据中
        /// </summary>
        /// <param name="model">从站管理信息</param>
        /// <param name="slaveID">从站ID</param>
        public static void AddIOMappingCache(EtherCATSlaveInfo model, int slaveID)
        {
            // Builds one mapping record for the whole slave. memAddr is passed by ref to
            // GlobalData.CanAddDevice, and the value it leaves becomes each entry's byte address;
            // the boolean result is not checked here.
            if (model != null)
            {
                short totalEntry = 0;
                int memAddr = 0;
                List<EcatEntryInfo> entries = new List<EcatEntryInfo>();
                foreach (var pdo in model.pdos)
                {
                    foreach (var entry in pdo.entries)
                    {
                        // Receive PDOs are placed in the controller's input area, and every other
                        // PDO type goes to the output area. Byte size is bitlen / 8, so entries
                        // shorter than 8 bits reserve 0 bytes.
                        if (pdo.type == GlobalEtherCAT.RXPDO)
                            GlobalData.CanAddDevice(GlobalData.FieldBusIOType.FieldBusIOIn, entry.bitlen / 8, ref memAddr);
                        else
                            GlobalData.CanAddDevice(GlobalData.FieldBusIOType.FieldBusIOOut, entry.bitlen / 8, ref memAddr);

                        // The index string loses its "#x" prefix and is parsed as hex. i16MemAddr
                        // is stored in bits, so byte 4 becomes 32.
                        entries.Add(new EcatEntryInfo()
                        {
                            u16Index = Convert.ToUInt16(EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.DeletePrefix, entry.index.value, "#x"), 16),
                            u8SubIndex = (byte)entry.subindex,
                            u8PdoType = (byte)pdo.type,
                            i16MemAddr = (short)(memAddr * 8),
                            u8BitLength = (byte)entry.bitlen
                        });
                        totalEntry++;
                        // Records the bytes as used so later placements and deletions see them.
                        GlobalEtherCAT.AddUsedIOAddress(pdo.type, memAddr, entry.bitlen / 8);
                    }
                }
                // The mapping is added after all entries are built, with u16EntryNum equal to the
                // number of entries.
                GlobalEtherCAT.AddEtherCATMapping(new EcatSlaveMap()
                {
                    u32ProductCode = (uint)model.productCode,
                    u16SlaveIndex = (ushort)slaveID,
                    u16EntryNum = totalEntry,
                    pstSlavePdoMapping = entries
                });
            }
        }
        /// <summary>
        /// 修改添加映射缓冲数据
        /// </summary>
        /// <param name="pdo">PDO从站信息</param>
        /// <param name="slaveID">从站ID</param>
        /// <returns>添加映射关系情况</returns>
        public static bool ModifyAddMappingCache(Pdo pdo, int slaveID)
        {
            // Appends one PDO's entries to a slave's existing mapping. It either adds all of them
            // or, on running out of IO space, releases the bytes it already reserved and leaves
            // the mapping unchanged.
            EcatSlaveMap curMap;
            short totalEntry;
            int memAddr;
            List<EcatEntryInfo> entries;
            List<Tuple<int, Tuple<int, int>>> tempRecord;
            if (pdo == null)
                return false;
            curMap = GlobalEtherCAT.EtherCATMappingInfo.Find(c => c.u16SlaveIndex == slaveID);
            if (curMap == null)
                return false;
            totalEntry = 0;
            memAddr = 0;
            entries = new List<EcatEntryInfo>();
            
            // Each record holds (pdo type, byte address, byte count) for a reservation made in
            // this call, so a failure part-way can undo exactly those.
            tempRecord = new List<Tuple<int, Tuple<int, int>>>();
            foreach (var entry in pdo.entries)
            {
                if (pdo.type == GlobalEtherCAT.RXPDO)
                {
                    // Same in/out area choice as AddIOMappingCache. Here a false result shows a
                    // warning and aborts.
                    if (!GlobalData.CanAddDevice(GlobalData.FieldBusIOType.FieldBusIOIn, entry.bitlen / 8, ref memAddr))
                    {
                        MessageBoxHelper.ShowDialogWarning(DTOTools.GTR("当前I/O映射地址已达上限，添加板卡失败！"), MessageBoxIcon.Exclamation);
                        foreach (var item in tempRecord)
                            GlobalEtherCAT.DeleteUsedIOAddress(item.Item1, item.Item2.Item1, item.Item2.Item2);
                        return false;
                    }
                }
                else
                {
                    if (!GlobalData.CanAddDevice(GlobalData.FieldBusIOType.FieldBusIOOut, entry.bitlen / 8, ref memAddr))
                    {
                        MessageBoxHelper.ShowDialogWarning(DTOTools.GTR("当前I/O映射地址已达上限，添加板卡失败！"), MessageBoxIcon.Exclamation);
                        foreach (var item in tempRecord)
                            GlobalEtherCAT.DeleteUsedIOAddress(item.Item1, item.Item2.Item1, item.Item2.Item2);
                        return false;
                    }
                }
                entries.Add(new EcatEntryInfo()
                {
                    u16Index = Convert.ToUInt16(EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.DeletePrefix, entry.index.value, "#x"), 16),
                    u8SubIndex = (byte)entry.subindex,
                    u8PdoType = (byte)pdo.type,
                    i16MemAddr = (short)(memAddr * 8),
                    u8BitLength = (byte)entry.bitlen
                });
                totalEntry++;
                // The rollback record is added together with AddUsedIOAddress so the two lists
                // stay in step.
                tempRecord.Add(new Tuple<int, Tuple<int, int>>(pdo.type, new Tuple<int, int>(memAddr, entry.bitlen / 8)));
                GlobalEtherCAT.AddUsedIOAddress(pdo.type, memAddr, entry.bitlen / 8);
            }
            // The mapping is only changed after the loop, which is why the early returns above
            // need no cleanup of curMap.
            curMap.u16EntryNum += totalEntry;
            foreach (var item in entries)
                curMap.pstSlavePdoMapping.Add(item);
            return true;
        }
        /// <summary>
        /// 修改删除映射缓冲数据
        /// </summary>
        /// <param name="slaveID">从站ID</param>
        /// <param name="index">映射参数ID</param>
        /// <returns>删除映射关系情况</returns>
        public static bool ModifyDelMappingCache(int slaveID, int index)
        {
            // Returns false only when the slave has no mapping. When no entry uses the index, it
            // still returns true and changes nothing.
            EcatSlaveMap curMap = GlobalEtherCAT.EtherCATMappingInfo.Find(c => c.u16SlaveIndex == slaveID);
            if (curMap == null)
                return false;
            // Matches on object index alone, so every subindex of that object is removed.
            List<EcatEntryInfo> delEntries = curMap.pstSlavePdoMapping.FindAll(item => item.u16Index == index);
            for (int i = 0; i < delEntries.Count; i++)
            {
                List<int> delAddresses = new List<int>();
                EcatEntryInfo entryInfo = delEntries[i];
                // Converts each entry's bit address back to bytes. i16MemAddr 32 with 16 bits
                // frees bytes 4 and 5.
                for (int j = 0; j < entryInfo.u8BitLength / 8; j++)
                    delAddresses.Add(entryInfo.i16MemAddr / 8 + j);
                GlobalEtherCAT.DeleteUsedByte(entryInfo.u8PdoType, delAddresses);
            }
            // The count drops by the number of entries found, which equals the number RemoveAll
            // removes next, since both use the same predicate.
            curMap.u16EntryNum = (short)(curMap.u16EntryNum - delEntries.Count);
            curMap.pstSlavePdoMapping.RemoveAll(item => item.u16Index == index);
            return true;
        }
        /// <summary>
        /// 复制从站映射到新的对象
        /// </summary>
        /// <param name="modelMap">原始从站映射信息</param>
        /// <returns>新的从站映射信息</returns>
        public static EcatSlaveMap CopySlaveMapInfo(EcatSlaveMap modelMap)
        {
            // Entry objects are recreated so edits to the copy do not reach the original. Null
            // items are skipped, but u16EntryNum is copied as stored.
            if (modelMap != null)
            {
                List<EcatEntryInfo> curSlavePdoMapping = new List<EcatEntryInfo>();
                foreach (var item in modelMap.pstSlavePdoMapping)
                {
                    if (item != null)
                    {
                        curSlavePdoMapping.Add(new EcatEntryInfo()
                        {
                            u16Index = item.u16Index,
                            u8SubIndex = item.u8SubIndex,
                            u8PdoType = item.u8PdoType,
                            i16MemAddr = item.i16MemAddr,
                            u8BitLength = item.u8BitLength
                        });
                    }
                }
                return new EcatSlaveMap()
                {
                    u32ProductCode = modelMap.u32ProductCode,
                    u16SlaveIndex = modelMap.u16SlaveIndex,
                    u16EntryNum = modelMap.u16EntryNum,
                    pstSlavePdoMapping = curSlavePdoMapping
                };
            }
            else
                return null;
        }
        /// <summary>
        /// 设置获取I/O映射选中行返回的设置信息
        /// </summary>
        /// <param name="view">页面GridView</param>
        /// <param name="slaveInfo">从站信息</param>
        /// <param name="slaveMap">从站I/O映射</param>
        /// <returns>EtherCATIOMappingSetting类型数据</returns>
        public static EtherCATIOMappingSetting EcatIoMappingSetting(GridView view, EtherCATSlaveInfo slaveInfo, EcatSlaveMap slaveMap)
        {
            // Null arguments throw, while an empty cell or an unmatched index returns null.
            // Callers must handle both outcomes.
            if (view == null || slaveInfo == null || slaveMap == null)
                throw new Exception(DTOTools.GTR("未找到对应PDO数据"));
            int rowIndex = view.FocusedRowHandle;
            // Both "16#" and "#x" prefixes become "0x", which Convert.ToInt32(..., 16) accepts.
            string title = Convert.ToString(view.GetFocusedRowCellValue(GlobalEtherCAT.IndexSubIndex)).Replace("16#", "0x").Replace("#x", "0x");
            if (string.IsNullOrEmpty(title))
                return null;
            object pdoObj = null;
            // A colon marks an entry row written as index:subindex, with hex index and decimal
            // subindex. "0x6000:1" gives 24576 and 1 and is looked up among the mapping entries.
            int splitIndex = title.IndexOf(":");
            if (splitIndex != -1)
            {
                int pdoIndex = Convert.ToInt32(title.Substring(0, splitIndex), 16);
                int pdoSubIndex = Convert.ToInt32(title.Substring(splitIndex + 1, title.Length - splitIndex - 1));
                pdoObj = slaveMap.pstSlavePdoMapping.FirstOrDefault(item => item.u16Index == (ushort)pdoIndex && item.u8SubIndex == (byte)pdoSubIndex);
            }
            else
            {
                // A value without a colon is a PDO header row, so the match is a Pdo from
                // slaveInfo. pdoObj can therefore be an EcatEntryInfo or a Pdo, and the caller
                // must check which.
                int pdoIndex = Convert.ToInt32(title, 16);
                pdoObj = slaveInfo.pdos.FirstOrDefault(item => Convert.ToInt32(item.index.value.Replace("16#", "0x").Replace("#x", "0x"), 16) == pdoIndex);
            }
            if (pdoObj == null || slaveMap.pstSlavePdoMapping == null)
                return null;
            return new EtherCATIOMappingSetting()
            {
                title = title,
                rowIndex = rowIndex,
                pdoObj = pdoObj,
                pdosInfo = slaveMap.pstSlavePdoMapping
            };
        }
        /// <summary>
        /// 更新I/O映射
        /// </summary>
        /// <param name="model">EtherCATIOMappingUpdate类型对象</param>
        /// <param name="gridView">页面GridView</param>
        /// <param name="slaveInfo">从站信息</param>
        /// <param name="slaveMap">从站I/O映射</param>
        public static void UpdateIoMapping(EtherCATIOMappingUpdate model, GridView gridView, EtherCATSlaveInfo slaveInfo, EcatSlaveMap slaveMap)
        {
            // Moves a PDO or a single entry to a new byte address. It updates the grid text and
            // i16MemAddr in place, then hands the old and new byte lists to
            // GlobalEtherCAT.UpdateUsedIO once at the end.
            if (model == null || gridView == null || slaveInfo == null || slaveMap == null)
                throw new Exception(DTOTools.GTR("未找到对应PDO数据"));
            int startAddr = model.startAddr;
            List<int> delAddresses = new List<int>();
            List<int> addAddresses = new List<int>();
            // pdoSubIndex -1 means the user picked a PDO header row, and all of its entries move
            // together.
            if (model.pdoSubIndex == -1)
            {
                Pdo pdo = slaveInfo.pdos.FirstOrDefault(item => Convert.ToInt32(EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.DeletePrefix, item.index.value, "#x"), 16) == model.pdoIndex);
                if (pdo == null)
                    throw new Exception(DTOTools.GTR("未找到对应PDO数据"));
                // The header row itself is fetched only to confirm it exists. The entries are
                // expected in the grid rows that follow it, in the same order as pdo.entries.
                DataRow curRow = gridView.GetDataRow(model.rowIndex);
                if (curRow == null)
                    throw new Exception(DTOTools.GTR("表格数据未匹配成功"));
                string curTitle = curRow[GlobalEtherCAT.IndexSubIndex].ToString();
                int curCount = pdo.entries.Count;
                // Entries are packed back to back from startAddr. With startAddr 10 and entries of
                // 16 and 8 bits, the text becomes "InB10~11" then "InB12".
                int newAddr = startAddr; //新的存储地址长度累加
                for (int i = 0; i < curCount; i++)
                {
                    curRow = gridView.GetDataRow(model.rowIndex + i + 1);
                    if (curRow == null)
                        throw new Exception(DTOTools.GTR("表格数据未匹配成功"));
                    int entryLength = Convert.ToInt32(curRow[GlobalEtherCAT.BitLength].ToString());
                    // Entries of 8 bits or fewer show a single byte. Longer ones show first~last,
                    // where last is newAddr + (bits - 1) / 8.
                    string addrStr = entryLength <= 8 ? newAddr.ToString() : newAddr.ToString() + "~" + (newAddr + (entryLength - 1) / 8).ToString();
                    // TX PDOs are shown as input bytes (InB), and everything else as output bytes
                    // (OutB).
                    string startStr = (model.pdoType == GlobalEtherCAT.TXPDO ? "InB" : "OutB") + addrStr;
                    curRow[GlobalEtherCAT.MappingName] = GlobalEtherCAT.SIXEMPTY + startStr + GlobalEtherCAT.SIXEMPTY;
                    // Only the "#x" prefix is stripped before parsing here, unlike the
                    // OperatePrefix calls elsewhere.
                    ushort entryIndex = Convert.ToUInt16(pdo.entries[i].index.value.Replace("#x", ""), 16);
                    byte entrySubIndex = (byte)pdo.entries[i].subindex;
                    EcatEntryInfo entryInfo = slaveMap.pstSlavePdoMapping.FirstOrDefault(item => item.u16Index == entryIndex && item.u8SubIndex == entrySubIndex);
                    if (entryInfo != null)
                    {
                        //删除的地址
                        for (int j = entryInfo.i16MemAddr / 8; j < (entryInfo.i16MemAddr + entryInfo.u8BitLength) / 8; j++)
                        {
                            delAddresses.Add(j);
                        }
                        // The address is written before the new range is computed, so the second
                        // loop yields the bytes at the new location.
                        entryInfo.i16MemAddr = (short)(newAddr * 8);
                        //新增的地址
                        for (int j = entryInfo.i16MemAddr / 8; j < (entryInfo.i16MemAddr + entryInfo.u8BitLength) / 8; j++)
                        {
                            addAddresses.Add(j);
                        }
                    }
                    else
                        throw new Exception(DTOTools.GTR("未找到对应PDO数据"));
                    // Advances by whole bytes. Sub-byte entries do not move the next entry.
                    newAddr += entryLength / 8;
                }
            }
            else
            {
                EcatEntryInfo entryInfo = slaveMap.pstSlavePdoMapping.FirstOrDefault(item => item.u16Index == (ushort)model.pdoIndex && item.u8SubIndex == (byte)model.pdoSubIndex);
                if (entryInfo == null)
                    throw new Exception(DTOTools.GTR("未找到对应PDO数据"));
                DataRow curRow = gridView.GetDataRow(model.rowIndex);
                if (curRow == null)
                    throw new Exception(DTOTools.GTR("表格数据未匹配成功"));
                // model.length is in bytes here. Length 4 at startAddr 20 shows "20~23", while
                // length 1 shows "20".
                string addrStr = (model.length * 8) <= 8 ? startAddr.ToString() : startAddr.ToString() + "~" + (startAddr + model.length - 1).ToString();
                string startStr = (model.pdoType == GlobalEtherCAT.TXPDO ? "InB" : "OutB") + addrStr;
                curRow[GlobalEtherCAT.MappingName] = GlobalEtherCAT.SIXEMPTY + startStr + GlobalEtherCAT.SIXEMPTY;
                //删除的地址
                for (int i = entryInfo.i16MemAddr / 8; i < (entryInfo.i16MemAddr + entryInfo.u8BitLength) / 8; i++)
                {
                    delAddresses.Add(i);
                }
                // Same old-range, store, new-range order as the PDO branch, for a single entry.
                entryInfo.i16MemAddr = (short)(startAddr * 8);
                //新增的地址
                for (int i = entryInfo.i16MemAddr / 8; i < (entryInfo.i16MemAddr + entryInfo.u8BitLength) / 8; i++)
                {
                    addAddresses.Add(i);
                }
            }
            /*更新IO地址信息*/
            GlobalEtherCAT.UpdateUsedIO(model.pdoType, delAddresses, addAddresses);
        }
        
        /// <summary>
        /// 判断对象是否有效
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns>合法性布尔型</returns>
        public static bool IsObjectValid(object obj)
        {
            // Returns true only when every readable public property down the object graph is
            // non-null.
            if (obj == null)
            {
                return false; // 对象为null，返回false
            }

            Type type = obj.GetType();
            PropertyInfo[] properties = type.GetProperties(); //获取类型的所有公共属性

            foreach (PropertyInfo property in properties)
            {
                // Indexers such as a list's Item are skipped, so collection elements are never
                // inspected. Only properties like Count are checked.
                if (property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                // Value-type properties are boxed and so are non-null, except an empty Nullable,
                // which comes back null and fails the check.
                object value = property.GetValue(obj);
                if (value != null)
                {
                    // Strings are treated as leaf values. Any other class-typed property is
                    // checked recursively with the same rules.
                    if (property.PropertyType.IsClass && property.PropertyType != typeof(string))
                    {
                        // 如果属性是引用类型且不是字符串类型，递归检查每个属性值
                        if (!IsObjectValid(value))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return false; // 属性值为null，返回false
                }
            }

            return true; // 所有属性都不为null，返回true
        }
        /// <summary>
        /// Last snapshot read from the controller, replaced wholesale by ReadEtherCatManageState.
        /// WriteEtherCatManageState and the text getters rely on it being current.
        /// </summary>
        public static MelraLia.M_EcatSlaveManageState ECATSlaveManageState = new MelraLia.M_EcatSlaveManageState();

        /// <summary>
        /// Turns the slave manage function on or off. Returns -1 before calling the controller when
        /// there is no active controller or the authority check fails; otherwise it returns the
        /// controller's code.
        /// </summary>
        public static int WriteECATManageStateSwitch(byte switchState, bool bPrintMessage = true)
        {
            string errorTxt = string.Empty;

            /*当前控制器实例*/
            Controller currentController = ControllerManager.GetActiveController();
            if (currentController == null)
            {
                return -1;
            }

            /*权限判断*/
            if (!currentController.ConfirmUserAuthority((MelraLia.M_EUSER_MODE)3, true))
            {
                errorTxt = DTOTools.GTR("用户权不符，操作无效");
                if (bPrintMessage)
                {
                    FieldBusLogger.PrintTranslatedMessage(errorTxt);
                }
                return -1;
            }

            // Preset to 1 so that, unless the controller reports 0, the restart prompt below is
            // not shown.
            byte isCoeSupport = 1;// 返回从站是否支持通过CoE操作
            int ret = MelraLia.MController.GetInstance().GetEtherCAT().SetECATManageStateSwitch(switchState, ref isCoeSupport);
            // Codes 1 and 2 have specific messages. Any other non-zero code is reported with its
            // value.
            if (ret == 1)
            {
                errorTxt = DTOTools.GTR("无控制权，操作无效");
            }
            else if (ret == 2)
            {
                errorTxt = DTOTools.GTR("使能状态下不允许此操作");
            }
            else if (ret != 0)
            {
                errorTxt = DTOTools.GTR("从站使能管理功能开启/关闭失败") + "，" + DTOTools.GTR("返回值") + "：" + ret.ToString();
            }
            else if (ret == 0 && switchState == 1 && isCoeSupport == 0)
            {
                XtraMessageBox.Show(UITools.GTR("从站使能管理功能开启成功，请重启控制柜及所有从站模块"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }
            if (bPrintMessage && !string.IsNullOrEmpty(errorTxt))
            {
                FieldBusLogger.PrintTranslatedMessage(errorTxt);
            }

            return ret;
        }
        /// <summary>
        /// Sets one slave's manage state. When bIsManageChange is true the user must confirm first,
        /// and any answer other than Yes returns -1 with no change.
        /// </summary>
        public static int WriteEtherCatManageState(byte slaveIndex, byte isSupportManage, byte manageState, bool bIsManageChange = false)
        {
            if (bIsManageChange) // 仅开关控件发生变化
            {
                DialogResult result = XtraMessageBox.Show(UITools.GTR("请确认是否变更当前的从站使能状态？"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result != DialogResult.Yes)
                {
                    return -1;
                }
            }

            string errorTxt = string.Empty;

            /*当前控制器实例*/
            Controller currentController = ControllerManager.GetActiveController();
            if (currentController == null)
            {
                return -1;
            }

            /*权限判断*/
            if (!currentController.ConfirmUserAuthority((MelraLia.M_EUSER_MODE)3, true))
            {
                errorTxt = DTOTools.GTR("用户权不符，操作无效");
                FieldBusLogger.PrintTranslatedMessage(errorTxt);
                return -1;
            }

            // Uses the cached snapshot, so the function switch must have been read by
            // ReadEtherCatManageState first.
            if (ECATSlaveManageState.u8funtionSwitch != 1) // 使能管理功能未开启
            {
                errorTxt = DTOTools.GTR("请先开启功能后，再进行此操作");
                FieldBusLogger.PrintTranslatedMessage(errorTxt);
                return -1;
            }

            // Return codes map to the same messages as in WriteECATManageStateSwitch. Errors here
            // are always logged, with no bPrintMessage option.
            int ret = MelraLia.MController.GetInstance().GetEtherCAT().SetECATManageState(slaveIndex, isSupportManage, manageState);
            if (ret == 1)
            {
                errorTxt = DTOTools.GTR("无控制权，操作无效");
            }
            else if (ret == 2)
            {
                errorTxt = DTOTools.GTR("使能状态下不允许此操作");
            }
            else if (ret != 0)
            {
                errorTxt = DTOTools.GTR("设置从站状态失败") + "，" + DTOTools.GTR("返回值") + "：" + ret.ToString();
            }
            if (!string.IsNullOrEmpty(errorTxt))
            {
                FieldBusLogger.PrintTranslatedMessage(errorTxt);
            }

            return ret;
        }
        /// <summary>
        /// Reads the manage state from the controller and returns its code. bPrintMessage only
        /// controls whether a failure is logged.
        /// </summary>
        public static int ReadEtherCatManageState(bool bPrintMessage)
        {
            string errorTxt = string.Empty;

            MelraLia.M_EcatSlaveManageState slaveState = new MelraLia.M_EcatSlaveManageState();
            int ret = MelraLia.MController.GetInstance().GetEtherCAT().GetECATManageState(ref slaveState);
            if (ret != 0)
            {
                if (bPrintMessage)
                {
                    errorTxt = DTOTools.GTR("获取从站状态失败") + "，" + DTOTools.GTR("返回值") + "：" + ret.ToString();
                    FieldBusLogger.PrintTranslatedMessage(errorTxt);
                }
            }
            // The snapshot is replaced even when ret is non-zero, so a failed read leaves whatever
            // the controller call left in slaveState.
            ECATSlaveManageState = slaveState;

            return ret;
        }
        /// <summary>
        /// 获取从站工作状态Tips
        /// </summary>
        /// <param name="slaveID">从站ID</param>
        /// <returns>从站工作状态Tips</returns>
        public static string GetEtherCATSlaveDisplayText(byte slaveID)
        {
            // Controllers that fail the IsNewerThanV4R24C4 check get an empty tooltip.
            if (!FieldBusHelper.IsNewerThanV4R24C4)
            {
                return "";
            }
            string headrsText = string.Empty;
            string capabilityStateText = string.Empty;
            string manageStateText = string.Empty;
            string comStateText = string.Empty;
            // Builds three parts—support, manage status and communication state—each preceded by a
            // blank line.
            if (ECATSlaveManageState.sEcatSlaveInfo[slaveID].u8IsSupport == 1)
            {
                capabilityStateText = "\n\n" + GlobalData.SlaveManageSupport;
            }
            else // 不支持
            {
                capabilityStateText = "\n\n" + GlobalData.SlaveManageNotSupport;
            }
            if (ECATSlaveManageState.sEcatSlaveInfo[slaveID].u8ManageStatus == 0)
            {
                manageStateText = "\n\n" + GlobalData.SlaveDisable;
            }
            else
            {
                manageStateText = "\n\n" + GlobalData.SlaveEnable;
            }

            // Values 1, 2, 4 and 8 are the EtherCAT Init, Pre-Operational, Safe-Operational and
            // Operational states. 0 means disconnected, and any other value is shown as separated.
            if (ECATSlaveManageState.sEcatSlaveInfo[slaveID].u8comStatus == 0) /* 通信OFF */
            {
                comStateText = "\n\n" + DTOTools.GTR("通信断开");
            }
            else if (ECATSlaveManageState.sEcatSlaveInfo[slaveID].u8comStatus == 1)
            {
                comStateText = "\n\nInit";
            }
            else if (ECATSlaveManageState.sEcatSlaveInfo[slaveID].u8comStatus == 2)
            {
                comStateText = "\n\nPre-OP";
            }
            else if (ECATSlaveManageState.sEcatSlaveInfo[slaveID].u8comStatus == 4)
            {
                comStateText = "\n\nSafe-OP";
            }
            else if (ECATSlaveManageState.sEcatSlaveInfo[slaveID].u8comStatus == 8)
            {
                comStateText = "\n\n" + DTOTools.GTR("通信正常(OP)");
            }
            else // 通信分离
            {
                comStateText = "\n\n" + DTOTools.GTR("通信分离");
            }

            headrsText = capabilityStateText + manageStateText + comStateText;
            return headrsText;
        }
        /// <summary>
        /// 获取从站开关状态
        /// </summary>
        /// <param name="slaveIndex">从站ID</param>
        /// <returns>从站开关状态</returns>
        public static string GetSlaveManageStateText(int slaveIndex)
        {
            // Status 0 yields SlaveEnable here, while GetEtherCATSlaveDisplayText shows
            // SlaveDisable for the same value.
            if (ECATSlaveManageState.sEcatSlaveInfo[slaveIndex].u8ManageStatus == 0)
            {
                return GlobalData.SlaveEnable;
            }
            return GlobalData.SlaveDisable;
        }
        /// <summary>
        /// 获取从站使能状态
        /// </summary>
        /// <param name="slaveIndex">从站ID</param>
        /// <returns>从站使能状态</returns>
        public static string GetSlaveSwitchStateText(int slaveIndex)
        {
            // u8IsSupport 0 yields SlaveManageEnable, and any other value yields
            // SlaveManageDisable.
            if (ECATSlaveManageState.sEcatSlaveInfo[slaveIndex].u8IsSupport == 0)
            {
                return GlobalData.SlaveManageEnable;
            }
            return GlobalData.SlaveManageDisable;
        }
        /// <summary>
        /// 获取是否开启从站管理功能
        /// </summary>
        /// <returns>是否开启从站管理功能</returns>
        public static string GetSlaveManageFunSwitchText()
        {
            // A switch value of 0 returns the "open" label, and any other value returns the
            // "close" label.
            if (ECATSlaveManageState.u8funtionSwitch == 0) //功能未开启
            {
                return GlobalData.OpenSlaveManageFunc;
            }
            return GlobalData.CloseSlaveManageFunc;
        }
    }
}
