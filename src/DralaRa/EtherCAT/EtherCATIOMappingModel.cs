using System.Collections.Generic;

namespace DralaRa.EtherCAT
{
    /// <summary>
    /// One PDO entry mapping, with fields sized to match a fixed binary layout: a 16-bit index,
    /// 8-bit sub-index and type, a 16-bit address and an 8-bit length.
    /// </summary>
    public class EcatEntryInfo
    {
        public ushort u16Index;//主索引
        public byte u8SubIndex;//子所以
        public byte u8PdoType;//Pdo类型
        public short i16MemAddr;//映射地址
        public byte u8BitLength;//映射长度
    }

    /// <summary>
    /// 从站的PDOMap配置，用single从站，ProductCode会只有一个entry的数据
    /// </summary>
    public class EcatSlaveMap
    {
        public uint u32ProductCode;//产品代码
        public ushort u16SlaveIndex;//从站索引
        /// <summary>
        /// The entry count is expected to equal the number of items in pstSlavePdoMapping.
        /// </summary>
        public short u16EntryNum;//入口数量
        public List<EcatEntryInfo> pstSlavePdoMapping;
    }

    /// <summary>
    /// Top-level mapping table, one EcatSlaveMap per slave, with i16SlaveNum holding the count.
    /// </summary>
    public class EcatMappingInfo
    {
        public short i16SlaveNum;
        public List<EcatSlaveMap> stEcatModuleMapping;
    }

    /// <summary>
    /// Display row for the IO mapping grid, with every field kept as text.
    /// </summary>
    public class EtherCATIOMappingModel
    {
        /// <summary>
        /// EtherCAT映射变量，用于表明是哪个bit或是哪个word
        /// </summary>
        public string variable;

        /// <summary>
        /// EtherCAT映射名称
        /// </summary>
        public string mapName;

        /// <summary>
        /// EtherCATIO地址
        /// </summary>
        public string index;

        /// <summary>
        /// EtherCAT映射中数据的长度
        /// </summary>
        public string dataLength;
    }
}
