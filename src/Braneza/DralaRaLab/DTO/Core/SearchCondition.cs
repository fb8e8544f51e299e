using DralaRa.Util;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 检索条件
    /// </summary>
    public class SearchCondition
    {
        /// <summary>
        /// 搜索的关键字
        /// </summary>
        public string SearchKey { get; set; }

        /// <summary>
        /// 替换的关键字
        /// </summary>
        public string ReplaceKey { get; set; }

        /// <summary>
        /// 检索的范围
        /// </summary>
        public SearchRange SearchRange { get; set; }

        /// <summary>
        /// 限定范围为当前项目
        /// </summary>
        public bool IsRangeProgram { get; set; }

        /// <summary>
        /// 限定范围为当前项目中的全局点
        /// </summary>
        public bool IsRangeProgramPoint { get; set; }

        /// <summary>
        /// 限定范围为当前机器人
        /// </summary>
        public bool IsRangePoint { get; set; }


        /// <summary>
        /// 限定范围为当前机器人中的标签
        /// </summary>
        public bool IsRangeLabel { get; set; }

        /// <summary>
        /// 限定范围为当前机器人中的预定义警告输出
        /// </summary>
        public bool IsRangeWarning { get; set; }

        /// <summary>
        /// 匹配大小写
        /// </summary>
        public bool IsCaseSensitive { get; set; }

        /// <summary>
        /// 匹配单词
        /// </summary>
        public bool IsMatchWhole { get; set; }


        /// <summary>
        /// 取得当前条件的校验码
        /// </summary>
        /// <remarks>
        /// 用于判断是否为同一检索条件
        /// </remarks>
        public string Checksum()
        {
            // Used to tell whether two searches used the same conditions. Null keys count as
            // empty, the range enters as its int value, and each flag as "True" or "False", so any
            // changed field gives a different hash.
            string searchKey = this.SearchKey ?? string.Empty;
            string replaceKey = this.ReplaceKey ?? string.Empty;
            return Security.Md5(searchKey.Length.ToString() + ":" + searchKey + replaceKey.Length.ToString() + ":" + replaceKey + ((int)this.SearchRange).ToString() + this.IsRangeProgram.ToString() + this.IsRangeProgramPoint.ToString() + this.IsRangePoint.ToString() + this.IsRangeLabel.ToString() + this.IsRangeWarning.ToString() + this.IsCaseSensitive.ToString() + this.IsMatchWhole.ToString());
        }
    }

}
