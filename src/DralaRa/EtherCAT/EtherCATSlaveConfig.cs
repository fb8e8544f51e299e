/*
 * Turns EtherCAT device description XML into EtherCATSlaveInfo objects. SetDeviceCache
 * deserializes a whole configuration file and converts each slave in it. GetDeviceInfo reads one
 * slave file and either registers it in GlobalEtherCAT's slave dictionary and builds full info, or
 * builds identity fields only. Full conversion in getSlaveInfo gathers PDOs through GetPdoInfo,
 * which hands each PDO's entries to GetTxPdoEntryInfo or GetRxPdoEntryInfo, and gathers CoE init
 * commands through GetCoEInfo. Those static helpers take a slot number that shifts object indices
 * by 64 per slot; the calls made here always leave it at zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyvaTia.Model;

namespace DralaRa.EtherCAT
{
    /// <summary>
    /// 文件功能:EtherCAT设备的XML反序列化实现
    /// 版本号:1.0.0.0
    /// </summary>
    public class EtherCATSlaveConfig : IEtherCATSlaveConfig
    {
        /// <summary>
        /// xml读写类
        /// </summary>
        private XmlHelper _xmlRW;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EtherCATSlaveConfig()
        {
            _xmlRW = new XmlHelper();
        }

        /// <summary>
        /// 设置设备缓存
        /// </summary>
        /// <param name="sXmlFilePath">设备说明文件目录的路径</param>
        /// <returns>XML列表</returns>
        public List<EtherCATSlaveInfo> SetDeviceCache(string sXmlFilePath)
        {
            // The whole file is deserialized in one call, and slaves are then converted in their
            // order in Config.Slaves.
            CEtherCATConfig xmlDeviceInfo = XmlHelper.XmlRead<CEtherCATConfig>(sXmlFilePath);
            List<EtherCATSlaveInfo> xmlSlaves = new List<EtherCATSlaveInfo>();
            foreach(CSlave slave in xmlDeviceInfo.Config.Slaves)
            {
                // One null slave discards everything built so far and returns null, so callers get
                // either the full list or nothing.
                if(slave==null)
                {
                    return null;
                }
                // Every slave read from a configuration file is flagged as a slave device.
                xmlSlaves.Add(getSlaveInfo(slave, true));
            }
            return xmlSlaves;
        }

        /// <summary>
        /// 获取从站信息
        /// </summary>
        /// <param name="slave">从站</param>
        /// <param name="isSlave">从站类型</param>
        private EtherCATSlaveInfo getSlaveInfo(CSlave slave,bool isSlave)
        {
            if(slave==null)
            {
                return null;
            }
            List<Pdo> pdos;
            // Missing process data yields an empty list, so pdos is never null on this path.
            if(slave.Processdata!=null)
                pdos=GetPdoInfo(slave.Processdata);
            else
                pdos= new List<Pdo>();
            List<Initcmd> initcmds;
            // A missing Mailbox, Coe or Initcmds falls back to an empty command list.
            if (slave.Mailbox != null && slave.Mailbox.Coe != null && slave.Mailbox.Coe.Initcmds != null)
                initcmds = GetCoEInfo(slave.Mailbox.Coe.Initcmds.List);
            else
                initcmds = new List<Initcmd>();
            List<int> virSlots = new List<int>();
            // Without Virslotid the slot list stays empty; otherwise each item goes through
            // Convert.ToInt32, so "3" becomes 3.
            if (slave.Info.Virslotid != null)
            {
                foreach (var item in slave.Info.Virslotid)
                {
                    virSlots.Add(Convert.ToInt32(item));
                }
            }
            // Product code and revision are widened to 64-bit values, while VendorId is copied
            // unchanged.
            EtherCATSlaveInfo xmlInfo = new EtherCATSlaveInfo
            {
                isSlaveDev = isSlave,
                name = slave.Info.Name.InnerText,
                productCode = Convert.ToInt64(slave.Info.Productcode),
                revisionNo = Convert.ToInt64(slave.Info.Revisionno),
                VendorId = slave.Info.Vendorid,
                virSlotId = virSlots,
                pdos = pdos,
                coe = new Coe
                {
                    initcmds = initcmds
                }
            };
            return xmlInfo;
        }

        /// <summary>
        /// 获取设备info
        /// </summary>
        /// <param name="sXmlFileName">xml文件名称</param>
        /// <param name="isSlave">主从站</param>
        /// <param name="recordAll">设备是否需要记录</param>
        /// <returns>设备info</returns>
        public EtherCATSlaveInfo GetDeviceInfo(string sXmlFileName,bool isSlave, bool recordAll=true)
        {
            // A null, empty or whitespace name returns null before any file is read.
            if(string.IsNullOrWhiteSpace(sXmlFileName))
            {
                return null;
            }
            // Only slave descriptions are parsed; any call with isSlave false ends in null.
            if (isSlave == true)//解析从站设备
            {
                CSlave slave = XmlHelper.XmlRead<CSlave>(sXmlFileName);
                if (slave==null)
                    return null;
                // Registration in the slave dictionary happens before the full conversion, and
                // only on this branch.
                if(recordAll==true)
                {
                    GlobalEtherCAT.AddEtherCATSlaveDictionary(slave);//加入从站缓存表
                    return getSlaveInfo(slave, isSlave);
                }
                else
                {
                    // A light read fills only identity fields, leaving slots, PDOs and CoE
                    // commands unset, and never touches the cache. Revisionno goes through
                    // Convert.ToInt64 here, as on the full path.
                    EtherCATSlaveInfo xmlInfo = new EtherCATSlaveInfo
                    {
                        isSlaveDev = isSlave,
                        name = slave.Info.Name.InnerText,
                        productCode = Convert.ToInt64(slave.Info.Productcode),
                        revisionNo = Convert.ToInt64(slave.Info.Revisionno),
                        VendorId = slave.Info.Vendorid
                    };
                    return xmlInfo;
                }

            }
            else//主站不解析
            {
                // Master devices are not parsed, so callers must handle null here as well as on a
                // bad file.
                return null;
            }
        }

        #region 方法

        /// <summary>
        /// 获取设备Pdo数据 索引，数据类型，
        /// </summary>
        /// <param name="processData">processData</param>
        /// <returns>TxPdo/RxPdo数据</returns>
        private List<Pdo> GetPdoInfo(CProcessdata processData)
        {

            // The list holds every TxPdo first and then every RxPdo, each tagged with
            // GlobalEtherCAT.TXPDO or RXPDO so the two kinds stay apart.
            List<Pdo> pdos = new List<Pdo>();
            if(processData.TxPdo!=null)
            {
                foreach (CTxPdo TxPdo in processData.TxPdo)
                {
                    // Entries are built with the default slot number 0, so their indices keep the
                    // values from the file.
                    List<Entry> entrys = GetTxPdoEntryInfo(TxPdo);
                    Pdo pdo = new Pdo
                    {
                        type = GlobalEtherCAT.TXPDO,
                        Fixed = Convert.ToBoolean(TxPdo.Fixed),
                        mandatory = Convert.ToBoolean(TxPdo.Mandatory),
                        sm = Convert.ToInt32(TxPdo.Sm),
                        exitctrlorstsword = Convert.ToInt32(TxPdo.Exitctrlorstsword),
                        slotidx = Convert.ToInt32(TxPdo.Slotidx),
                        index = new Index
                        {
                            dependonslot = Convert.ToBoolean(TxPdo.Index.DependOnSlot),
                            selected = Convert.ToInt32(TxPdo.Index.Selected),
                            value = TxPdo.Index.Value
                        },
                        name = TxPdo.Name,
                        entries = entrys
                    };
                    pdos.Add(pdo);
                }
            }
            // Absent TxPdo or RxPdo arrays are skipped, so a device with neither still gets an
            // empty list.
            if(processData.RxPdo!=null)
            {
                foreach (CRxPdo RxPdo in processData.RxPdo)
                {
                    List<Entry> entrys = GetRxPdoEntryInfo(RxPdo);
                    Pdo pdo = new Pdo
                    {
                        type = GlobalEtherCAT.RXPDO,
                        Fixed = Convert.ToBoolean(RxPdo.Fixed),
                        mandatory = Convert.ToBoolean(RxPdo.Mandatory),
                        sm = Convert.ToInt32(RxPdo.Sm),
                        exitctrlorstsword = Convert.ToInt32(RxPdo.Exitctrlorstsword),
                        slotidx = Convert.ToInt32(RxPdo.Slotidx),
                        index = new Index
                        {
                            dependonslot = Convert.ToBoolean(RxPdo.Index.DependOnSlot),
                            selected = Convert.ToInt32(RxPdo.Index.Selected),
                            value = RxPdo.Index.Value
                        },
                        name = RxPdo.Name,
                        entries = entrys
                    };
                    pdos.Add(pdo);
                }
            }
            // The returned list is never null, though it may be empty.
            return pdos;
        }


        /// <summary>
        /// 获取从站TxPdo的PDO映射信息
        /// </summary>
        /// <param name="Pdo">Pdo内容</param>
        /// <param name="slotNum">slot数量</param>
        /// <returns>PDO映射信息</returns>
        public static List<Entry> GetTxPdoEntryInfo(CTxPdo Pdo, int slotNum = 0)
        {
            List<Entry> piList = new List<Entry>();//PDO映射数组
            foreach (CEntry entry in Pdo.Entries)
            {
                // The index text has its "#x" marker handled by OperatePrefix so that only hex
                // digits reach the base-16 parse below.
                string hexIndex = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.DeletePrefix, entry.Index.Value, "#x");
                // Each slot moves the index by 64. With digits "1a00" and slotNum 2: 6656 + 128 =
                // 6784, which is written back as "1A80". Text that is not hex makes
                // Convert.ToInt32 throw.
                int hexRealIndex = Convert.ToInt32(hexIndex, 16) + slotNum * 64;//从站pdo映射偏移量计算
                Entry pi = new Entry
                {
                    devtype = Convert.ToInt32(entry.Devtype),
                    index = new Index
                    {
                        selected = Convert.ToInt32(entry.Index.Selected),
                        value = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.ADDPrefix, Convert.ToString(hexRealIndex, 16).ToUpper(), "#x")//转化为#x开头的十六进制索引
                    },
                    subindex = Convert.ToInt32(entry.Subindex),
                    bitlen = Convert.ToInt32(entry.Bitlen),
                    name = entry.Name,
                    datatype = entry.Datatype
                };
                // Entries keep the order they have in Pdo.Entries.
                piList.Add(pi);
            }
            return piList;//返回PDO映射信息
        }

        /// <summary>
        /// 获取从站RxPdo的PDO映射信息
        /// </summary>
        /// <param name="Pdo">Pdo内容</param>
        /// <param name="slotNum">slot数量</param>
        /// <returns>PDO映射信息</returns>
        public static List<Entry> GetRxPdoEntryInfo(CRxPdo Pdo, int slotNum = 0)
        {
            // Mirrors GetTxPdoEntryInfo for RxPdo entries; any change to the offset or index
            // format has to be made in both.
            List<Entry> piList = new List<Entry>();//PDO映射数组
            foreach (CEntry entry in Pdo.Entries)
            {
                string hexIndex = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.DeletePrefix, entry.Index.Value, "#x");
                // The same 64-per-slot shift applies here, so Rx and Tx entries of one slot move
                // together.
                int hexRealIndex = Convert.ToInt32(hexIndex, 16) + slotNum * 64;//从站pdo映射偏移量计算
                Entry pi = new Entry
                {
                    devtype = Convert.ToInt32(entry.Devtype),
                    index = new Index
                    {
                        selected = Convert.ToInt32(entry.Index.Selected),
                        value = EtherCATHelper.OperatePrefix(EtherCATHelper.EOperatePrefix.ADDPrefix, Convert.ToString(hexRealIndex, 16).ToUpper(), "#x")//转化为#x开头的十六进制索引
                    },
                    subindex = Convert.ToInt32(entry.Subindex),
                    bitlen = Convert.ToInt32(entry.Bitlen),
                    name = entry.Name,
                    datatype = entry.Datatype
                };
                piList.Add(pi);
            }
            return piList;//返回PDO映射信息
        }

        /// <summary>
        /// 获取从站CoE初始化命令信息
        /// </summary>
        /// <param name="initcmdList">初始化命令列表</param>
        /// <param name="slotNum">slot数量</param>
        /// <returns>初始化命令信息</returns>
        public static List<Initcmd> GetCoEInfo(CInitcmd[] initcmdList, int slotNum = 0)
        {
            List<Initcmd> piList = new List<Initcmd>();//初始化命令数组
            // Commands keep their order in the array, which also sets the order they appear in the
            // returned list.
            foreach (CInitcmd initcmd in initcmdList)
            {
                Initcmd pi = new Initcmd
                {
                    Fixed = initcmd.Fixed,
                    transition = initcmd.Transition,
                    comment = initcmd.Comment.InnerText,
                    timeout = Convert.ToInt32(initcmd.Timeout),
                    slotidx = Convert.ToInt32(initcmd.Slotidx),
                    index = Convert.ToInt32(initcmd.Index) + slotNum * 64,
                    subindex = Convert.ToInt32(initcmd.Subindex),
                    data = initcmd.Data,
                    bitlen = Convert.ToInt32(initcmd.Bitlen)
                };
                // Transition, Fixed and data are copied unchanged; only numeric fields are
                // converted.
                piList.Add(pi);
            }
            return piList;//返回初始化命令信息
        }


        #endregion
    }
}
