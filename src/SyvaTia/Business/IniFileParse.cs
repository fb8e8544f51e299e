/*
 * Parses an INI-style text file into sections of key/value pairs and answers string and integer
 * lookups from the result. ParseIniFile runs a fixed pipeline in which each step feeds the next:
 * trim and drop blank lines, strip text from '$' on, join lines until one ends in ';', cut each
 * line at its first ';', split on '=' outside double quotes, and group lines under [section]
 * headers. Section names and keys are stored in upper case, so lookups ignore case. Parsing stops
 * at the first malformed line and logs its number, and sections stored before that stay readable.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.IO;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;

namespace SyvaTia.Business
{
    public class IniFileParse
    {
        /// <summary>
        /// Only ever added to, never cleared, so parsing a second file on the same instance keeps
        /// the first file's sections unless a section of the same name replaces them.
        /// </summary>
        private IniFileParseContent _iniFileContent = new IniFileParseContent();
        private string _sFileName = string.Empty;

        /// <summary>
        /// 解析Ini文件
        /// </summary>
        /// <param name="sFileName"></param>
        public bool ParseIniFile(string sFileName)
        {
            try
            {
                if (string.IsNullOrEmpty(sFileName) || !File.Exists(sFileName))
                {
                    return false;
                }
                // Kept so that the error messages can name the file being parsed.
                _sFileName = sFileName;

                // Any read or parse exception lands in the catch below, where it is logged with
                // the file name and turned into false.
                string[] sAllLines = File.ReadAllLines(sFileName, Encoding.Default);

                List<string> sLineList = this.clearEmptyLine(sAllLines);//清除空格和空行
                this.clearNoteLine(sLineList);//清除注释行
                sLineList = this.unifyLine(sLineList);//将连续行转换成一行处理

                List<IniFileLineInfos> fileContentInfo = new List<IniFileLineInfos>();
                List<LineSplitedString> lineList = new List<LineSplitedString>();
                this.generateFileInfo(sLineList, fileContentInfo);
                this.splitPerLine(fileContentInfo, lineList);

                return this.parseIniFileLineList(lineList);
            }
            catch (Exception ex)
            {
                // The placeholder is replaced after translation, so the translation lookup gets
                // the text with the placeholder still in it.
                LogHelper.LogError(DTOTools.GTR("解析EDS文件：{0}失败!").Replace("{0}", _sFileName) + Environment.NewLine + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 清除空行和空格
        /// </summary>
        /// <param name="sAllLines"></param>
        /// <returns></returns>
        private List<string> clearEmptyLine(string[] sAllLines)
        {
            List<string> sLineList = new List<string>();
            for (int i = 0; i < sAllLines.Length; i++)
            {
                if (!string.IsNullOrWhiteSpace(sAllLines[i]))
                {
                    sLineList.Add(sAllLines[i].Trim());
                }
            }
            return sLineList;
        }

        /// <summary>
        /// 清除注释行
        /// </summary>
        /// <param name="allLineList"></param>
        private void clearNoteLine(List<string> allLineList)
        {
            // Walks backwards so that removing a line does not shift the lines still to be
            // visited. Any '$' ends the line's content, even one inside quotes.
            for (int i = allLineList.Count - 1; i >= 0; i--)
            {
                if (allLineList[i].Trim().StartsWith("$"))
                {
                    allLineList.Remove(allLineList[i]);
                    continue;
                }
                int index = allLineList[i].IndexOf('$');
                if (index >= 0)
                {
                    allLineList[i] = allLineList[i].Substring(0, index).Trim();
                }
            }
        }

        /// <summary>
        /// 将连续行转换成一行处理
        /// </summary>
        /// <param name="allLineList"></param>
        private List<string> unifyLine(List<string> allLineList)
        {
            List<string> sLineList = new List<string>();
            string sOneLineStr = string.Empty;
            foreach (string str in allLineList)
            {
                if (string.IsNullOrWhiteSpace(str))
                    continue;

                // Headers pass straight through and do not close a pending record; pending text
                // continues into the header's section.
                if (str.Trim().StartsWith("[") && str.Trim().EndsWith("]"))
                {
                    sLineList.Add(str.Trim());
                    continue;
                }

                // Lines without a trailing ';' are joined with no separator until a line ending in
                // ';' closes the record, so "Key=1" followed by "2;" becomes "Key=12;". Pending
                // text left at the end of the file is never added.
                if (!str.Trim().EndsWith(";"))
                {
                    sOneLineStr += str.Trim();
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(sOneLineStr))
                    {
                        sOneLineStr += str.Trim();
                        sLineList.Add(sOneLineStr);
                        sOneLineStr = string.Empty;
                    }
                    else
                    {
                        sLineList.Add(str.Trim());
                    }
                }
            }
            return sLineList;
        }

        /// <summary>
        /// 生成文件信息
        /// </summary>
        /// <param name="sLineList"></param>
        /// <returns></returns>
        private void generateFileInfo(List<string> sLineList, List<IniFileLineInfos> iniFileLineInfo)
        {
            for (int i = 0; i < sLineList.Count; i++)
            {
                string str = sLineList[i];
                // Everything from the first ';' on is removed, which drops the terminator that
                // unifyLine kept.
                int index = str.IndexOf(';');
                if (index >= 0)
                {
                    str = str.Substring(0, index);
                }
                str = str.Trim();
                if (str.Length > 0)
                {
                    IniFileLineInfos info = new IniFileLineInfos();
                    // LineNum counts lines of the cleaned and joined list, not of the file:
                    // removed blank and comment lines are not counted, so a reported number can be
                    // lower than the line's place in the file.
                    info.LineNum = i + 1;
                    info.LineString = str;
                    iniFileLineInfo.Add(info);
                }
            }
        }

        /// <summary>
        /// 按行进行切分
        /// </summary>
        /// <param name="fileContentInfo"></param>
        /// <param name="lineList"></param>
        private void splitPerLine(List<IniFileLineInfos> fileContentInfo, List<LineSplitedString> lineList)
        {
            foreach (var info in fileContentInfo)
            {
                LineSplitedString perLine = new LineSplitedString();
                // A line made only of '=' yields no pieces and is dropped here.
                this.splitString(info.LineString, new char[] { '=' }, perLine);
                if (perLine.LineSplitedStringList.Count > 0)
                {
                    perLine.LineNum = info.LineNum;
                    lineList.Add(perLine);
                }
            }
        }

        /// <summary>
        /// 分割字符串
        /// </summary>
        /// <param name="sSplitedString"></param>
        /// <param name="seperator"></param>
        /// <param name="strList"></param>
        private bool splitString(string sSplitedString, char[] seperator, LineSplitedString strList)
        {
            bool bIsQuote = false;  // 如果为TRUE为引号内，否则为引号外
            int iCharOffset = 0;
            // Each double quote toggles the in-quote state, so '=' between quotes is kept:
            // Name="a=b" gives [Name, "a=b"], with the quotes still in the value. Empty pieces are
            // dropped, so a==b gives [a, b], while a=b=c gives three pieces, which
            // parseIniFileLineList rejects.
            for (int i = 0; i < sSplitedString.Length; i++)
            {
                char p = sSplitedString[i];
                bool bBreak = false;   //分隔符
                foreach (char sep in seperator)
                {
                    if (sep == p)
                    {
                        bBreak = true;   //当结束时就要返回一条记录
                    }
                }
                if (p == '\"')  //两个引号一个记录
                {
                    if (!bIsQuote)
                    {
                        bIsQuote = true;
                    }
                    else
                    {
                        bIsQuote = false;
                    }
                }
                if (bBreak)
                {
                    if (!bIsQuote)
                    {
                        string str = sSplitedString.Substring(iCharOffset, i - iCharOffset).Trim();
                        if (str != null && str != "")   //去掉多出的分割符                    
                            strList.LineSplitedStringList.Add(str);
                        iCharOffset = i + 1;
                    }
                }
            }

            // Text after the last separator outside quotes becomes the final piece; an unclosed
            // quote leaves the rest of the line as one piece.
            if (iCharOffset != sSplitedString.Length)
            {
                string str = sSplitedString.Substring(iCharOffset).Trim();
                if (str != null && str != "")
                    strList.LineSplitedStringList.Add(str);
            }
            // Always returns true; splitPerLine judges the result by the number of pieces.
            return true;
        }

        /// <summary>
        /// 解析Ini文件行集合
        /// </summary>
        /// <param name="lineList"></param>
        /// <returns></returns>
        private bool parseIniFileLineList(List<LineSplitedString> lineList)
        {
            for (int i = 0; i < lineList.Count; i++)
            {
                LineSplitedString lineString = lineList[i];

                var firstKeyString = lineString.LineSplitedStringList[0];

                // Every record must begin with a [name] header of at least three characters, so
                // "[]", a short key, or any key/value line before the first header fails with that
                // line's number.
                if (firstKeyString.Length < 3)
                {
                    this.showParseIniFileErrorInfo(lineString.LineNum);
                    return false;
                }

                NameValueCollection sectionString = new NameValueCollection();

                if (lineString.LineSplitedStringList.Count == 1 &&
                    firstKeyString[0] == '[' &&
                    firstKeyString[firstKeyString.Length - 1] == ']')
                {
                    // Collects two-piece lines as key/value pairs until the next header. A
                    // single-piece line that is not a header is skipped, and a line with three or
                    // more pieces fails the parse.
                    i++;
                    while (i < lineList.Count)
                    {
                        lineString = lineList[i];
                        if (lineString.LineSplitedStringList.Count == 1)
                        {
                            string sectionID = lineString.LineSplitedStringList[0];
                            if (sectionID[0] == '[' && sectionID[sectionID.Length - 1] == ']')
                            {
                                // Steps back so that the outer loop's i++ lands on this header and
                                // starts the next section with it.
                                i -= 1;
                                break;
                            }
                        }
                        else if (lineString.LineSplitedStringList.Count == 2)
                        {
                            string keyString = lineString.LineSplitedStringList[0];
                            string valueString = lineString.LineSplitedStringList[1];
                            // Keys are stored in upper case, and a repeated key keeps its last
                            // value.
                            sectionString[keyString.ToUpper()] = valueString;
                        }
                        else
                        {
                            this.showParseIniFileErrorInfo(lineString.LineNum);
                            return false;
                        }
                        i++;
                    }
                }
                else
                {
                    this.showParseIniFileErrorInfo(lineString.LineNum);
                    return false;
                }

                // The brackets are stripped and the name upper-cased, so [DeviceInfo] is stored as
                // DEVICEINFO. A repeated section replaces the earlier one entirely, and a header
                // with no pairs stores an empty collection.
                _iniFileContent[firstKeyString.Substring(1, firstKeyString.Length - 2).ToUpper()] = sectionString;
            }

            return true;
        }

        //记录解析Ini文件出现错误的信息
        private void showParseIniFileErrorInfo(int nLineNum)
        {
            LogHelper.LogError(DTOTools.GTR("解析EDS文件：{0}失败,第{1}行有误!").Replace("{0}", _sFileName).Replace("{1}", nLineNum + ""));
        }

        /// <summary>
        /// 读取一个节的数据    
        /// </summary>
        /// <param name="section"></param>
        /// <returns></returns>
        public NameValueCollection ReadNameValue(string section)
        {
            // The ContainsKey test is needed because the content indexer throws
            // KeyNotFoundException for an unknown name; a missing section gives null.
            if (!_iniFileContent.SectionCollection.ContainsKey(section.ToUpper()))
                return null;

            return _iniFileContent[section.ToUpper()];
        }

        /// <summary>
        ///  读字符串
        /// </summary>
        /// <param name="section">节名</param>
        /// <param name="key">关键字</param>
        /// <param name="sDefault">第一次读文件时用的默认配置</param>
        /// <returns></returns>
        public string ReadString(string section, string key, string sDefault)
        {
            if (!_iniFileContent.SectionCollection.ContainsKey(section.ToUpper()))
            {
                return sDefault;
            }

            NameValueCollection values = ReadNameValue(section);

            if (values == null)
            {
                return sDefault;
            }

            string sValue = values[key.ToUpper()];

            if (sValue == null)
            {
                return sDefault;
            }

            // All leading and trailing double quotes are removed, so ""abc"" becomes abc; a
            // returned default is not trimmed.
            sValue = sValue.TrimStart('\"').TrimEnd('\"');

            return sValue;
        }

        /// <summary>
        /// 以int方式读取传入的字符串
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="Default"></param>
        /// <returns></returns>
        public int ReadInteger(string section, string key, int Default)
        {
            // The default is turned into a decimal string and used as ReadString's fallback, so a
            // missing key parses back to the same number.
            string sIntValue = this.ReadString(section, key, Convert.ToString(Default));
            try
            {	//判断是Hex还是Dec
                // With base 16, Convert.ToInt32 accepts an optional 0x prefix, so 0x1018 gives
                // 4120, and FFFFFFFF wraps to -1. Text that fails to parse is logged, and Default
                // is returned.
                return Convert.ToInt32(sIntValue, CommonProc.IsHexNumber(sIntValue) ? 16 : 10);
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
            }

            return Default;
        }
    }

    /// <summary>
    /// One cleaned line with its position in the cleaned list.
    /// </summary>
    public class IniFileLineInfos
    {
        public int LineNum = 0;
        public string LineString = "";
    }

    /// <summary>
    /// The pieces of one line after splitting on '=', with the same cleaned-line number.
    /// </summary>
    public class LineSplitedString
    {
        public int LineNum = 0;
        public List<string> LineSplitedStringList = new List<string>();
    }

    public class IniFileParseContent
    {
        /// <summary>
        /// The dictionary compares keys case-sensitively; lookups ignore case only because callers
        /// upper-case the names.
        /// </summary>
        public Dictionary<string, NameValueCollection> SectionCollection
        {
            get { return _sectionCollection; }
        }

        public NameValueCollection this[string sKey]
        {
            // The getter throws for an unknown name; the setter adds or replaces.
            get { return _sectionCollection[sKey]; }
            set { _sectionCollection[sKey] = value; }
        }

        private Dictionary<string, NameValueCollection> _sectionCollection = new Dictionary<string, NameValueCollection>();

    }
}
