/*
 * Plain data model for the CANopen configuration that is written to and read back from JSON. One
 * document carries the enable flag, the master's node ID and baud rate, the slave node IDs and
 * device info. It also holds per-node lists of SDO entries and of receive and transmit PDOs, and
 * each PDO may carry an I/O mapping model and mapping parameters.
 */
using System.Collections.Generic;
using SyvaTia.Model;

namespace DralaRa.CANopen
{
    public class CANopenDoc
    {
        /// <summary>
        /// Holds the CANopen enable checkbox state; a document built from the cache keeps all its
        /// data even when this is false.
        /// </summary>
        public bool IsValid { get; set; }
        public CANopenMaster Master { get; set; }
        public List<int> SlavesNodeID { get; set; }
        public List<CANopenSDO> SDO { get; set; }
        public List<CANopenPDO> PDO { get; set; }
        public List<CANopenDeviceInfo> Devices { get; set; }
    }

    public class CANopenMaster
    {
        public int nodeID { get; set; }
        public string baudrate { get; set; }
    }

    public class CANopenSDO
    {
        public int nodeID { get; set; }
        public List<CANopen_SDO> SDO { get; set; }
    }


    public class CANopen_SDO
    {
        public int number;  //此序号只用来显示
        //地址
        public string index;
        public int subIndex;
        //名称
        public string name;
        //数据
        public string data;
        //长度
        public int size;
        //类型
        public int sdoType;
        //来源
        public int byFrom;
    }


    public class CANopenPDO
    {
        public int nodeID { get; set; }
        public List<CANopen_PDO> RPDO { get; set; }      //接受PDO
        public List<CANopen_PDO> TPDO { get; set; }      //发送PDO
    }

    public class CANopen_PDO
    {
        public bool valid;          //是否有效
        public string pdoType;      //PDO类型
        public string index;        //PDO的索引值
        /// <summary>
        /// Duplicate COB-ID checks compare this as exact text, so two different spellings of the
        /// same number are not seen as equal.
        /// </summary>
        public string cobId;        //COB-ID
        public int transType;       //传输类型
        public string inhibitTime;  //定时器1 禁止时间(毫秒)
        public string eventTime;    //定时器2 事件触发时间(毫秒)
        public string name;         //名称
        public IOMappingModel mapModel = null;  //映射模型
        public List<IOMapping> mapParams = null;    //接受/发送 PDO的映射参数
    }

    public class IOMapping
    {
        public int dataSize;    //数据大小
        public int startAddr;   //起始地址
        /// <summary>
        /// Mapping variables must all differ across every receive and transmit PDO of every node,
        /// or the download check rejects the configuration.
        /// </summary>
        public string variable; //变量名称
        //对象词典
        public string name;     //名称
        public string index;    //索引
        public string subIndex; //子索引
    }

    public class IOMappingModel
    {
        public string variable; //变量
        public string mapName;  //映射名称
        public string index;    //索引
        public string dataLength;//数据长度
    }
}
