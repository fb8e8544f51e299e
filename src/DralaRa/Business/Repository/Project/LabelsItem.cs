using System.Runtime.Serialization;

namespace DralaRa.Business.Repository.Project
{
    /// <summary>
    /// Label区对应类
    /// </summary>
    [DataContract]
    public class LabelsItem
    {
        /// <summary>
        /// 标签数量
        /// </summary>
        [DataMember]
        public int nNumberOfLabels { get; set; }

        /// <summary>
        /// 标签数组
        /// </summary>
        [DataMember]
        public Label[] LabelsArray { get; set; }
    }
}
