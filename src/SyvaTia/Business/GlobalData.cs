/*
 * Keeps process-wide static state: translated labels for slave enabling and switching, a list of
 * slave custom information keyed by device name, the activation state of four field bus types, the
 * IO byte address pool with the bytes used per direction, and a shared controller. IOAllByte is
 * the pool, and IOUsedInByte and IOUsedOutByte record what each direction has taken. CanAddDevice
 * finds a free run of bytes, and AddUsedIOAddress or DeleteUsedIOAddress then records or releases
 * it through UpdateUsedIO, which edits the existing lists in place.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;
using SyvaTia.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyvaTia.Business
{
    public class GlobalData
    {
        public static string SlaveEnable = DTOTools.GTR("激活");
        public static string SlaveDisable = DTOTools.GTR("禁用");
        public static string SlaveManageEnable = DTOTools.GTR("打开使能切换功能");
        public static string SlaveManageSupport = DTOTools.GTR("使能切换功能：打开");
        public static string SlaveManageDisable = DTOTools.GTR("关闭使能切换功能");
        public static string SlaveManageNotSupport = DTOTools.GTR("使能切换功能：关闭");
        public static string OpenSlaveManageFunc = DTOTools.GTR("开启从站使能管理功能");
        public static string CloseSlaveManageFunc = DTOTools.GTR("关闭从站使能管理功能");

        public static string ThirdPartyDevice = DTOTools.GTR("第三方厂商");

        public enum FieldBusIOType
        {
            FieldBusIOIn = 1,
            FieldBusIOOut = 2
        }

        #region Parameter
        public static List<SlaveDeviceCustomInfo> SlaveDeviceCustomInfos = new List<SlaveDeviceCustomInfo>();
        /// <summary>
        /// Starts with one inactive entry each for ECAT, CANOPEN, DEVICENET and EIP;
        /// UpdateCurrentRcFieldBusInfo only changes these entries and never adds one.
        /// </summary>
        public static List<NetworkFieldBusInfo> CurrentRcFieldBusInfos = new List<NetworkFieldBusInfo>()
        {
            new NetworkFieldBusInfo { Type = NetworkFieldBusType.ECAT, IsActivated = 0 },
            new NetworkFieldBusInfo { Type = NetworkFieldBusType.CANOPEN, IsActivated = 0 },
            new NetworkFieldBusInfo { Type = NetworkFieldBusType.DEVICENET, IsActivated = 0 },
            new NetworkFieldBusInfo { Type = NetworkFieldBusType.EIP, IsActivated = 0 }

        };
        #endregion

        #region IO
        public enum IOAddrState{
            AddrOK,
            AddrOverFlow,
            AddrOverRange,
            AddrConflict,
            AddrNotEnough,
            AddrMulti
        }

        public static int BYTE_LENTH = 8;
        //IOAll
        public static List<int> IOAllByte = new List<int>();
        //IOUsed
        public static List<int> IOUsedOutByte = new List<int>();
        public static List<int> IOUsedInByte = new List<int>();

        #endregion IO
        public static void AddDeviceCustomInfo(SlaveDeviceCustomInfo item)
        {
            // Keeps the first entry per DeviceName; a later item with the same name is ignored,
            // not merged.
            if (!SlaveDeviceCustomInfos.Exists(p => p.DeviceName == item.DeviceName))
                SlaveDeviceCustomInfos.Add(item);
        }

        public static void DeleteDeviceCustomInfo(string productName)
        {
            // Removes every entry with that name, even if duplicates were added directly to the
            // list.
            SlaveDeviceCustomInfos.RemoveAll(d => d.DeviceName == productName);
        }

        public static void UpdateCurrentRcFieldBusInfo(NetworkFieldBusFlag fieldBusFlag)
        {
            // A flag whose type is not in the list is ignored.
            if (CurrentRcFieldBusInfos.FirstOrDefault(p => p.Type == fieldBusFlag.Type) != null)
                CurrentRcFieldBusInfos.FirstOrDefault(p => p.Type == fieldBusFlag.Type).IsActivated = fieldBusFlag.ActiveCmd;
        }

        #region IO Function

        
        //给定的起始地址和长度，是否在在范围内
        public static bool RangeIsValid(int startAddr, int length)
        {
            // The range is inclusive at both ends: start 10 with length 4 covers 10 to 13, so it
            // is valid only if 10 is at least StartAddrIOMapping and 13 at most EndAddrIOMapping.
            if (startAddr < ComConst.StartAddrIOMapping || startAddr + length - 1 > ComConst.EndAddrIOMapping)
                return false;

            return true;
        }

      
        //nodeID生成连续数组
        public static List<int> GenerateConsecutiveIntegers(int start, int length)
        {
            List<int> result = new List<int>();
            // E.g. start 5 and length 3 give 5, 6 and 7; a length of zero or less gives an empty
            // list.
            for (int i = 0; i < length; i++)
            {
                result.Add(start + i);
            }
            return result;
        }

        // 检查是否有重复地址
        public static bool HasDuplicates(List<int> arrays)
        {
            // Sorts the caller's list in place, so its order is changed after the call; equal
            // values end up next to each other for the scan below.
            arrays.Sort();
            for (int i = 1; i < arrays.Count; i++)
            {
                if (arrays[i] == arrays[i - 1])
                {
                    return true;
                }
            }
            return false;
        }

        public static bool HasConflict(List<int> newAdd, List<int> cur)
        {
            // True as soon as any value of newAdd is in cur; an empty newAdd gives false.
            foreach (int i in newAdd)
            {
                if (cur.Contains(i))
                    return true;
            }
            return false;
        }

        //获取空闲的byte数
        public static int GetFreeOutIO()
        {
            // Takes the lowest pool address not used for output; when none is free FirstOrDefault
            // gives 0, which is returned as -1.
            List<int> freeO = IOAllByte.Except(IOUsedOutByte).ToList();
            freeO.Sort();
            int f = freeO.FirstOrDefault();

            if (f == 0)
                return -1;

            return f;
        }

        public static int GetFreeInIO()
        {
            List<int> freeO = IOAllByte.Except(IOUsedInByte).ToList();
            freeO.Sort();
            int f = freeO.FirstOrDefault();

            if (f == 0)
                return -1;

            return f;
        }

        //是否能添加一个IO地址
        public static bool CanAddDevice(FieldBusIOType ioType, int dataSize, ref int startAddr)
        {
            // With no data, the address is the lowest free byte of the requested direction, or
            // StartAddrIOMapping when none is free, and the call always succeeds.
            if (dataSize == 0)//可能不需要IO数据
            {

                startAddr = GetFreeOutIO();
                if (ioType == FieldBusIOType.FieldBusIOIn)
                    startAddr = GetFreeInIO();

                if (startAddr == -1)
                    startAddr = ComConst.StartAddrIOMapping;
                return true;
            }

            List<int> used;
            if (ioType == FieldBusIOType.FieldBusIOIn)
            {
                used = IOUsedInByte;
            }
            else
            {
                used = IOUsedOutByte;
            }

            // Scans windows of dataSize positions in IOAllByte from the lowest and accepts the
            // first whose values are all unused, e.g. pool 1 to 5 with 2 used and dataSize 2
            // rejects the windows at 1 and 2 and returns 3. Windows follow list positions, so they
            // are runs of consecutive addresses only when the pool holds ascending consecutive
            // values; a dataSize above the pool size returns false.
            for (int i = 0; i <= IOAllByte.Count - dataSize; i++)
            {
                if (used.Contains(IOAllByte[i]))//从小到大找，第一个不能用的
                {
                    continue;
                }

                List<int> subSet = IOAllByte.GetRange(i, dataSize);
                IEnumerable<int> res = used.Intersect(subSet);
                if (res.Any())
                    continue;

                startAddr = subSet[0];

                return true;
            }


            return false;

        }

        //增加、删除
        public static void AddUsedIOAddress(FieldBusIOType ioType, int startAddr, int dataSize)
        {
            List<int> add = new List<int>();

            // Covers startAddr up to startAddr + dataSize - 1, e.g. start 3 and size 2 give 3 and
            // 4.
            for (int i = startAddr; i < startAddr + dataSize; i++)
                add.Add(i);

            // A null old list means nothing is released.
            UpdateUsedIO(ioType, null, add);
        }

        public static void DeleteUsedIOAddress(FieldBusIOType ioType, int startAddr, int dataSize)
        {
            List<int> del = new List<int>();

            for (int i = startAddr; i < startAddr + dataSize; i++)
                del.Add(i);

            UpdateUsedIO(ioType, del, null);
        }

        //增加已经被使用的IO地址,这里不能改变list的指向
        public static void UpdateUsedIO(FieldBusIOType ioType, List<int> oldAddr, List<int> newAddr)
        {
            if (ioType == FieldBusIOType.FieldBusIOOut)
                UpdateUsedByte(oldAddr, newAddr, IOUsedOutByte);
            else
                UpdateUsedByte(oldAddr, newAddr, IOUsedInByte);

        }

        private static void UpdateUsedByte(List<int> oldAddr, List<int> newAddr, List<int> IOUsed)
        {
            // Old addresses are removed before new ones are added, so an address present in both
            // lists stays used; adds skip addresses already present, keeping each address at most
            // once.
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

        public static bool NetworkNodeIdHasConfusion(List<int> nodeID)
        {
            // True unless the list is exactly 1, 2, ..., n in order, e.g. 1, 2, 4 fails at the
            // third entry because 4 is not 3; an empty list gives false.
            for (int i = 0; i < nodeID.Count; i++)
            {
                if (nodeID[i] != i + 1)
                    return true;
            }
            return false;
        }

        #endregion

        #region 控制器
        //公用控制器
        public static Controller Controller { get; set; }
        #endregion
    }
}
