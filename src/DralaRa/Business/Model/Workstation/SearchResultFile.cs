using System.Collections.Generic;

namespace DralaRa.Business.Model.Workstation
{
    /// <summary>
    /// 变量的搜索结果中的一个文件
    /// </summary>
    public class SearchResultFile
    {
        /// <summary>
        /// 搜索结果中的一个文件的路径
        /// </summary>
        public string Location { get; set; }
        /// <summary>
        /// 搜索结果的搜索源，例如程序文件、全局对象
        /// </summary>
        public SearchSource SearchSource { get; set; }
        /// <summary>
        /// 搜索结果行
        /// </summary>
        public List<SearchResultLine> SearchResultLines { get; set; }
    }
}
