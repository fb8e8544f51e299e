/*
 * Shared display names, tree labels, user messages and a few numeric limits for the field-bus
 * configuration pages. Literal names are used as written. The Chinese texts pass through
 * DTOTools.GTR once, when the static fields are initialized, so anything that changes later on
 * that side is not seen by these fields.
 */
using System;
using Braneza.DralaRaLab.DTO.Core;

namespace SyvaTia.Model
{
    public class ComConst
    {
        /// <summary>
        /// This is the only const here, so its text is copied into callers at build time; the rest
        /// are static readonly.
        /// </summary>
        public const string MASTER_CANOPEN_NODE_NAME = "CANopen(CAN Master)";

        public static readonly string TREE_NODE_COMM_PORT = DTOTools.GTR("串口");
        public static readonly string TREE_NODE_CAN_PROT = "CANopen";
        public static readonly string TREE_NODE_DIGITAL_MODULE = DTOTools.GTR("数字模块");
        public static readonly string PORT_NAME_COM = DTOTools.GTR("COM端口");
        public static readonly string BRANEZA = "Braneza";
        public static readonly string BRANEZA_UPPER = "BRANEZA";
        public static readonly string THE_THIRD_PARTY_COMPANY = DTOTools.GTR("第三方厂商");
        public static readonly string Version = "SydaDex(V1.3)";
        public static readonly string NetWorkCfg = DTOTools.GTR("总线网络配置");
        /// <summary>
        /// With EndAddrIOMapping = 1087, the inclusive range covers 1087 - 832 + 1 = 256 addresses.
        /// </summary>
        public static readonly int StartAddrIOMapping = 832;
        public static readonly int EndAddrIOMapping = 1087;
        public static readonly int PDOMaxMapCount = 8;
        public static readonly string MASTER_DEVICENET_NODE_NAME = "DeviceNet(CAN Master)";
        public static readonly string TREE_NODE_ECAT_PROT = "EtherCAT";
        public static readonly string MASTER_ECAT_NODE_NAME = "EtherCAT(Master)";
        public static readonly string MASTER_EIP_NODE_NAME = "EthernetIP(Master)";
        public static readonly string TREE_NODE_EIP_PROT = "EthernetIP";
        /// <summary>
        /// These are standard .NET hex format strings: 10.ToString("X2") gives "0A", while "X"
        /// gives "A".
        /// </summary>
        public static readonly string HexTwoCharacters = "X2";
        public static readonly string HexCharacters = "X";
        public static readonly string ControllerOffLine = DTOTools.GTR("控制器未连接！");
        public static readonly string CANNetworkNodeStatus = DTOTools.GTR("获取网络节点状态失败！");
        public static readonly string CANEmcyError = DTOTools.GTR("获取紧急报文失败！");
        public static readonly string CANSDOCfgError = DTOTools.GTR("获取SDO配置错误信息失败！");
        public static readonly string CANCfgSaveToLocal = DTOTools.GTR("组态配置暂存本地成功！");
        public static readonly string CANGetMasterStatusTimeOut = DTOTools.GTR("获取主站状态超时，下载配置文件失败！");
    }
}
