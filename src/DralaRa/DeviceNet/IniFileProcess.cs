/*
 * Parses an EDS file, an INI-style text, into sections of key/value pairs and reads device fields
 * from them. ParseIniFile runs the steps in a fixed order: drop blank lines, strip '$' comments,
 * join continued lines until one ends with ';', cut each line at the first ';' outside quotes,
 * split on '=' outside quotes, then group key/value lines under the '[...]' header before them.
 * Section names and keys are stored upper-cased, so ReadString and ReadInteger look them up
 * without regard to case. GetDeviceNetDeviceInfo depends on a prior successful ParseIniFile;
 * without one, every field gets its default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using SyvaTia.Business;
using SyvaTia.Model;
using Braneza.DralaRaLab.DTO.Core;
using IniFileContent = DralaRa.CANopen.IniFileContent;
using IniLineInfo = DralaRa.CANopen.IniLineInfo;


namespace DralaRa.DeviceNet
{
    /// <summary>
    /// 客户端实现解析
    /// </summary>
    public class IniFileProcess
    {
        #region members

        /// <summary>
        /// 解析eds后的内容
        /// </summary>
        private IniFileContent _iniFileContent = new IniFileContent();
        /// <summary>
        /// 文件名称
        /// </summary>
        private string _sFileName = string.Empty;
        /// <summary>
        /// 错误信息
        /// </summary>
        private string _errorMsg = string.Empty;
        #endregion

        #region private methods
        /// <summary>
        /// 去掉空行
        /// </summary>
        /// <param name="sAllLines"></param>
        /// <returns></returns>
        private List<string> clearEmptyLine(string[] sAllLines)
        {
            // Whitespace-only lines are dropped and the others are trimmed, so later steps can
            // test the first and last characters directly.
            List<string> allLineList = new List<string>();
            for (int i = 0; i < sAllLines.Length; i++)
            {
                if (!string.IsNullOrWhiteSpace(sAllLines[i]))
                {
                    allLineList.Add(sAllLines[i].Trim());
                }
            }
            return allLineList;
        }

        /// <summary>
        /// 去掉文本中的注释
        /// </summary>
        /// <param name="allLineList"></param>
        private void clearNoteLine(List<string> allLineList)
        {
            // Walks backward so that removing an element does not shift the indices still to be
            // visited.
            for (int i = allLineList.Count - 1; i >= 0; i--)
            {
                //去掉注释行
                if (allLineList[i].Trim().StartsWith("$"))
                {
                    allLineList.Remove(allLineList[i]);
                    continue;
                }

                //去掉行后面的注释
                int idxNoteFlag = allLineList[i].IndexOf('$');
                // Example: 'VendCode = 0x1234 $ vendor' becomes 'VendCode = 0x1234'; quotes are
                // not tracked here, so any '$' ends the line.
                if (idxNoteFlag >= 0)
                {
                    allLineList[i] = allLineList[i].Substring(0, idxNoteFlag).Trim();
                }
            }
        }

        /// <summary>
        /// 此处让那些分行显示的但其实又是一个连续字符的语句变为一行
        /// </summary>
        /// <param name="allLineList"></param>
        /// <returns></returns>
        private List<string> unifyLine(List<string> allLineList)
        {

            // Text without a trailing ';' builds up in preStr until a line ending in ';' closes
            // it, with no separator between the pieces: 'ProdName = "Valve' followed by 'Block";'
            // becomes 'ProdName = "ValveBlock";'.
            List<string> unifyLineList = new List<string>();
            string preStr = string.Empty;
            foreach (string curStr in allLineList)
            {
                if (string.IsNullOrWhiteSpace(curStr))
                {
                    continue;
                }
                //本行为[]，直接添加，并上移前行下移本行
                else if (curStr.Trim().StartsWith("[") && curStr.Trim().EndsWith("]"))
                {
                    // Section headers are added as they are and never absorb pending text.
                    unifyLineList.Add(curStr.Trim());
                }
                else
                {
                    //若不为;分号结尾
                    if (!curStr.Trim().EndsWith(";"))
                    {
                        preStr += curStr.Trim();
                    }
                    //若是分号结尾
                    else
                    {
                        //前行存在历史字符串，则合并本行
                        if (!string.IsNullOrWhiteSpace(preStr))
                        {
                            preStr += curStr.Trim();
                            unifyLineList.Add(preStr);
                            preStr = string.Empty;
                        }
                        else
                        {
                            unifyLineList.Add(curStr.Trim());
                        }
                    }
                }
            }
            return unifyLineList;
        }


        /// <summary>
        /// 去掉段空格与注释
        /// </summary>
        /// <param name="sLineArr"></param>
        /// <param name="trimmedString"></param>
        private void trimSpaceAndNote(string[] sLineArr, ArrayList trimmedString)
        {
            // Cuts each line at the first ';' outside double quotes, so the ';' that ended a
            // joined line is removed while 'Catalog = "a;b";' keeps 'a;b' inside its quotes.
            for (int i = 0; i < sLineArr.Length; i++)
            {
                string tmpLineStr = sLineArr[i];
                // clear notes of line
                int idxCharNote = -1;
                bool bInQuote = false;
                for (int k = 0; k < tmpLineStr.Length; k++)
                {
                    if (tmpLineStr[k] == '"')
                    {
                        bInQuote = !bInQuote;
                    }
                    else if (tmpLineStr[k] == ';' && !bInQuote)
                    {
                        idxCharNote = k;
                        break;
                    }
                }
                if (idxCharNote >= 0)
                {
                    tmpLineStr = tmpLineStr.Substring(0, idxCharNote);
                }

                tmpLineStr = tmpLineStr.Trim();
                if (tmpLineStr.Length > 0)
                {
                    // add line infomation into ArrayList
                    var iniLineInfo = new IniLineInfo();
                    // The number counts positions in the processed list, after blank and comment
                    // lines are removed and continued lines are merged.
                    iniLineInfo.LineNum = i + 1;
                    iniLineInfo.LineString = tmpLineStr;
                    trimmedString.Add(iniLineInfo);
                }
            }
        }

        /// <summary>
        /// 逐行分段
        /// </summary>
        /// <param name="trimmedStringArr"></param>
        /// <param name="lineList"></param>
        private void splitPerLine(ArrayList trimmedStringArr, List<LineSplitedStrings> lineList)
        {
            // Lines that split into no pieces, such as a lone '=', are dropped and never reach the
            // section parser.
            foreach (IniLineInfo tmpIniLineInfo in trimmedStringArr)
            {
                var sTemp = new LineSplitedStrings();

                // split string with seperator , for example '='
                splitString(tmpIniLineInfo.LineString, new[] { '=' }, sTemp);

                if (sTemp.LineSplitedStringList.Count > 0)
                {
                    sTemp.LineNum = tmpIniLineInfo.LineNum;
                    lineList.Add(sTemp);
                }
            }
        }

        //切分包含双引号空格的字符串
        private bool splitString(string sSplitedString, char[] seperator, LineSplitedStrings strList)
        {
            //是否是双引号
            var bInDoubleQuotes = false;
            // Pieces are cut at separators outside quotes and then trimmed, and empty pieces are
            // skipped: 'a==b' yields 'a' and 'b', and 'Name = "x=y"' yields 'Name' and '"x=y"'
            // with the quotes still on.
            int nStartPos = 0;
            for (int i = 0; i < sSplitedString.Length; i++)
            {
                var ch = sSplitedString[i];

                var bSeparatChar = false;
                foreach (char separatorChar in seperator)
                {
                    if (separatorChar == ch)
                    {
                        bSeparatChar = true;
                    }
                }

                if (ch == '"')
                {
                    if (!bInDoubleQuotes)
                    {
                        bInDoubleQuotes = true;
                    }
                    else
                    {
                        bInDoubleQuotes = false;
                    }
                }

                if (!bSeparatChar)
                {
                    continue;
                }

                if (!bInDoubleQuotes)
                {
                    string tmp = sSplitedString.Substring(nStartPos, i - nStartPos).Trim();
                    if (tmp != null && tmp != "")
                    {
                        strList.LineSplitedStringList.Add(tmp);
                    }
                    nStartPos = i + 1;
                }
            }
            // Adds the piece after the last cut; when a separator ends the string, nStartPos
            // equals the length and nothing more is added.
            if (nStartPos != sSplitedString.Length)
            {
                string tmp = sSplitedString.Substring(nStartPos).Trim();
                if (tmp != null && tmp != "")
                {
                    strList.LineSplitedStringList.Add(tmp);
                }
            }
            // Always returns true; callers look at the collected pieces instead.
            return true;
        }

        /// <summary>
        /// Every line must belong to a section: the current line must be a lone '[...]' token of at
        /// least three characters, otherwise parsing stops and reports that line.
        /// </summary>
        private bool parseIniFileLineList(List<LineSplitedStrings> lineList)
        {

            for (int i = 0; i < lineList.Count; i++)
            {
                LineSplitedStrings stringsLine = lineList[i];

                string sSectionName = stringsLine.LineSplitedStringList[0];
                // Fewer than three characters cannot hold both brackets and a name, so '[]' is
                // rejected.
                if (sSectionName.Length < 3)
                {
                    showParseIniFileErrorInfo(stringsLine.LineNum);
                    return false;
                }

                var collection = new NameValueCollection();
                //如果首位行为[]， 且只含单个[]，则添加到内容中
                if (stringsLine.LineSplitedStringList.Count == 1
                    && sSectionName[0] == '[' && sSectionName[sSectionName.Length - 1] == ']')
                {
                    //跳过本行
                    i++;
                    //继续遍历剩余所有行
                    while (i < lineList.Count)
                    {
                        // Collects key/value lines until the next lone '[...]' line, then steps i
                        // back one so that the outer loop's increment lands on that header.
                        stringsLine = lineList[i];
                        //遍历行中若单个包含[]，则退出，并将下标前移，之后将本行加到目录中
                        if (stringsLine.LineSplitedStringList.Count == 1)
                        {
                            string tmpStr = stringsLine.LineSplitedStringList[0];
                            if (tmpStr[0] == '[' && tmpStr[tmpStr.Length - 1] == ']')
                            {
                                //回退下标
                                i--;
                                break;
                            }
                        }
                        //遍历行若为2列则为键值对
                        else if (stringsLine.LineSplitedStringList.Count == 2)
                        {
                            
                            //按列分别添加到目录中
                            string key = stringsLine.LineSplitedStringList[0];
                            string value = stringsLine.LineSplitedStringList[1];
                            // Keys are upper-cased, and a repeated key within one section keeps
                            // its last value because the NameValueCollection indexer replaces it.
                            collection[key.ToUpper()] = value;
                        }
                        else
                        {
                            //列数不为1，2显示格式错误
                            showParseIniFileErrorInfo(stringsLine.LineNum);
                            // Any line with three or more pieces, such as 'a = b = c', stops the
                            // whole parse.
                            return false;
                        }
                        //下标后移
                        i++;
                    }
                }
                else
                {
                    showParseIniFileErrorInfo(stringsLine.LineNum);
                    return false;
                }
                // Strips the brackets and upper-cases the name, so '[Device]' is stored under
                // 'DEVICE'.
                _iniFileContent[sSectionName.Substring(1, sSectionName.Length - 2).ToUpper()] = collection;
            }
            return true;
        }

        /// <summary>
        /// 打印解析ini文件的错误信息
        /// </summary>
        /// <param name="nLineNum"></param>
        private void showParseIniFileErrorInfo(int nLineNum)
        {
            // _errorMsg keeps only the latest failure, formatted with the file name and the
            // processed line number.
            _errorMsg = string.Format(DTOTools.GTR("解析EDS文件失败，文件：{0}，行号：{1}"), _sFileName, nLineNum);
            LogHelper.LogError(_errorMsg);
        }
        #endregion

        #region public methods
        /// <summary>
        /// Returns false for an empty name, for any caught exception such as a missing file, and
        /// for a malformed line; sections stored before a failure stay in _iniFileContent.
        /// Encoding.Default decides how the file's bytes are decoded.
        /// </summary>
        public bool ParseIniFile(string sFileName, bool isInitDevice = false)
        {
            try
            {
                if (string.IsNullOrEmpty(sFileName))
                {
                    return false;
                }

                //获取文件名
                _sFileName = sFileName;

                //读取文件
                string[] sAllLines = File.ReadAllLines(sFileName, Encoding.Default);

                #region 处理文本
                //去掉空行
                var allStringTemp = clearEmptyLine(sAllLines);
                //去掉文本中的注释
                clearNoteLine(allStringTemp);
                //调整文本的结构
                allStringTemp = unifyLine(allStringTemp);
                #endregion
                //去掉空格
                var trimmedString = new ArrayList();
                //切分文本
                var lineList = new List<LineSplitedStrings>();
                #region 去掉文本前后空格与注释行，并切分做好显示准备
                //去掉段空格与注释
                trimSpaceAndNote(allStringTemp.ToArray(), trimmedString);

                //逐行分段
                splitPerLine(trimmedString, lineList);
                #endregion

                #region 将文本中切分好的行解析到内容中
                return parseIniFileLineList(lineList);
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
            }
            return false;
        }
        #endregion

        #region 从eds文件读取信息到DeviceNetDeviceInfo进行其它使用
        /// <summary>
        /// Missing keys fall back to empty strings or 0, so a file without a Device section still
        /// yields an object; Version is MajRev.MinRev, so '2' and '1' give '2.1', and a file with
        /// neither gives '.'.
        /// </summary>
        public DeviceNetDeviceInfo GetDeviceNetDeviceInfo()
        {
            var deviceNetInfo = new DeviceNetDeviceInfo();
            try
            {
                deviceNetInfo.VendorName = this.ReadString(sDeviceInfo, "VendName", string.Empty);
                deviceNetInfo.VendorCode = this.ReadInteger(sDeviceInfo, "VendCode", 0);
                deviceNetInfo.ProductCode = this.ReadInteger(sDeviceInfo, "ProdCode", 0);
                deviceNetInfo.ProductName = this.ReadString(sDeviceInfo, "ProdName", string.Empty);
                deviceNetInfo.ProdType= this.ReadInteger(sDeviceInfo, "ProdType", 0);
                deviceNetInfo.MajRev = this.ReadString(sDeviceInfo, "MajRev", string.Empty);
                deviceNetInfo.MinRev = this.ReadString(sDeviceInfo, "MinRev", string.Empty);
                deviceNetInfo.Catalog = this.ReadString(sDeviceInfo, "Catalog", string.Empty);//产品型号
                deviceNetInfo.Version = deviceNetInfo.MajRev + "." + deviceNetInfo.MinRev;
                deviceNetInfo.Description =ReadString(sFileInfo,"DescText",string.Empty);
                return deviceNetInfo;
            }
            catch(Exception ex)
            {
                LogHelper.LogException(ex);
            }
            return null;
        }

        /// <summary>
        /// Upper-cases section and key to match the stored form; surrounding double quotes are
        /// stripped, so '"Valve"' comes back as Valve.
        /// </summary>
        public string ReadString(string section, string key, string sDefault)
        {
            if (!_iniFileContent.HasKey(section.ToUpper()))
            {
                return sDefault;
            }

            NameValueCollection tmpNameValueCollection = _iniFileContent[section.ToUpper()];
            if (tmpNameValueCollection == null)
            {
                return sDefault;
            }

            string tmpString = tmpNameValueCollection[key.ToUpper()];
            if (tmpString == null)
            {
                return sDefault;
            }

            tmpString = tmpString.TrimStart(new[] { '"' }).TrimEnd(new[] { '"' }); //去掉中间包住字符串

            return tmpString;
        }

        /// <summary>
        /// A missing key yields the default as text, which is parsed back. Example: if
        /// CommonProc.IsHexNumber accepts '0x1F', base 16 gives 31, while '25' in base 10 gives 25;
        /// a failed conversion is logged and Default returned.
        /// </summary>
        public int ReadInteger(string section, string key, int Default)
        {
            string result = ReadString(section, key, System.Convert.ToString(Default));
            try
            {
                return System.Convert.ToInt32(result, CommonProc.IsHexNumber(result) ? 16 : 10);
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
            }
            return Default;
        }
        #endregion

        #region device name variables
        /// <summary>
        /// File段常量名称
        /// </summary>
        string sFileInfo = "File";
        /// <summary>
        /// Device段的常量名称
        /// </summary>
        string sDeviceInfo = "Device";
        #endregion
    }
}
