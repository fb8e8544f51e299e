namespace SyvaTia.Model
{
    /// <summary>
    /// Device metadata shared by all bus types; fields marked for one bus are ignored on the
    /// others.
    /// </summary>
    public class SlaveDeviceCustomInfo
    {
        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }
        /// <summary>
        /// 设备编号，标识总线类型中设备的位置
        /// 1. EtherCat下，DeviceNo标识该从站的拓扑位序，Controller从站也不例外
        /// 2，Canopen下，DeviceNo标识该从站的编号，有效值在1-127
        /// 3，Devicenet下，DeviceNo标识该从站的编号，有效值在1-63
        /// </summary>
        public int StationNo { get; set; }

        /// <summary>
        /// EDS文件全路径
        /// </summary>
        public string EdsFilePath { get; set; }
        /// <summary>
        /// 设备所属的总线类型
        /// </summary>
        public BusMsType BusType { get; set; }
        /// <summary>
        /// 供货商
        /// </summary>
        public string VendorName { get; set; }

        /// <summary>
        /// 供货商编号  NMT Common Binary Interchange Format(CSPV CANopen Vendor Specification)
        /// 也称为Vendor ID.
        /// 1. ETHERCAT下，由供应商分配，由ETG组织验证，唯一编码，设备相同时，供应商ID必须一致
        /// </summary>
        public long VendorCode { get; set; }

        /// <summary>
        /// 产品代码  NMT Common Binary Interchange Format(CSPV CANopen Vendor Specification)
        /// 也称为Product code. eds文件的下Device ProductNumber=0x12345678分配到变量中
        /// </summary>
        public long ProductCode { get; set; }

        /// <summary>
        /// 设备类型  NMT Common Binary Interchange Format(CSPV CANopen Vendor Specification)
        /// eds文件的Device Profile number=0x2345 的最低7个bit存在变量中
        /// </summary>
        public int ProdType { get; set; }

        /// <summary>
        /// 设备描述 eds文件的Device DeviceType=xxxxx
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        ///  该字段只在ECAT总线有效
        /// </summary>
        public ECATDevType ECATDevType { get; set; }
        /// <summary>
        /// 该字段只在ECAT总线有效，ecat修订号和EDS文件的版本信息是不一致的，不能共用
        /// </summary>
        public int MajRev { get; set; }

        /// <summary>
        /// 该字段只在ECAT总线有效
        /// </summary>
        public int MinRev { get; set; }

        /// <summary>
        /// 该字段只在EtherNet总线有效，设备的类型
        /// </summary>
        public string ClassName { get; set; }
    }

    /// <summary>
    /// A smaller record holding only what EtherCAT needs to identify a slave.
    /// </summary>
    public class SlaveDeviceEtherCATInfo
    {
        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }
        /// <summary>
        /// 设备编号，标识总线类型中设备的位置
        /// 1. EtherCat下，DeviceNo标识该从站的拓扑位序，Controller从站也不例外
        /// 2，Canopen下，DeviceNo标识该从站的编号，有效值在1-127
        /// 3，Devicenet下，DeviceNo标识该从站的编号，有效值在1-63
        /// </summary>
        public int StationNo { get; set; }
        /// <summary>
        /// 该字段只在ECAT总线有效
        /// </summary>
        public ECATDevType type { get; set; }
    }
}
