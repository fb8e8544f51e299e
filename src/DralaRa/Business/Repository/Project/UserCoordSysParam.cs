using System.Runtime.Serialization;

namespace DralaRa.Business.Repository.Project
{
    /// <summary>
    /// 自定义参考坐标系的参数
    /// </summary>
    [DataContract]
    public class UserCoordSysParam
    {
        /// <summary>
        /// 设置自定义工作坐标系的个数
        /// </summary>
        [DataMember]
        public int ItemsCount { get; set; }

        /// <summary>
        /// 自定义成员信息
        /// </summary>
        [DataMember]
        public CoordParam[] Items { get; set; }

        /// <summary>
        /// 自定义工作坐标系的驱动形式
        /// </summary>
        [DataMember]
        public UserCoordSysParamMethodData[] MethodDatas { get; set; }
    }
}
