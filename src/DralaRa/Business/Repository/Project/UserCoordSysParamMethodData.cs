using System.Runtime.Serialization;

namespace DralaRa.Business.Repository.Project
{
    /// <summary>
    /// 自定义参考坐标系的驱动形式
    /// </summary>
    [DataContract]
    public class UserCoordSysParamMethodData
    {
        /// <summary>
        /// 坐标系驱动形式
        /// </summary>
        [DataMember]
        public int MethodType { get; set; }

        /// <summary>
        /// 每个点记录的状态，0未记录
        /// </summary>
        [DataMember]
        public bool[] RecordFlags { get; set; }

        /// <summary>
        /// 所记录的点
        /// </summary>
        [DataMember]
        public CoordParam[] Points { get; set; }
    }
}
