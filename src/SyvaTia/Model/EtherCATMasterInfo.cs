using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SyvaTia.Model
{
    /// <summary>
    /// Process-wide flags shared by all pages; they are static, so every open window sees the same
    /// value.
    /// </summary>
    public class ComStatic
    {
        public static bool IsCANopenMasterPageClosed = false;
        public static bool IsDeviceNetMasterPageClosed = false;
    }

    /// <summary>
    /// The defaults here are what an EtherCAT master config starts with before the user edits it.
    /// </summary>
    public class EtherCATMasterInfo
    {
        /// <summary>
        /// 主站同步模式，暂时支持 Distributed Clock & 未来有 Free Run & SM Both
        /// </summary>
        public int sysHwCfg = 1;
        /// <summary>
        /// 周期性时间（协议栈时间）us
        /// </summary>
        public int cycleTime = 2000;
        /// <summary>
        /// 该配置信息保留
        /// Key：group alias，val：索引值
        /// </summary>
        public int aliasMode = 0;
        /// <summary>
        /// 配置名字
        /// </summary>
        public string name = "Card 0 ";
        /// <summary>
        /// 主从站时间偏差 ns
        /// </summary>
        public int shiftTime = 250;
    }

    /// <summary>
    /// 概念网络节点
    /// </summary>
    public class EtherCATSlaveInfo
    {
        /// <summary>
        /// 保留字段
        /// </summary>
        public bool SaveFlag { get; set; }
        /// <summary>
        /// 是否是SlaveDevice从站设备
        /// </summary>
        public bool isSlaveDev { get; set; }
        /// <summary>
        /// 硬件拓扑位置 下标从 0 开始
        /// </summary>  
        public int nodeID { get; set; }
        /// <summary>
        /// 设备名
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 设备产品序列号
        /// </summary>
        public long productCode { get; set; }
        /// <summary>
        /// 设备修订版号
        /// </summary>
        public long revisionNo { get; set; }
        /// <summary>
        /// 设备供应商
        /// </summary>
        public string VendorId { get; set; }
        /// <summary>
        /// 创建配置时使用
        /// </summary>
        public List<int> virSlotId { get; set; }

        /// <summary>
        /// PDOMapping 节点
        /// </summary>
        public List<Pdo> pdos { get; set; }
        /// <summary>
        /// Coe 节点
        /// </summary>
        public Coe coe { get; set; }
    }

    /// <summary>
    /// One PDO of an EtherCAT slave; the lowercase field names follow the JSON keys.
    /// </summary>
    public class Pdo
    {
        public int type;
        /// <summary>
        /// Named Fixed with a capital letter because "fixed" is a C# keyword.
        /// </summary>
        public bool Fixed;
        public bool mandatory;
        public int sm;
        public int exitctrlorstsword;
        public int slotidx;
        public Index index;
        public string name;
        public List<Entry> entries;
        /// <summary>
        /// 读取配置设置DI所占位宽,应小于8
        /// </summary>
        public int BitLength = 0;
    }

    /// <summary>
    /// Each entry maps one object dictionary item into the PDO by index, subindex and bit length.
    /// </summary>
    public class Entry
    {
        /// <summary>
        /// 设备类型， 目前4种 取值范围只有4个 取之为 DI OM  IM DO
        /// </summary>
        public int devtype;
        /// <summary>
        /// 数据对象索引
        /// </summary>
        public Index index;
        /// <summary>
        /// 数据对象子索引
        /// </summary>
        public int subindex;
        /// <summary>
        /// 数据对象的bit数据长度
        /// </summary>
        public int bitlen;
        /// <summary>
        /// PDO区域名称
        /// </summary>
        public string name;
        /// <summary>
        /// 数据类型
        /// </summary>
        public string datatype;
    }

    /// <summary>
    /// The index is kept as a string, so hex text is stored as it was written.
    /// </summary>
    public class Index
    {
        /// <summary>
        /// 是否依赖槽位（类近MODBUS模块）
        /// </summary>
        public bool dependonslot;
        public int selected;
        public string value;
    }

    /// <summary>
    /// CoE setup runs initcmds in list order, each tied to a state transition.
    /// </summary>
    public class Coe
    {
        public List<Initcmd> initcmds;
    }

    public class Initcmd
    {
        /// <summary>
        /// 保留字段
        /// </summary>
        public string Fixed;
        /// <summary>
        /// Transformation 动作描述 I->P 转化等 ESM
        /// </summary>
        public string transition;
        /// <summary>
        /// 备注
        /// </summary>
        public string comment;
        /// <summary>
        /// SDO 发送超时
        /// </summary>
        public int timeout;
        /// <summary>
        /// 保留字段(高位)
        /// </summary>
        public int slotidx;
        /// <summary>
        /// 对象字典目录
        /// </summary>
        public int index;
        /// <summary>
        /// 对象字典目录的子目录
        /// </summary>
        public int subindex;
        /// <summary>
        /// SDO 参数内容 Hex
        /// </summary>
        public string data;
        /// <summary>
        /// 该字节数据的bit 数量
        /// </summary>
        public int bitlen;
    }

    /// <summary>
    /// Field names with i16 and f64 prefixes follow the controller's struct layout; they are JSON
    /// keys and must not be renamed.
    /// </summary>
    public class AdChannelPara
    {
        /// <summary>
        /// 是否启用通道 1启用 0不启用
        /// </summary>
        public int i16EnableChannel;
        /// <summary>
        /// 设置输出范围 0: 0-10V 1: +-10V
        /// </summary>
        public int i16NumOutputRange;
        /// <summary>
        /// 输出模式 0: DEC  1: BIN
        /// </summary>
        public int i16TransformMode;
        /// <summary>
        /// 滤波方式 0:无滤波 1:均值滤波 2:中值滤波
        /// </summary>
        public int i16FilterParam;
        /// <summary>
        /// AD检测断线
        /// </summary>
        public int i16DisconnectedSign;
        /// <summary>
        /// AD超出范围
        /// </summary>
        public int i16OverLimitFlag;
        /// <summary>
        /// AD峰值保持功能
        /// </summary>
        public int i16PeakHoldFunction;
    }

    public class ModuleAdPara
    {
        /// <summary>
        /// One element per channel of a four-channel module.
        /// </summary>
        public List<AdChannelPara> stAdChannelPara;
    }


    public class DaChannelPara
    {
        ///<summary>
        /// 是否启用通道 1启用 0不启用
        /// </summary>      
        public int i16EnableChannel;
        /// <summary>
        /// 设置DA输出范围 0: 0-10V 1: +-10V
        /// </summary>
        public int i16NumOutputRange;
        /// <summary>
        /// DA传输方式 0:10进制  1:2进制
        /// </summary>
        public int i16TransformMode;
        /// <summary>
        /// 输出方式：0-数字输出 1-模拟输出
        /// </summary>
        public int i16OutputStatusAfterStop;
        /// <summary>
        /// 模拟量输出后预设值
        /// </summary>
        public double f64OutputAnalogPresetValue;
        /// <summary>
        /// 数字量输出后预设值
        /// </summary>
        public int i16OutputDigitalPresetValue;
    }

    public class ModuleDaPara
    {
        public List<DaChannelPara> stDaChannelPara;
    }

    /// <summary>
    /// Only one of the two members is expected to be filled, depending on the module type.
    /// </summary>
    public class UnionFourChannelModulePara
    {
        public ModuleAdPara stModuleAdPara;
        public ModuleDaPara stModuleDaPara;
    }

    public class CouplerPara
    {
        /// <summary>
        /// An array rather than a List; its JSON length decides how many coupler modules are read.
        /// </summary>
        public CouplerModulePara[] stCouplerModulePara;
    }

    public class CouplerModulePara
    {
        public int i16Type;
        public UnionFourChannelModulePara stFourChannelModulePara;
    }

    public class UnionDevicePara
    {
        public UnionFourChannelModulePara stFourChannelModulePara;
        public CouplerPara stCouplerPara;
    }
    /// <summary>
    /// EtherCat模块侧参数结构体
    /// </summary>
    public class EtherCATModulePara
    {
        ///<summary>
        /// AD or DA Node
        /// </summary>
        [JsonIgnore]
        public int nodeID;
        public int i16DeviceType;
        public UnionDevicePara stDevicePara;
    }

    /// <summary>
    /// 顶层结构体
    /// </summary>
    public class EtherCATModuleConfigPara
    {
        ///<summary>
        /// Ecat slave num
        /// </summary>
        public int i16EcatSLNum;
        ///<summary>
        /// Ecat slave node info
        /// </summary>
        public List<EtherCATModulePara> stEcatModulePara;
    }
}
