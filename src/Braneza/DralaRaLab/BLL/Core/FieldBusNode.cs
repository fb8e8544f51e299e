/*
 * Exposes a controller's fieldbus settings and status as a resource node, and lays out the bit and
 * byte ranges of the fieldbus memory map. The constructor gives each FieldBusNode its own
 * MelraLia.DataSerManage object. SetData and GetData turn a FieldBusParaType id into one write or
 * read call on that object. Results are integer codes: 0 means success, -1 means the id had no
 * handler, and any other value is the service's own code. BusMemoryArea is a static table of
 * region bit ranges, with properties that turn those ranges into byte offsets and lengths each
 * time they are read.
 */
using System;
using System.Windows.Forms;

using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// Resource node for fieldbus parameters. objData for SetData must already be the matching
    /// service struct; a wrong type throws InvalidCastException.
    /// </summary>
    public class FieldBusNode : DralaRaDataItemBase
    {

        /// <summary>
        /// Every SetData and GetData call goes through this service object. It is assigned only in
        /// the constructor, so it is not null once the node exists.
        /// </summary>
        private MelraLia.DataSerManage _objDataServiceManage = null;

        public FieldBusNode(string strPathCode, string strLocalCode) :
            base(strPathCode, strLocalCode)
        {
            _objDataServiceManage = new MelraLia.DataSerManage();

        }

        ~FieldBusNode()
        {
        }

        /// <summary>
        /// 用于创建工业总线资源对象
        /// </summary>
        /// <param name="strPathCode">路径码</param>
        /// <param name="strLocalCode">节点标识码</param>
        /// <param name="objExParameter">扩展参数</param>
        /// <returns></returns>
        public static DralaRaDataItemBase ResourceCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            // objExParameter is not used. Each call returns a new node with its own service
            // object.
            return new FieldBusNode(strPathCode, strLocalCode);
        }

        /// <summary>
        /// 刷新接口
        /// <summary>
        /// <param name="objParameter">设置参数</param>
        /// <returns>
        /// 返回错误码，若为0，则表示刷新成功
        /// </returns>
        public override int Refresh(object objParameter)
        {
            return 0;
        }

        /// <summary>
        /// 保存指定路径的配置文件
        /// <summary>
        /// <param name="strPathCode">路径码</param>
        /// <returns></returns>
        public override int SaveData(string strPathCode)
        {
            return 0;
        }

        /// <summary>
        /// 获取控制器本地资源节点类型
        /// <summary>
        /// <returns>
        /// 控制器本节点类型
        /// </returns>
        public override uint NodeItemType()
        {
            // The node type reported is the FieldBus value of TreeNodeImageIndex cast to uint, so
            // it is the same number as that image index.
            return (uint)TreeNodeImageIndex.FieldBus;
        }

        /// <summary>
        /// 写入接口
        /// <summary>
        /// <param name="objParameter">写入参数</param>
        /// <returns>
        /// 函数返回执行的错误码，0为成功
        /// </returns>
        public override int Write(object objParameter)
        {
            return 0;
        }

        /// <summary>
        /// 设置数据值接口
        /// <summary>
        /// <param name="objData">写入的数据</param>
        /// <param name="u32ParameterId">参数ID</param>
        /// <param name="objExtParameters">扩展参数</param>
        /// <returns></returns>
        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {
            // Ids not listed below, and CurFieldBusType, return -1 without calling the service.
            int result = -1;
            // Any uint casts to FieldBusParaType without error, so an id the enum does not define
            // simply matches no case.
            switch ((FieldBusParaType)u32ParameterId)
            {
                // The id decides which struct type objData must be. Here ModbusCfg takes
                // M_MODBUS_PARA_CONFIG, while GetData with the same id returns
                // M_MODBUS_CONNECT_STS, so reading back gives a status and not the config just
                // written. EipCfg, EtherCATSlaveCfg and ProfinetCfg also write a config type but
                // read a status type. MemoryAssignCfg, IoMappingCfg and MCActiveSts read and write
                // the same type.
                case FieldBusParaType.ModbusCfg:
                    result = _objDataServiceManage.MWriteModbusConfig((MelraLia.M_MODBUS_PARA_CONFIG)objData);
                    break;
                case FieldBusParaType.EipCfg:
                    result = _objDataServiceManage.MWriteEthernetIpConfig((MelraLia.M_ETHERNET_IP_PARA)objData);
                    break;
                case FieldBusParaType.EtherCATSlaveCfg:
                    result = _objDataServiceManage.MWriteEtherCATSlaveConfig((MelraLia.M_ETHCAT_PARA)objData);
                    break;
                case FieldBusParaType.MemoryAssignCfg:
                    result = _objDataServiceManage.MWriteMemoryAssignConfig((MelraLia.M_FIELDBUS_MEM_ASSIGN_CONFIG)objData);
                    break;
                case FieldBusParaType.IoMappingCfg:
                    // No SetData case uses objExtParameters. The IoMappingCfg read takes its index
                    // from that argument, but this write takes only objData.
                    result = _objDataServiceManage.MWriteIoFuncMappingConfig((MelraLia.M_BUS_IO_FUNC_MAP_INFO)objData);
                    break;
                case FieldBusParaType.MCActiveSts:
                    result = _objDataServiceManage.MWriteMcActivePara((MelraLia.M_MC_ACTIVE_PARA)objData);
                    break;
                case FieldBusParaType.MCIpConnectCfg:
                    // This writes a single M_MC_CONNECT_PARA through MWriteSingleMcConnectSts,
                    // whereas GetData with this id returns an array covering every remote device.
                    result = _objDataServiceManage.MWriteSingleMcConnectSts((MelraLia.M_MC_CONNECT_PARA)objData);
                    break;
                case FieldBusParaType.ProfinetCfg:
                    result = _objDataServiceManage.MWriteProfinetConfig((MelraLia.M_PN_ACTIVE_CFG)objData);
                    break;
                case FieldBusParaType.CurFieldBusType:
                    break;
            }

            // For a handled id this is the service's return code, passed through unchanged.
            return result;
        }

        /// <summary>
        /// 获取数据值接口
        /// <summary>
        /// <param name="objData">返回数据</param>
        /// <param name="u32ParameterId">参数ID</param>
        /// <param name="objExtParameters">扩展参数</param>
        /// <returns>
        /// 返回错误码，若为0，则表示刷新成功
        /// </returns>
        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            // Each case assigns objData only when the service returns 0. On failure the caller's
            // objData is left unchanged.
            int result = -1;
            // An id with no case, including any value the enum does not define, leaves result at
            // -1 and leaves objData untouched.
            switch ((FieldBusParaType)u32ParameterId)
            {
                //Modbus连接状态
                case FieldBusParaType.ModbusCfg:
                    // A fresh struct goes to the service by ref to be filled. It is boxed into
                    // objData only after a 0 result.
                    MelraLia.M_MODBUS_CONNECT_STS modbusMsg = new MelraLia.M_MODBUS_CONNECT_STS();

                    result = _objDataServiceManage.MReadModbusConnStatus(ref modbusMsg);

                    if (result != 0)
                    {
                       return result;
                    }

                    objData = modbusMsg;
                    break;
                //EtherNetIP连接状态
                case FieldBusParaType.EipCfg:
                    MelraLia.M_ETHERNET_IP_STS etherNetIPMsg = new MelraLia.M_ETHERNET_IP_STS();

                    result = _objDataServiceManage.MReadEthernetIpConnStatus(ref etherNetIPMsg);

                    if (result != 0)
                    {
                        return result;
                    }

                    objData = etherNetIPMsg;
                    break;
                //EtherCAT状态
                case FieldBusParaType.EtherCATSlaveCfg:
                    MelraLia.M_ETHCAT_STS etherCATMsg = new MelraLia.M_ETHCAT_STS();

                    result = _objDataServiceManage.MReadEtherCATConnStatus(ref etherCATMsg);

                    if (result != 0)
                    {
                        return result;
                    }

                    objData = etherCATMsg;
                    break;
                // EtherCATV2Properties can only be read; SetData has no case for it and returns
                // -1.
                case FieldBusParaType.EtherCATV2Properties:
                    MelraLia.M_ETHCAT_PROP propertieMsg = new MelraLia.M_ETHCAT_PROP();

                    result = _objDataServiceManage.MReadEtherCATProperties(ref propertieMsg);

                    if (result != 0)
                        return result;

                    objData = propertieMsg;
                    break;
                //当前工业总线类型
                case FieldBusParaType.CurFieldBusType:
                    // objData receives a boxed int, which the caller unboxes with (int)objData.
                    int fieldBusType = 0;
                    result = _objDataServiceManage.MGetCurFieldBusType(ref fieldBusType);
                    if (result != 0)
                    {
                        return result;
                    }

                    objData = fieldBusType;
                    break;
                //当前工业总线IO映射数量
                case FieldBusParaType.CurIOMapCount:
                    // CurIOMapCount can only be read, and it also returns a boxed int.
                    int busIoMapCount = 0;
                    result = _objDataServiceManage.MGetCurIOMapCount(ref busIoMapCount);
                    if (result != 0)
                    {
                        return result;
                    }

                    objData = busIoMapCount;
                    break;
                //工业网络内存分配
                case FieldBusParaType.MemoryAssignCfg:
                    MelraLia.M_FIELDBUS_MEM_ASSIGN_CONFIG memoryAssignMsg = new MelraLia.M_FIELDBUS_MEM_ASSIGN_CONFIG();

                    result = _objDataServiceManage.MReadMemoryAssignConfig(ref memoryAssignMsg);

                    if (result != 0)
                    {
                        return result;
                    }

                    objData = memoryAssignMsg;
                    break;

                //工业网络 IO 映射信息读取
                case FieldBusParaType.IoMappingCfg:
                    // objExtParameters must be a boxed int holding the mapping index; null or any
                    // other type throws.
                    int m_Index = (int)objExtParameters;
                    // The index goes into the struct's constructor, so it reaches the service
                    // inside the ref argument.
                    MelraLia.M_BUS_IO_FUNC_MAP_INFO busIoFuncMappingCfg = new MelraLia.M_BUS_IO_FUNC_MAP_INFO(m_Index);
                    result = _objDataServiceManage.MReadIoFuncMappingConfig(ref busIoFuncMappingCfg);
                    if (result != 0)
                    {
                        return result;
                    }
                    objData = busIoFuncMappingCfg;
                    break;

                case FieldBusParaType.MCActiveSts:
                    MelraLia.M_MC_ACTIVE_PARA mCActiveMsg = new MelraLia.M_MC_ACTIVE_PARA();

                    result = _objDataServiceManage.MReadMcActivePara(ref mCActiveMsg);


                    if (result != 0)
                    {
                        return result;
                    }

                    objData = mCActiveMsg;
                    break;

                case FieldBusParaType.MCIpConnectCfg:
                    // One entry is pre-built for each remote device, index 0 to MCRemoteDevicesNum
                    // - 1, so the service can fill all of them in one call.
                    MelraLia.M_MC_CONNECT_PARA[] mCConnectMsg = new MelraLia.M_MC_CONNECT_PARA[MonitorBusConn.MCRemoteDevicesNum];
                    // MonitorBusConn.MCRemoteDevicesNum sets both the array length and the index
                    // range. If it is 0, an empty array goes to the service.
                    for (int i = 0; i < (MonitorBusConn.MCRemoteDevicesNum); i++)
                    {
                        mCConnectMsg[i] = new MelraLia.M_MC_CONNECT_PARA(i);
                    }
                    result = _objDataServiceManage.MReadAllMcConnectSts(ref mCConnectMsg);

                    if (result != 0)
                    {
                        return result;
                    }

                    // objData receives the whole M_MC_CONNECT_PARA[] array, not a single struct.
                    objData = mCConnectMsg;
                    break;

                case FieldBusParaType.ProfinetCfg:
                    MelraLia.M_PN_CONNECT_STS proFinetCfgMsg = new MelraLia.M_PN_CONNECT_STS();

                    result = _objDataServiceManage.MReadProfinetConnSts(ref proFinetCfgMsg);


                    if (result != 0)
                    {
                        return result;
                    }

                    objData = proFinetCfgMsg;
                    break;
            }


            // This line is reached only after a successful read (0) or for an unhandled id (-1),
            // because every failed service call has already returned.
            return result;
        }

    }






    /// <summary>
    /// 工业网络内存区域 类
    /// </summary>
    public static class BusMemoryArea
    {
        /// <summary>
        /// The start byte is the start bit divided by MemoryLength.Byte.GetHashCode() using integer
        /// division. Every region's start bit is a multiple of 8, so with an 8-bit byte the results
        /// are exact: 512 gives 64, 6656 gives 832 and 12800 gives 1600.
        /// </summary>
        public static int DigitalIoStartByteAddr
        {
            get { return DigitalIoStartBitAddr / MemoryLength.Byte.GetHashCode(); }
        }
        /// <summary>
        /// These getters read the static readonly fields again on each access. Unlike ByteSum, they
        /// therefore do not depend on where they are declared relative to those fields.
        /// </summary>
        public static int FieldBusIoStartByteAddr
        {
            get { return FieldBusIoStartBitAddr / MemoryLength.Byte.GetHashCode(); }
        }
        public static int FieldBusMasterIoStartByteAddr
        {
            get { return FieldBusMasterIoStartBitAddr / MemoryLength.Byte.GetHashCode(); }
        }
        public static int MemoryIoStartByteAddr
        {
            get { return MemoryIoStartBitAddr / MemoryLength.Byte.GetHashCode(); }
        }
        public static int SystemIoStartByteAddr
        {
            get { return SystemIoStartBitAddr / MemoryLength.Byte.GetHashCode(); }
        }


        public static int DigitalIoByteLen
        {
            // The end bit is inclusive, hence +1. For example, digital I/O spans bits 0 to 127,
            // which is 128 bits, or 16 bytes when MemoryLength.Byte is 8.
            get { return (DigitalIoEndBitAddr + 1 - DigitalIoStartBitAddr) / MemoryLength.Byte.GetHashCode(); }
        }
        /// <summary>
        /// The slave fieldbus region spans 4607 + 1 - 512 = 4096 bits, which is 512 bytes with an
        /// 8-bit byte.
        /// </summary>
        public static int FieldBusIoByteLen
        {
            get { return (FieldBusIoEndBitAddr + 1 - FieldBusIoStartBitAddr) / MemoryLength.Byte.GetHashCode(); }
        }
        /// <summary>
        /// The master region spans 8703 + 1 - 6656 = 2048 bits, which is 256 bytes.
        /// </summary>
        public static int FieldBusMasterIoByteLen
        {
            get { return (FieldBusMasterIoEndBitAddr + 1 - FieldBusMasterIoStartBitAddr) / MemoryLength.Byte.GetHashCode(); }
        }
        /// <summary>
        /// The memory region spans 13823 + 1 - 12800 = 1024 bits, which is 128 bytes.
        /// </summary>
        public static int MemoryIoByteLen
        {
            get { return (MemoryIoEndBitAddr + 1 - MemoryIoStartBitAddr) / MemoryLength.Byte.GetHashCode(); }
        }
        /// <summary>
        /// The system region spans 15 + 1 - 0 = 16 bits, which is 2 bytes.
        /// </summary>
        public static int SystemIoByteLen
        {
            get { return (SystemIoEndBitAddr + 1 - SystemIoStartBitAddr) / MemoryLength.Byte.GetHashCode(); }
        }


        //Bit 总长度
        public static readonly int BitSum = 13824;
        /// <summary>
        /// These are static readonly fields that use BitSum, so they must stay declared after it;
        /// static field initializers run in text order.
        /// </summary>
        public static readonly int ByteSum = BitSum / MemoryLength.Byte.GetHashCode();
        /// <summary>
        /// WordSum and DwordSum divide BitSum by the Word and DWord values of MemoryLength. If
        /// those are 16 and 32, they come to 864 and 432, while ByteSum comes to 1728 with an 8-bit
        /// byte.
        /// </summary>
        public static readonly int WordSum = BitSum / MemoryLength.Word.GetHashCode();
        public static readonly int DwordSum = BitSum / MemoryLength.DWord.GetHashCode();

        //各区域
        public static readonly int DigitalIoStartBitAddr = 0;
        /// <summary>
        /// The regions leave gaps: bits 128 to 511, 4608 to 6655 and 8704 to 12799 belong to no
        /// region in this table.
        /// </summary>
        public static readonly int DigitalIoEndBitAddr = 127;
        public static readonly int FieldBusIoStartBitAddr = 512;// 从站 Bit 基地址
        public static readonly int FieldBusIoEndBitAddr = 4607;
        public static readonly int FieldBusMasterIoStartBitAddr = 6656;// 主站 Bit 基地址
        public static readonly int FieldBusMasterIoEndBitAddr = 8703;
        public static readonly int MemoryIoStartBitAddr = 12800;
        /// <summary>
        /// MemoryIoEndBitAddr equals BitSum - 1, the last bit of the 13824-bit area. It is not
        /// computed from BitSum, so a change to one needs a matching change to the other.
        /// </summary>
        public static readonly int MemoryIoEndBitAddr = 13823;
        /// <summary>
        /// System I/O overlaps the start of digital I/O (bits 0 to 15).
        /// </summary>
        public static readonly int SystemIoStartBitAddr = 0;
        public static readonly int SystemIoEndBitAddr = 15;

    }
}
