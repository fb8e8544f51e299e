using System;
using System.Collections.Generic;

namespace DralaRa.EtherCAT
{
    /// <summary>
    /// EtherCATIO映射设置
    /// </summary>
    public class EtherCATIOMappingSetting
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string title;

        /// <summary>
        /// 列表的行索引
        /// </summary>
        public int rowIndex;

        /// <summary>
        /// PdoIndex条目对象
        /// </summary>
        public Object pdoObj;

        /// <summary>
        /// Pdo配置信息
        /// </summary>
        public List<EcatEntryInfo> pdosInfo;
    }

    /// <summary>
    /// EtherCATIO映射信息
    /// </summary>
    public class EtherCATIOMappingInfo
    {
        /// <summary>
        /// 索引
        /// </summary>
        public int index;

        /// <summary>
        /// 子索引
        /// </summary>
        public int subIndex;

        /// <summary>
        /// 类型
        /// </summary>
        public int type;

        /// <summary>
        /// 数据位长度
        /// </summary>
        public int bitLen;

        /// <summary>
        /// 起始地址
        /// </summary>
        public int startAddr;

        /// <summary>
        /// Every field starts at zero, so an unset mapping reads as index 0, sub-index 0, with zero
        /// length at address 0.
        /// </summary>
        public EtherCATIOMappingInfo()
        {
            this.index = 0;
            this.subIndex = 0;
            this.type = 0;
            this.bitLen = 0;
            this.startAddr = 0;
        }
    }

    /// <summary>
    /// EtherCAT变更IO映射信息
    /// </summary>
    public class EtherCATIOMappingUpdate
    {
        /// <summary>
        /// 行索引
        /// </summary>
        public int rowIndex;

        /// <summary>
        /// 起始地址
        /// </summary>
        public int startAddr;

        /// <summary>
        /// 数据长度
        /// </summary>
        public int length;

        /// <summary>
        /// PdoIndex类型
        /// </summary>
        public int pdoType;

        /// <summary>
        /// 之前起始地址，用于复原
        /// </summary>
        public int startAddrOld;

        /// <summary>
        /// 更新标识
        /// </summary>
        public bool isUpdate;

        /// <summary>
        /// PdoIndex的Index
        /// </summary>
        public int pdoIndex;

        /// <summary>
        /// PdoIndex的SubIndex
        /// </summary>
        public int pdoSubIndex;
    }

    /// <summary>
    /// Links a mechanical unit's node id and name to its slave data.
    /// </summary>
    public class EtherCATMechUnitModel
    {
        public int nodeID;
        public string name;
        public CSlave slaveInfo;
    }
}
