using Newtonsoft.Json;
using System;

namespace SyvaTia.Model
{
    /// <summary>
    /// CANopen slave identity taken from EDS Device fields; the numbers stay hex strings as they
    /// appear in the file.
    /// </summary>
    public class CANopenDeviceInfo
    {
        /// <summary>
        /// 从机ID
        /// </summary>
        public int NodeID { get; set; }

        /// <summary>
        /// 供应商Name(Vendor Name) eds文件的Device VendorName=xxxxx
        /// </summary>
        public string VendorName { get; set; }

        /// <summary>
        /// 供应商编号(Vendor Number)   eds文件的Device VendorNumber=0x0000025B 
        /// </summary>
        public string VendorNumber { get; set; }

        /// <summary>
        /// 产品名称(Product Name)    eds文件的Device ProductName=xxxxx
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 产品编号(Product Number)    eds文件的Device ProductNumber=0x96110100
        /// </summary>
        public string ProductNumber { get; set; }

        /// <summary>
        /// 修订编号   eds文件的Device RevisionNumber=0x00010001 
        /// </summary>
        public string RevisionNumber { get; set; }

        /// <summary>
        /// 厂商订货号
        /// </summary>
        public string OrderCode { get; set; }

        /// <summary>
        /// EDS文档分配的CANopen协议的修订号   eds文件的FileVersion=1
        /// </summary>
        public string FileVersion { get; set; }

        /// <summary>
        /// EDS文档本身的修订号  eds文件的Device Version=1.0
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 产品描述   eds文件的Device Description=xxxxx
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 设备类型，RTU或者Motor   eds文件的Device DeviceType=xxxxx
        /// </summary>
        public string DeviceType { get; set; }

        /// <summary>
        /// 此设备支持的最大RPDO个数   eds文件的设备信息的NrOfRXPDO=4
        /// </summary>
        public int NrOfRXPDO { get; set; }

        /// <summary>
        /// 此设备支持的最大TPDO个数   eds文件的设备信息的NrOfTXPDO=4
        /// </summary>
        public int NrOfTXPDO { get; set; }
    }
}
