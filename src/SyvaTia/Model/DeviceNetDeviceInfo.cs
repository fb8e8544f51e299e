using Newtonsoft.Json;
using System;

namespace SyvaTia.Model
{
    /// <summary>
    /// DeviceNet identity; unlike the CANopen model, the vendor and product codes are parsed
    /// numbers.
    /// </summary>
    public class DeviceNetDeviceInfo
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
        public long VendorCode { get; set; }

        /// <summary>
        /// 产品名称(Product Name)    eds文件的Device ProductName=xxxxx
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 产品编号(Product Number)    eds文件的Device ProductNumber=0x96110100
        /// </summary>
        public long ProductCode { get; set; }

        /// <summary>
        /// 设备类型，RTU或者Motor   eds文件的Device DeviceType=xxxxx
        /// </summary>
        public int ProdType { get; set; }

        /// <summary>
        /// EDS文档本身的修订号  eds文件的Device Version=1.0
        /// </summary>
        public string FileVersion { get; set; }

        /// <summary>
        /// EDS文档版本号      Version
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 产品描述   eds文件的Device Description=xxxxx
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 主修订号
        /// </summary>
        public string MajRev { get; set; }

        /// <summary>
        /// 次修订号
        /// </summary>
        public string MinRev { get; set; }
        public string Catalog { get; set; }
    }
}
