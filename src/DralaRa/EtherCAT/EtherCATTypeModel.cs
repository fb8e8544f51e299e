using SyvaTia.Model;

namespace DralaRa.EtherCAT
{
    /// <summary>
    /// Ethercat产品类
    /// </summary>
    public class EtherCATTypeModel
    {
        /// <summary>
        /// 产品类型
        /// </summary>
        public ECATDevType ECATDevType { get; set; }

        /// <summary>
        /// 产品型号
        /// </summary>
        public string ProductTypeName { get; set; }
    }
}
