using System;

namespace DralaRa.EtherCAT
{
    /// <summary>
    /// EtherCAT设备的XML信息
    /// </summary>
    public class EtherCATInfoModel
    {
        /// <summary>
        /// 设备的名称
        /// </summary>
        public String Name;
        /// <summary>
        /// 厂商Id
        /// </summary>
        public String VendorId;
        /// <summary>
        /// 设备的产品Id,对应config里的ProductCode
        /// </summary>
        public String ProductCode;
        /// <summary>
        /// 扫码出来设备类型,对于Config里的DeviceType
        /// </summary>
        public String DeviceType;

    }
}
