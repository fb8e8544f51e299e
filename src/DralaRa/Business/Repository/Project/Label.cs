using System.Runtime.Serialization;

namespace DralaRa.Business.Repository.Project
{
    /// <summary>
    /// Label区数据库对应类
    /// 标签对表示各个自定义变量的标签数组的起始地址和终止地址
    /// </summary>
    [DataContract]
    public class Label
    {
        /// <summary>
        /// 自定义变量标签ID
        /// </summary>
        [DataMember]
        public int nLabelId { get; set; }

        /// <summary>
        /// 自定义变量ID
        /// </summary>
        [DataMember]
        public int nIndex { get; set; }

        /// <summary>
        /// 自定义变量标签
        /// </summary>
        [DataMember]
        public string sLabel { get; set; }

        /// <summary>
        /// 自定义变量描述
        /// </summary>
        [DataMember]
        public string sDescription { get; set; }

        /// <summary>
        /// 自定义变量订正名
        /// </summary>
        [DataMember]
        public string sOriginalName { get; set; }
    }
}
