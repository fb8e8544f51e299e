using System;

namespace DralaRa.Business.Model.Workstation
{
    /// <summary>
    /// Workstation 处理结果的行文本
    /// </summary>
    public class SearchResultLine
    {
        /// <summary>
        /// 行号
        /// </summary>
        public int LineNumber { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 处理结果在行中内容的匹配
        /// </summary>
        public int[] HighlightIndexForContent { get; set; }

        /// <summary>
        /// 处理结果在自身的匹配
        /// </summary>
        public int[] HighlightIndex { get; set; }

        /// <summary>
        /// Free slot for caller data. The search methods here never set it.
        /// </summary>
        public Object Attach { get; set; }
    }
}
