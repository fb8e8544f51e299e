/*
 * Holds a list of fieldbus function IO entries, and provides static helpers that turn the bus
 * memory's bit-address zones into start, end and length values at other widths.
 * SubFieldBusFunIoCfgIo rebuilds its list from a FieldBusFunIoCfgIo source by building fresh
 * FieldBusFuncObj instances, each carrying IO type, function id, width, name and memory address.
 * BusMemoryLimit reads the zone boundaries from BusMemoryArea and divides bit addresses by the
 * numeric value of a MemoryLength to express them in that unit. It also maps a bit address back to
 * the zone that contains it.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 基本总线接IO配置
    /// </summary>
    public class SubFieldBusFunIoCfgIo
    {
        #region 变量
        /// <summary>
        /// Created once in the constructor and never reassigned, so every reader of BusIoFuncMap
        /// sees this same instance.
        /// </summary>
        private List<FieldBusFuncObj> _busIoFuncMap;//功能IO映射数据
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public SubFieldBusFunIoCfgIo()
        {
            _busIoFuncMap = new List<FieldBusFuncObj>();
        }

        /// <summary>
        /// 功能IO映射数据
        /// </summary>
        public List<FieldBusFuncObj> BusIoFuncMap
        {
            // Returns the live list rather than a copy, so entries that callers add here stay
            // visible, and the next From call wipes them.
            get { return _busIoFuncMap;}
        }

        /// <summary>
        /// Replaces the list contents with copies of the source entries, keeping their order. The
        /// new list shares no FieldBusFuncObj instances with the source, so later edits to either
        /// side stay separate.
        /// </summary>
        public void From(FieldBusFunIoCfgIo other)
        {
            // Clearing first makes repeated calls give the same result; without it each call would
            // append a second copy of every entry.
            _busIoFuncMap.Clear();
            for (int i = 0; i < other.BusIoFuncMap.Count; i++)
            {
                FieldBusFuncObj funcObj = new FieldBusFuncObj(other.BusIoFuncMap[i].IoType,other.BusIoFuncMap[i].FuncId,other.BusIoFuncMap[i].Length, other.BusIoFuncMap[i].Name);
                // The constructor takes no address, so without this line every copy would keep the
                // default address of -1.
                funcObj.MemAddr = other.BusIoFuncMap[i].MemAddr;
                _busIoFuncMap.Add(funcObj);
            }
        }
    }

    /// <summary>
    /// 现场总线功能
    /// </summary>
    public class FieldBusFuncObj
    {
        #region 变量
        private IoInputOutputType _ioType;//输入输出Io
        private int _funcId;//功能Id
        private int _memAddr;//内存地址
        private MemoryLength _length;//长度
        private string _name;//名称

        #endregion

        #region 属性
        /// <summary>
        /// 输入输出Io
        /// </summary>
        public IoInputOutputType IoType
        {
            get { return _ioType; }
            set { _ioType = value; }
        }

        /// <summary>
        /// 功能Id
        /// </summary>
        public int FuncId
        {
            get { return _funcId; }
            set { _funcId = value; }
        }

        /// <summary>
        /// 内存地址
        /// </summary>
        public int MemAddr
        {
            get { return _memAddr; }
            set { _memAddr = value; }
        }

        /// <summary>
        /// 长度
        /// </summary>
        public MemoryLength Length
        {
            get { return _length; }
            set { _length = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        #endregion

        /// <summary>
        /// 现场总线功能
        /// </summary>
        /// <param name="ioType">输入输出Io</param>
        /// <param name="funcId">功能Id</param>
        /// <param name="length">长度</param>
        /// <param name="name">名称</param>
        public FieldBusFuncObj(IoInputOutputType ioType, int funcId, MemoryLength length, string name)
        {
            _ioType = ioType;
            _funcId = funcId;
            // A new entry starts with address -1 until MemAddr is set, as the list copy in
            // SubFieldBusFunIoCfgIo.From does after construction.
            _memAddr = -1;
            _length = length;
            _name = name;
        }

        /// <summary>
        /// Overwrites all five fields of this existing instance, including the address, with those
        /// of another entry. A null argument throws NullReferenceException on the first read.
        /// </summary>
        public void From(FieldBusFuncObj other)
        {
            _ioType = other.IoType;
            _funcId = other.FuncId;
            _memAddr = other.MemAddr;
            _length = other.Length;
            _name = other.Name;
        }
    }

    /// <summary>
    /// 控制器总线内存结构类型
    /// </summary>
    public static class BusMemoryLimit
    {
        /// <summary>
        /// 总线内存空间位长度
        /// </summary>
        public static int BitSum { get { return BusMemoryArea.BitSum; } }

        /// <summary>
        /// 总线内存空间字节长度
        /// </summary>
        public static int ByteSum { get { return BusMemoryArea.ByteSum; } }

        /// <summary>
        /// 总线内存空间字长度
        /// </summary>
        public static int WordSum { get { return BusMemoryArea.WordSum; } }

        /// <summary>
        /// 总线内存空间双字长度
        /// </summary>
        public static int DWordSum { get { return BusMemoryArea.DwordSum; } }

        /// <summary>
        /// 开关量总线内存位起始地址
        /// </summary>
        public static int DigitalIoStartBitAddr { get { return BusMemoryArea.DigitalIoStartBitAddr; } }

        /// <summary>
        /// 开关量总线内存位结束地址
        /// </summary>
        public static int DigitalIoEndBitAddr { get { return BusMemoryArea.DigitalIoEndBitAddr; } }

        /// <summary>
        /// 现场功能总线内存位起始地址
        /// </summary>
        public static int FieldBusIoStartBitAddr { get { return BusMemoryArea.FieldBusIoStartBitAddr; } }

        /// <summary>
        /// 现场功能总线内存位结束地址
        /// </summary>
        public static int FieldBusIoEndBitAddr { get { return BusMemoryArea.FieldBusIoEndBitAddr; } }

        /// <summary>
        /// 内存模拟总线内存位起始地址
        /// </summary>
        public static int MemoryIoStartBitAddr { get { return BusMemoryArea.MemoryIoStartBitAddr; } }

        /// <summary>
        /// 内存模拟总线内存位结束地址
        /// </summary>
        public static int MemoryIoEndBitAddr { get { return BusMemoryArea.MemoryIoEndBitAddr; } }

        /// <summary>
        /// 系统模拟总线内存位起始地址
        /// </summary>
        public static int SystemIoStartBitAddr { get { return BusMemoryArea.SystemIoStartBitAddr; } }

        /// <summary>
        /// 系统模拟总线内存位结束地址
        /// </summary>
        public static int SystemIoEndBitAddr { get { return BusMemoryArea.SystemIoEndBitAddr; } }

        /// <summary>
        /// 获取内存显示起始地址
        /// </summary>
        /// <returns></returns>
        public static int GetStartAddr(MemoryZoneType zoneType, MemoryLength bitLength)
        {
            // Integer division by the length enum's hash code converts the zone's first bit
            // address into an index in that unit, truncating toward zero. For an int-backed enum
            // the hash code is its numeric value. With a value of 8 and a start bit of 64 the
            // result is 8, and a value of 0 would throw DivideByZeroException. A zone with no case
            // here, such as Unknow, leaves this at 0.
            int funcStartAddr = 0;
            switch (zoneType)
            {
                case MemoryZoneType.DigitalIo:
                    funcStartAddr = BusMemoryArea.DigitalIoStartBitAddr / bitLength.GetHashCode();
                    break;
                case MemoryZoneType.FieldBusIo:
                    funcStartAddr = BusMemoryArea.FieldBusIoStartBitAddr / bitLength.GetHashCode();
                    break;
                case MemoryZoneType.MemoryIo:
                    funcStartAddr = BusMemoryArea.MemoryIoStartBitAddr / bitLength.GetHashCode();
                    break;
                case MemoryZoneType.SystemIo:
                    funcStartAddr = BusMemoryArea.SystemIoStartBitAddr / bitLength.GetHashCode();
                    break;
                case MemoryZoneType.FieldBusMasterIO:
                    // This switch and GetEndAddr cover the master IO zone, but GetAddrLength does
                    // not.
                    funcStartAddr = BusMemoryArea.FieldBusMasterIoStartBitAddr / bitLength.GetHashCode();
                    break;
            }

            return funcStartAddr;
        }

        /// <summary>
        /// 获取内存显示结束地址
        /// </summary>
        /// <returns></returns>
        public static int GetEndAddr(MemoryZoneType zoneType, MemoryLength bitLength)
        {
            // Same conversion for the zone's last bit address. Truncation means a last bit of 1023
            // with a value of 8 gives 127, the index of the unit that holds that bit.
            int funcEndAddr = 0;
            switch (zoneType)
            {
                case MemoryZoneType.DigitalIo:
                    funcEndAddr = BusMemoryArea.DigitalIoEndBitAddr / bitLength.GetHashCode();
                    break;
                case MemoryZoneType.FieldBusIo:
                    funcEndAddr = BusMemoryArea.FieldBusIoEndBitAddr / bitLength.GetHashCode();
                    break;
                case MemoryZoneType.MemoryIo:
                    funcEndAddr = BusMemoryArea.MemoryIoEndBitAddr / bitLength.GetHashCode();
                    break;
                case MemoryZoneType.SystemIo:
                    funcEndAddr = BusMemoryArea.SystemIoEndBitAddr / bitLength.GetHashCode();
                    break;
                case MemoryZoneType.FieldBusMasterIO:
                    funcEndAddr = BusMemoryArea.FieldBusMasterIoEndBitAddr / bitLength.GetHashCode();
                    break;
                // Unlisted zones, including Unknow, fall through with an end address of 0.
                default:
                    break;
            }

            return funcEndAddr;
        }

        /// <summary>
        /// 获取地址长度
        /// </summary>
        /// <param name="zoneType">地址区域类型</param>
        /// <param name="bitLength">位长度</param>
        public static int GetAddrLength(MemoryZoneType zoneType, MemoryLength bitLength)
        {
            // Adding 1 makes the count include both end bits. Start 0, end 1023 and a value of 8
            // give 1024 / 8 = 128 units, one more than GetEndAddr minus GetStartAddr. A partial
            // trailing unit is dropped by the integer division.
            int funcAddrLength = 0;
            switch (zoneType)
            {
                case MemoryZoneType.DigitalIo:
                    funcAddrLength = (BusMemoryArea.DigitalIoEndBitAddr + 1 - BusMemoryArea.DigitalIoStartBitAddr) / bitLength.GetHashCode();
                    break;
                case MemoryZoneType.FieldBusIo:
                    funcAddrLength = (BusMemoryArea.FieldBusIoEndBitAddr + 1 - BusMemoryArea.FieldBusIoStartBitAddr) / bitLength.GetHashCode();
                    break;
                case MemoryZoneType.MemoryIo:
                    funcAddrLength = (BusMemoryArea.MemoryIoEndBitAddr + 1 - BusMemoryArea.MemoryIoStartBitAddr) / bitLength.GetHashCode();
                    break;
                case MemoryZoneType.SystemIo:
                    funcAddrLength = (BusMemoryArea.SystemIoEndBitAddr + 1 - BusMemoryArea.SystemIoStartBitAddr) / bitLength.GetHashCode();
                    break;
                // FieldBusMasterIO has no case in this switch, so it falls through to a length of
                // 0, like any other unlisted zone.
                default:
                    break;
            }

            return funcAddrLength;
        }

        /// <summary>
        /// 获取总线内存地址区域类型
        /// </summary>
        /// <param name="bitAddr">bit型地址</param>
        /// <returns></returns>
        public static MemoryZoneType GetAddrZoneType(int bitAddr)
        {
            // Returned unchanged when the address lies in none of the tested ranges, for example a
            // negative address.
            MemoryZoneType zoneType = MemoryZoneType.Unknow;
            // Bounds are inclusive and ranges are checked in this order, so the first matching
            // zone wins. Only DigitalIo, FieldBusIo, MemoryIo and FieldBusMasterIO are tested. A
            // SystemIo address therefore gets a zone only if it also falls inside one of these
            // four ranges.
            if (bitAddr >= BusMemoryArea.DigitalIoStartBitAddr && bitAddr <= BusMemoryArea.DigitalIoEndBitAddr)
            {
                zoneType = MemoryZoneType.DigitalIo;
            }
            else if (bitAddr >= BusMemoryArea.FieldBusIoStartBitAddr && bitAddr <= BusMemoryArea.FieldBusIoEndBitAddr)
            {
                zoneType = MemoryZoneType.FieldBusIo;
            }
            else if (bitAddr >= BusMemoryArea.MemoryIoStartBitAddr && bitAddr <= BusMemoryArea.MemoryIoEndBitAddr)
            {
                zoneType = MemoryZoneType.MemoryIo;
            }
            else if (bitAddr >= BusMemoryArea.FieldBusMasterIoStartBitAddr && bitAddr <= BusMemoryArea.FieldBusMasterIoEndBitAddr)
            {
                zoneType = MemoryZoneType.FieldBusMasterIO;
            }

            // Callers that pass the result to GetStartAddr, GetEndAddr or GetAddrLength get 0 back
            // when it is Unknow.
            return zoneType;
        }
    }
}
