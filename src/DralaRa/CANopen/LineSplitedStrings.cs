/*
 * Pairs the pieces that one text line was split into with that line's number. The list is created
 * once and only read through the property, so callers fill it by adding to the returned list.
 */
using System.Collections.Generic;

namespace DralaRa.CANopen
{
    /// <summary>
    /// 行分割字符串列表类，用于记录某行字符串文本被分割为字符串列表的情况。
    /// </summary>
    class LineSplitedStrings
    {
        /// <summary>
        /// 已分割完成的字符串列表。
        /// </summary>
        public List<string> LineSplitedStringList
        {
            get
            {
                return _initSplitedStringList;
            }
        }

        private int _nLineNum;
        /// <summary>
        /// 该字符串在整个字符串列表中的行编号。
        /// </summary>
        public int LineNum
        {
            get
            {
                return _nLineNum;
            }
            set
            {
                _nLineNum = value;
            }
        }

        private List<string> _initSplitedStringList = new List<string>();

    }
}
