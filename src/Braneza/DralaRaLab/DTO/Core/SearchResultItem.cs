using DralaRa.Business.Model.Workstation;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 检索结果
    /// </summary>
    public class SearchResultItem
    {
        /// <summary>
        /// Unique within one ResultItems list. 0 is never used, because it marks the top level in
        /// ParentID.
        /// </summary>
        public int ItemID { get; set; }
        /// <summary>
        /// 父ID
        /// </summary>
        public int ParentID { get; set; }
        /// <summary>
        /// 文件
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FileFullPath { get; set; }
        /// <summary>
        /// 检索来源
        /// </summary>
        public SearchSource SearchSource { get; set; }
        /// <summary>
        /// 行
        /// </summary>
        public int LineNumber { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public string LineContent { get; set; }
        /// <summary>
        /// 高亮位置索引
        /// </summary>
        public int HighlightIndex { get; set; }
        /// <summary>
        /// 内容中高亮起始位置
        /// </summary>
        public int HighlightIndexForContent { get; set; }
        /// <summary>
        /// 节点级别
        /// </summary>
        public SearchResultItemLevel ItemLevel { get; set; }
        /// <summary>
        /// 附件
        /// </summary>
        public object Attach { get; set; }
    }
}
