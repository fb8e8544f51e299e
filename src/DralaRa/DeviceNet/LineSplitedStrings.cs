/*
 * Holds the pieces that one processed line splits into, along with its line number for error
 * messages; splitString fills the list in place.
 */
using System.Collections.Generic;
using SyvaTia.Business;

namespace DralaRa.DeviceNet
{
    /// <summary>
    ///处理行字符串的
    /// </summary>
    class LineSplitedStrings
    {
        int _nLineNum = 0;
        List<string> _initSplitedStringList = new List<string>();
        public List<string> LineSplitedStringList
        {
            get { return _initSplitedStringList; }
        }
        public int LineNum
        {
            get { return _nLineNum; }
            set { _nLineNum = value; }
        }

    }
}
