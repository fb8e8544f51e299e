using System.Runtime.Serialization;

namespace DralaRa.Business.Repository.Project
{
    /// <summary>
    /// Project 数据仓储类
    /// </summary>
    [DataContract]
    public class Project
    {
        /// <summary>
        /// 一律为 "DralaRa Project"
        /// </summary>
        [DataMember]
        public string FileType { get; set; }

        /// <summary>
        /// 一律为 "DralaRa"
        /// </summary>
        [DataMember]
        public string Company { get; set; }

        /// <summary>
        /// 工程所含程序文件个数
        /// </summary>
        [DataMember]
        public int ProgramFilesCount { get; set; }

        /// <summary>
        /// 工程所含程序文件名列表
        /// </summary>
        [DataMember]
        public string[] ProgramFiles { get; set; }
    }
}
