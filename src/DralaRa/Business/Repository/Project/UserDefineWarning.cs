using System.Runtime.Serialization;


namespace DralaRa.Business.Repository.Project
{
    /// <summary>
    /// 自定义报警信息
    /// </summary>
    [DataContract]
    public class UserDefineWarning
    {
        /// <summary>
        /// 自定义报警信息列表
        /// </summary>
        [DataMember]
        public string[] Warings { get; set; }
    }
}
