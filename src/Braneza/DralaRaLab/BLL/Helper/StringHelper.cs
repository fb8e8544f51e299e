/*
 * Static helpers for the text formats used around projects, program files and point files. They
 * validate names against an identifier pattern and length limits, pull text out of brackets,
 * braces, quotes and parentheses, and strip or count trailing "[...]" groups. They also convert
 * sbyte buffers to strings and back. GetMonitorVarName finds the expression under a cursor
 * position by combining GetSubStrByRegexAndIndex, GetSubStrInBrackets and GetNameWithOutAttrs, and
 * calls itself on narrower substrings. ParserMsgServerCmd reads a line-framed Start/End message
 * and trims it with the shared TrimChars, while EncoderMsgServerResp writes an SStart/SEnd frame
 * holding JSON. Other helpers parse versions, "key=value" and "key:value" lines, and check UTF-8
 * byte sequences.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Braneza.DralaRaLab.BLL.Helper
{
    /// <summary>
    /// 字符串帮助类
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// 位置变量的列表
        /// </summary>
        public const string PositionVarItemsObject = "BRANEZA_POSITION_VAR_ITEMS";

        /// <summary>
        /// 程序名字符串最大长度
        /// </summary>
        public const int MaxProgramFileNameLength = 26;

        /// <summary>
        /// 工程名字符串最大长度
        /// </summary>
        public const int MaxProjectNameLength = 16;

        /// <summary>
        /// PTS文件名字符串最大长度
        /// </summary>
        public const int MaxPtsFileNameLength = 26;

        /// <summary>
        /// 工程文件 扩展名
        /// </summary>
        public const string ProjectExternName = ".prj";

        /// <summary>
        /// 程序文件 扩展名
        /// </summary>
        public const string ProgramExternName = ".pro";

        /// <summary>
        /// 点位文件 扩展名
        /// </summary>
        public const string PointFileExternName = ".pts";

        /// <summary>
        /// 工程名掩码
        /// </summary>
        public const string NameMask = @"[A-Za-z]([A-Za-z0-9_]?)+";

        /// <summary>
        /// Ip地址掩码
        /// </summary>
        public const string IpAddrMask = @"(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)";

        /// <summary>
        /// 获得去掉属性字符串的基本名
        /// </summary>
        /// <param name="name">带属性字符串的名称</param>
        /// <returns></returns>
        public static string GetNameFromNameWithAttr(string name)
        {
            // Only the first "[" and the first "]" are used, and a "]" must come after that "[".
            // For "v[a=1]x" the text becomes "vx".
            string ret = name;
            //是否包含属性字符串
            if (!ret.Contains("["))
                return ret;


            int posOfLeftBracket = ret.IndexOf('[');
            int posOfRightBracket = ret.IndexOf(']');

            // The count covers both brackets. For "abc[x]" the positions are 3 and 5, so 3
            // characters are removed, leaving "abc".
            return ret.Remove(posOfLeftBracket, posOfRightBracket - posOfLeftBracket + 1);
        }

        /// <summary>
        /// 从名字中获得双引号双字符串
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetStrFromMarks(string name)
        {
            if (!name.Contains("\""))
                return "";

            // The lazy group stops at the next quote, so only the first quoted span is returned:
            // 'a "b" "c"' gives "b". A lone quote gives no match, and the empty group value comes
            // back as "".
            Regex regex = new Regex(@"[""](.*?)[""]");
            var match = regex.Match(name);
            return match.Groups[1].Value;

        }

        /// <summary>
        /// 获得“[]”属性字符串
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetAttrFrom(string name)
        {
            if (!name.Contains("["))
                return "";

            // The group cannot hold brackets, so the first innermost pair with content wins.
            // "v[a][b]" gives "a", "x[[y]]" gives "y", and "[]" alone gives "".
            Regex regex = new Regex(@"\[(?<result>[^\[\]]+)\]");
            var match = regex.Match(name);
            return match.Groups["result"].Value;
        }

        /// <summary>
        /// 从字符串中获得“{}”字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetStrFromBraces(string str)
        {
            if (!str.Contains("{"))
                return "";

            // Same innermost-pair rule as GetAttrFrom, applied to braces: "f{a}{b}" gives "a".
            Regex regex = new Regex(@"\{(?<result>[^\{\}]+)\}");
            var match = regex.Match(str);
            return match.Groups["result"].Value;
        }

        /// <summary>
        /// 从字符串中获得“<>”字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetStrFromAngleBrackets(string str)
        {
            if (!str.Contains("<"))
                return "";

            // Same innermost-pair rule, applied to angle brackets: "<T<U>>" gives "U".
            Regex regex = new Regex(@"\<(?<result>[^\<\>]+)\>");
            var match = regex.Match(str);
            return match.Groups["result"].Value;
        }

        /// <summary>
        /// 从字符串中获得“()”字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetStrFromParenthesis(string str)
        {
            if (!str.Contains("("))
                return "";

            // Same innermost-pair rule, applied to parentheses: "f(g(x))" gives "x".
            Regex regex = new Regex(@"\((?<result>[^\(\)]+)\)");
            var match = regex.Match(str);
            return match.Groups["result"].Value;
        }

        /// <summary>
        /// 从字符串中获得第一个"["和最后一个']'所包含的字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetStrFromInnerBrackets(string str)
        {
            return "";
        }

        /// <summary>
        /// 从字符串中获得第一个"["和最后一个']'所包含的字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetStrBetweenBrackets(string str)
        {
            // Takes everything between the first "[" and the last "]", so nested and repeated
            // groups stay inside: "a[1][2]" gives "1][2".
            if (string.IsNullOrWhiteSpace(str))
                return "";

            if (!str.Contains("[") || !str.Contains("]"))
                return "";

            try
            {
                int iFirstIndex = str.IndexOf('[');
                int iLastIndex = str.LastIndexOf(']');

                // If the last "]" comes before the first "[", the length is negative, Substring
                // throws and the catch returns "". For "]x[" the length is 0 - 2 - 1 = -3.
                return str.Substring(iFirstIndex + 1, iLastIndex - iFirstIndex - 1);
            }
            catch (Exception ex)
            {
                return "";
            }

        }//GetStrBetweenBrackets

        /// <summary>
        /// 判断是否为程序文件编译错误信息
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsProgramFileBuildErrInfo(string str)
        {
            // All four fragments must appear somewhere in the text, in any order. The bracket and
            // result fragments go through HelperTools.GTR before matching, while the extension is
            // matched as it is.
            if (str.Contains(HelperTools.GTR("程序文件<")) && str.Contains(HelperTools.GTR(">编译结果信息")) && str.Contains(ProgramExternName) && str.Contains(HelperTools.GTR("行(")))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 通过结果信息判断是否为点位文件P.pts编译结果信息
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsPointsFileBuildErrInfo(string str)
        {
            // A message that names "JP.pts" also contains "P.pts", so it passes this test too.
            // IsJPointsFileBuildErrInfo is the narrower check.
            if (str.Contains(HelperTools.GTR("程序文件<")) && str.Contains(HelperTools.GTR(">编译结果信息")) && str.Contains("P.pts") && str.Contains(HelperTools.GTR("行(")))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 通过结果信息判断是否为点位文件JP.pts编译结果信息
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsJPointsFileBuildErrInfo(string str)
        {
            if (str.Contains(HelperTools.GTR("程序文件<")) && str.Contains(HelperTools.GTR(">编译结果信息")) && str.Contains("JP.pts") && str.Contains(HelperTools.GTR("行(")))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 从属性字符串中获得指定属性的值
        /// </summary>
        /// <param name="inStr">属性字符串</param>
        /// <param name="attrName">属性名字串</param>
        /// <returns></returns>
        public static string GetAttrStr(string inStr, string attrName)
        {

            // The attribute block runs from the first "[" to the final "]" and must end the
            // string, and its entries are separated by ";". For "v[a=1;b=2]" with attrName "b" the
            // result is "2".
            if (string.IsNullOrWhiteSpace(inStr) || !inStr.EndsWith("]") || !inStr.Contains("["))
                return "";


            int posLeftBracket = inStr.IndexOf('[');
            int posRightBracket = inStr.LastIndexOf(']');
            try
            {

                string attrInfos = inStr.Substring(posLeftBracket + 1, posRightBracket - posLeftBracket - 1);
                string[] attrInfosArr = attrInfos.Split(';');

                // The first entry that starts with the name wins. Replace then removes every
                // "name=" in that entry, so "a=a=1" with name "a" gives "1".
                foreach (var iAttr in attrInfosArr)
                {
                    // The name is matched with its "=", so attrName "a" does not match "ab=3".
                    if (iAttr.StartsWith(attrName + "="))
                        return iAttr.Replace(attrName + "=", "");
                }
            }
            catch (Exception exp)
            {
            }

            // Reached when no entry matches, including an empty block such as "v[]".
            return "";

        }//GetAttrStr


        /// <summary>
        /// 获得去掉属性字符串后的字符串
        /// </summary>
        /// <param name="inStr"></param>
        /// <returns></returns>
        public static string RemoveAttrs(this string inStr)
        {

            // Returns null, blank text or text not ending in "]" unchanged. Otherwise it cuts from
            // the first "[" to the end: "m[2][3]" becomes "m".
            if (string.IsNullOrWhiteSpace(inStr) || !inStr.EndsWith("]") || !inStr.Contains("["))
                return inStr;


            int posLeftBracket = inStr.IndexOf('[');
            int posRightBracket = inStr.LastIndexOf(']');
            return inStr.Remove(posLeftBracket, posRightBracket - posLeftBracket + 1);

        }//RemoveAttrs

        /// <summary>
        /// 移除最后一个属性信息
        /// </summary>
        /// <param name="inStr"></param>
        /// <returns></returns>
        public static string RemoveLastAttr(string inStr)
        {
            // Only the final group is cut, from the last "[" to the end: "m[2][3]" becomes "m[2]".
            if (string.IsNullOrWhiteSpace(inStr) || !inStr.EndsWith("]") || !inStr.Contains("["))
                return inStr;

            int posLeftBracket = inStr.LastIndexOf('[');
            int posRightBracket = inStr.LastIndexOf(']');
            return inStr.Remove(posLeftBracket, posRightBracket - posLeftBracket + 1);
        }

        /// <summary>
        /// 移除工程字符串中属性
        /// </summary>
        /// <param name="inStr"></param>
        /// <returns></returns>
        public static string RemoveAllAttrs(string inStr)
        {

            // Trailing groups are cut one at a time from the last "[". The loop stops once the
            // text no longer ends with "]", so "m[1]x[2]" becomes "m[1]x".
            if (string.IsNullOrWhiteSpace(inStr) || !inStr.EndsWith("]"))
                return inStr;

            string retStr = inStr;
            while (retStr.EndsWith("]"))
            {
                // A "]" with no "[" left in the text stops the loop, so "a]" is returned
                // unchanged.
                if (!retStr.Contains("["))
                    return retStr;

                int iFirstLeftBracket = retStr.LastIndexOf('[');

                retStr = retStr.Remove(iFirstLeftBracket);
            }

            return retStr;


        }


        /// <summary>
        /// 判断是否为正常的名字，类似salary_2016等名称
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns></returns>
        public static bool IsNameString(string fileName)
        {
            // A letter followed by any letters, digits or underscores: "a_1" matches, while "1a",
            // "a-b" and "" do not.
            return Regex.IsMatch(fileName, @"^[A-Za-z]([A-Za-z0-9_]?)+$");
        }


        /// <summary>
        /// 判断是否为整数类型字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsDecNumberString(string str)
        {
            // An optional single minus followed by digits only: "-12" matches, while "+12", "1.0"
            // and "-" do not. There is no range check, so digit runs too long for an int still
            // match.
            string regStr = @"^[-]?[0-9]+$";
            return Regex.IsMatch(str, regStr);
        }

        /// <summary>
        /// 判断是否为有效文件名
        /// </summary>
        /// <param name="fileName">输入的文件名</param>
        /// <param name="msg">返回的错误原因</param>
        /// <returns></returns>
        public static bool IsValidProgramFileName(string fileName, ref string msg)
        {
            // The checks run in order, and the first failure sets msg and returns. msg is cleared
            // first, so a true result leaves it empty.
            msg = "";

            if (string.IsNullOrWhiteSpace(fileName))
            {
                msg = HelperTools.GTR("获得的程序名为空");
                return false;
            }

            // EndsWith here is case-sensitive, so "main.PRO" fails the extension check.
            if (!fileName.EndsWith(ProgramExternName))
            {
                msg = string.Format(HelperTools.GTR("文件名{0}，文件名应该以{1}为扩展名"), fileName, ProgramExternName);
                return false;
            }

            // GetFileNameWithoutExtension drops both the directory and the extension, so
            // "dir/main.pro" is checked as "main".
            if (!IsNameString(Path.GetFileNameWithoutExtension(fileName)))
            {
                msg = string.Format(HelperTools.GTR("文件名{0}，名称只允许以字母开头，且由字母、数字及下划线构成"), fileName);
                return false;
            }

            // The limit applies to the base name only: a 26-letter name plus ".pro" (30
            // characters) passes, and a 27-letter name fails.
            if (Path.GetFileNameWithoutExtension(fileName).Length > MaxProgramFileNameLength)
            {
                msg = string.Format(HelperTools.GTR("文件名{0}，程序名不能超过{1}个字符"), fileName, MaxProgramFileNameLength);
                return false;
            }


            return true;
        }


        /// <summary>
        /// 判断是否为有效点位文件名
        /// </summary>
        /// <param name="fileName">输入的文件名</param>
        /// <param name="msg">返回的错误原因</param>
        /// <returns></returns>
        public static bool IsValidPtFileName(string fileName, ref string msg, string endExt = PointFileExternName)
        {
            // Same sequence as IsValidProgramFileName, except that the extension comes from endExt
            // (".pts" by default) and the limit is MaxPtsFileNameLength.
            msg = "";

            if (string.IsNullOrWhiteSpace(fileName))
            {
                msg = HelperTools.GTR("获得的点文件名为空");
                return false;
            }

            if (!fileName.EndsWith(endExt))
            {
                msg = string.Format(HelperTools.GTR("点文件名{0}，文件名应该以{1}为扩展名"), fileName, endExt);
                return false;
            }

            if (!IsNameString(Path.GetFileNameWithoutExtension(fileName)))
            {
                msg = string.Format(HelperTools.GTR("点文件名{0}，名称只允许以字母开头，且由字母、数字及下划线构成"), fileName);
                return false;
            }

            if (Path.GetFileNameWithoutExtension(fileName).Length > MaxPtsFileNameLength)
            {
                msg = string.Format(HelperTools.GTR("点文件名{0}，不能超过{1}个字符"), fileName, MaxPtsFileNameLength);
                return false;
            }


            return true;
        }


        /// <summary>
        /// 判断是否为有效的通用文件名
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="msg">返回的错误原因</param>
        /// <returns></returns>
        public static bool IsValidNormalFileName(string fileName, ref string msg)
        {
            // Only the blank case writes msg. A pattern mismatch returns false and leaves msg as
            // the caller passed it.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                msg = HelperTools.GTR("文件名不能是空白字符串");
                return false;
            }

            // Letters, digits, underscores and dots in any order are allowed, so ".." and "1.a"
            // pass, while "a b" and "a-b" fail.
            return Regex.IsMatch(fileName, @"^[A-Za-z0-9_\.]+$");
        }


        /// <summary>
        /// 判断是否包含属性
        /// </summary>
        /// <param name="str">输入字符串</param>
        /// <returns></returns>
        public static bool HaveAttrStr(string str)
        {
            // True when the text ends with "]" and has a "[" anywhere. RemoveAttrs and GetAttrStr
            // apply the same test before working on the suffix.
            return str.EndsWith("]") && str.Contains("[");
        }


        /// <summary>
        /// 判断是否为有效工程名
        /// </summary>
        /// <param name="projectName">输入的工程名</param>
        /// <param name="msg">返回的错误原因</param>
        /// <returns></returns>
        public static bool IsValidProjectName(string projectName, ref string msg)
        {
            msg = "";

            // No extension is required: any extension is dropped first, so "demo.prj" and "demo"
            // are both checked as "demo".
            string tmpName = Path.GetFileNameWithoutExtension(projectName);

            if (string.IsNullOrWhiteSpace(tmpName))
            {
                msg = HelperTools.GTR("名称不能为空");
                return false;
            }

            if (!IsNameString(tmpName))
            {
                msg = HelperTools.GTR("名称只允许以字母开头，且由字母、数字及下划线构成");
                return false;
            }

            // Only the base name is measured against MaxProjectNameLength, but the message shows
            // the full projectName.
            if (tmpName.Length > MaxProjectNameLength)
            {
                msg = string.Format(HelperTools.GTR("工程名{0}长度超限，工程名不能超过{1}个字符"), projectName, MaxProjectNameLength);
                return false;
            }


            return true;
        }

        /// <summary>
        /// 判断是否为有效激活授权报文名
        /// </summary>
        /// <param name="fileName">输入的文件名</param>
        /// <param name="msg">返回的错误原因</param>
        /// <returns></returns>
        public static bool IsValidActivateLicenseName(string fileName, ref string msg)
        {
            return true;
        }


        /// <summary>
        /// 判断是否为有效配置授权报文名
        /// </summary>
        /// <param name="fileName">输入的文件名</param>
        /// <param name="msg">返回的错误原因</param>
        /// <returns></returns>
        public static bool IsValidConfigLicenseName(string fileName, ref string msg)
        {

            msg = "";

            // Applies the project-name rules, but uses MaxProgramFileNameLength (26) as the length
            // bound.
            string tmpName = Path.GetFileNameWithoutExtension(fileName);

            if (string.IsNullOrWhiteSpace(tmpName))
            {
                msg = HelperTools.GTR("名称不能为空");
                return false;
            }

            if (!IsNameString(tmpName))
            {
                msg = HelperTools.GTR("名称只允许以字母开头，且由字母、数字及下划线构成");
                return false;
            }

            if (tmpName.Length > MaxProgramFileNameLength)
            {
                msg = string.Format(HelperTools.GTR("工程名{0}长度超限，工程名不能超过{1}个字符"), fileName, MaxProgramFileNameLength);
                return false;
            }


            return true;
        }


        /// <summary>
        /// sbyte数组转换为字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string SByteArrToString(sbyte[] data)
        {
            // Each sbyte is cast straight to a char, so the buffer is read as single-byte codes up
            // to the first zero byte.
            string str = "";
            for (int idx = 0; idx < data.Length; idx++)
            {
                if (data[idx] == 0)//遇到结束符号，停止转换
                {
                    break;
                }
                str += ((char)data[idx]).ToString();
            }
            str = str.Trim('\0');
            // An empty or all-blank result is reported as "0", not "": a buffer whose first byte
            // is 0 gives "0".
            return string.IsNullOrWhiteSpace(str) ? "0" : str;
        }//SByteArrToString


        /// <summary>
        /// 字符串转换为sbyte数组转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static sbyte[] StringToSByteArr(string data, int len = 0)
        {
            // A len of 0 means the string's own length. A larger len pads with zero bytes and a
            // smaller one truncates, so "ab" with len 4 gives {97, 98, 0, 0}.
            if (len == 0) len = data.Length;
            sbyte[] cameraId = new sbyte[len];
            for (var idx = 0; idx < len; idx++)
            {
                if (idx < data.Length) cameraId[idx] = (sbyte)data[idx];
                else cameraId[idx] = 0;
            }

            return cameraId;
        }//StringToSByteArr


        /// <summary>
        /// 从字符串中获得子字符串在第几个子字符串中
        /// </summary>
        /// <param name="str">字符串</param>
        /// <param name="chr">子字符串</param>
        /// <param name="count">在第几个位置</param>
        /// <returns></returns>
        public static int IndexOf(string str, char chr, int count)
        {
            // count is one-based: "a.b.c" with '.' and count 2 gives 3. A count of 0 or less, or
            // more than the number of occurrences, gives -1.
            int iCount = 0;
            for (var idx = 0; idx < str.Length; idx++)
            {
                if (str[idx] == chr)
                {
                    iCount++;
                    if (iCount == count)
                        return idx;
                }
            }
            return -1;
        }

        /// <summary>
        /// 获得十六进制字符串
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string HexStr(int inData, int length)
        {
            // Uses uppercase hex and left-pads with zeros up to length, without ever truncating.
            // HexStr(255, 4) gives "0x00FF" and HexStr(4096, 2) gives "0x1000". A negative int is
            // shown as its two's complement, so -1 gives "0xFFFFFFFF".
            var strTemp = string.Format("{0:X}", inData);

            while (strTemp.Length < length)
            {
                strTemp = "0" + strTemp;
            }

            return "0x" + strTemp;
        }//HexStr

        /// <summary>
        /// 判断是否含中文
        /// </summary>
        /// <param name="inputStr"></param>
        /// <returns></returns>
        public static bool ContainChinese(string inputStr)
        {
            var reg = "[\u4e00-\u9fbb]";
            return Regex.IsMatch(inputStr, reg);
        }

        /// <summary>
        /// 字符串中非空或而空格
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsBlankInput(Object obj)
        {
            //判断是否存在
            return obj == null || (obj is string && string.IsNullOrWhiteSpace((string)obj));
        }


        /// <summary>
        /// 从字符串中获得两个字符之间的子字符串
        /// </summary>
        /// <param name="str">源字符串</param>
        /// <param name="cA">第一个子字符串</param>
        /// <param name="cB">第二个子字符串</param>
        /// <returns></returns>
        public static string GetSubBetween(this string str, char cA, char cB)
        {
            // Uses the first cA and the first cB. If cB is missing or comes before cA, Substring
            // throws and the result is "". If cA is missing, a is -1 and the text before cB is
            // returned, so "x)" gives "x".
            try
            {
                int a = str.IndexOf(cA);
                int b = str.IndexOf(cB);

                return str.Substring(a + 1, b - a - 1);
            }
            catch (Exception ex)
            {
                return "";
            }

        }

        /// <summary>
        /// 获得双引号中的字符串(SString类型数据使用)
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetStringFromChars(string str)
        {
            // Returns the text between the first two double quotes: a"bc"d gives bc. With one
            // quote or none the length is negative, and the catch returns "".
            try
            {
                int a = str.IndexOf('\"');
                int b = str.IndexOf('\"', a + 1);

                return str.Substring(a + 1, b - a - 1);
            }
            catch (Exception ex)
            {
                return "";
            }

        }//GetStringFromChars


        /// <summary>
        /// 获得索引信息字符串（"salaryMatrix[2][2]-> [2][2];salary[2][2][3][5]. ->[2][2][3][5]"）
        /// </summary>
        /// <param name="fullName"></param>
        /// <returns></returns>
        public static string GetIndexInfoStr(string fullName)
        {
            // Peels trailing groups from the right, each starting at the last "[", and prepends
            // them so their order is kept: "m[2][3]" gives "[2][3]". It stops at the first
            // trailing character that is not "]", so "m[2].x" gives "".
            string valueName = fullName;

            string indexInfoStr = "";
            while (valueName.EndsWith("]") && valueName.Contains("["))
            {
                var pos = valueName.LastIndexOf('[');

                indexInfoStr = valueName.Substring(pos) + indexInfoStr;
                valueName = valueName.Remove(pos);
            }

            return indexInfoStr;
        }


        /// <summary>
        /// 获得去掉属性字符串的数据名称（"salaryMatrix[2][2]-> salaryMatrix"）
        /// </summary>
        /// <param name="fullName"></param>
        /// <returns></returns>
        public static string GetNameWithOutAttrs(string fullName)
        {
            // Same peeling as GetIndexInfoStr, but keeps the remaining name: "m[2][3]" gives "m".
            // GetMonitorVarName uses this to get the bare name.
            string valueName = fullName;

            while (valueName.EndsWith("]") && valueName.Contains("["))
            {
                var pos = valueName.LastIndexOf('[');

                valueName = valueName.Remove(pos);
            }

            return valueName;
        }


        /// <summary>
        /// 获得属性字符串的数量（"salaryMatrix[2][2]-> 2;salary[2][2][3][5].-> 4"）
        /// </summary>
        /// <param name="fullName"></param>
        /// <returns></returns>
        public static int GetAttrsCount(string fullName)
        {
            // Counts the groups that GetNameWithOutAttrs would strip: "s[2][2][3][5]" gives 4 and
            // "s" gives 0.
            string valueName = fullName;

            int count = 0;

            while (valueName.EndsWith("]") && valueName.Contains("["))
            {
                count++;
                var pos = valueName.LastIndexOf('[');

                valueName = valueName.Remove(pos);
            }

            return count;
        }


        /// <summary>
        /// 判断是否包含在括号之中
        /// </summary>
        /// <param name="str">子字符串</param>
        /// <param name="left">左</param>
        /// <param name="right">右</param>
        /// <returns>
        /// false:不在括号中
        /// true:在括号中
        /// </returns>
        public static bool IsInBrackets(string str, string left, string right)
        {
            if (string.IsNullOrWhiteSpace(str))
                return false;

            // left and right are regular expression patterns, not literal text, so a bracket must
            // be escaped, as in "\(".
            int iLeftCount = Regex.Matches(str, left).Count;
            int iRightCount = Regex.Matches(str, right).Count;

            // True when openers outnumber closers anywhere in str: "f(a" gives true and "f(a)"
            // gives false. Order is ignored, so ")(" counts as balanced.
            return (iLeftCount > iRightCount);
        }
        public static bool IsValidIpAddress(string ip)
        {
            if (string.IsNullOrWhiteSpace(ip))
                return false;
            // The mask is anchored at both ends, so the whole text must be four dot-separated
            // decimal parts, each 0 to 255. A part of 256 fails, and leading zeros such as "01"
            // are accepted.
            Regex re = new Regex("^" + IpAddrMask + "$");
            Match m = re.Match(ip);
            return m.Success;
        }

        /// <summary>
        /// 解析软件版本S01.01
        /// </summary>
        /// <param name="versionStr"></param>
        /// <returns></returns>
        public static int[] PaserVersion(string versionStr)
        {
            // Expects "S", two digits, a dot at index 3 and two more digits: "S01.02" gives {1,
            // 2}. Text after the sixth character is ignored. Null, any other shape, or a short
            // tail such as "S01.0" gives null, the last through the caught Substring exception.
            int[] result = new int[2];
            if (versionStr == null)
                return null;

            try
            {

                if (versionStr.IndexOf('S') == 0 && versionStr.IndexOf('.') == 3)
                {
                    result[0] = int.Parse(versionStr.Substring(1, 2));
                    result[1] = int.Parse(versionStr.Substring(4, 2));

                    return result;
                }

            }
            catch (Exception ex)
            {
            }

            return null;
        }//PaserVersion


        /// <summary>
        /// 通过正则从字符串指定的位置中查找子字符串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="startReg"></param>
        /// <param name="endReg"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string GetSubStrByRegexAndIndex(string str, string startReg, string endReg, int index)
        {
            // Grows a span outward from index. It moves left while the character before pos1
            // matches startReg, and right while the character at pos2 matches endReg. Each pattern
            // is tested against one character at a time.
            try
            {
                if (string.IsNullOrWhiteSpace(str))
                    return null;

                int iLen = str.Length;

                // index is clamped into the string, so a cursor past the end starts at the last
                // character.
                if (index < 0)
                    index = 0;
                if (index > iLen - 1)
                    index = iLen - 1;

                int pos1 = index;
                int pos2 = index;

                Regex re1 = new Regex(startReg);
                Regex re2 = new Regex(endReg);

                // pos1 ends on the first character of the left run, and pos2 one past the right
                // run. For "ab cd" with "[a-z]" patterns and index 4, pos1 is 3 and pos2 is 5,
                // giving "cd".
                while (pos1 > 0 && re1.IsMatch(str[pos1 - 1].ToString()))
                {
                    pos1--;
                }

                while (pos2 < iLen && re2.IsMatch(str[pos2].ToString()))
                {
                    pos2++;
                }

                return str.Substring(pos1, pos2 - pos1);
            }
            catch (Exception ex)
            {
                // An invalid pattern makes the Regex constructor throw and lands here, so null
                // means either blank input or a failure.
                return null;
            }

        }//GetSubStrByRegexAndIndex


        /// <summary>
        /// 获得指定索引位置的括号内的字符
        /// </summary>
        /// <param name="str"></param>
        /// <param name="index"></param>
        /// <returns>
        /// 获得指定索引位置的括号内的字符，如：str="aaa[aaaa[index]]"，返回 "index"
        /// </returns>
        static string GetSubStrInBrackets(string str, int index)
        {
            // Returns the contents of the bracket pair around index, without the brackets.
            // Unmatched closers met on the way left cancel openers, and unmatched openers met on
            // the way right cancel closers.
            try
            {
                if (string.IsNullOrWhiteSpace(str))
                    return null;

                int iLen = str.Length;
                if (index < 0)
                    index = 0;
                if (index > iLen - 1)
                    index = iLen - 1;

                int pos1 = index;
                int pos2 = index;
                int pos3 = index;
                int pos4 = index;

                Regex re1 = new Regex(@"\[");
                Regex re2 = new Regex(@"\]");

                //向左找"[",大于"]"消除
                int leftMatchCount = 0;
                int rightMatchCount = 0;
                // Neither scan stops at its first hit, so pos1 ends on the leftmost unmatched "["
                // and pos2 on the rightmost unmatched "]". For "aaa[aaaa[index]]" at index 10,
                // pos1 is 3 and pos2 is 15, giving "aaaa[index]".
                while (pos3 >= 0)
                {
                    if (re2.IsMatch(str[pos3].ToString()))
                    {
                        rightMatchCount++;
                    }

                    if (re1.IsMatch(str[pos3].ToString()))
                    {
                        if (rightMatchCount > 0)
                            rightMatchCount--;
                        else
                            pos1 = pos3;
                    }

                    pos3--;
                }

                //向右找"]"
                while (pos4 < iLen)
                {
                    if (re1.IsMatch(str[pos4].ToString()))
                    {
                        leftMatchCount++;
                    }

                    if (re2.IsMatch(str[pos4].ToString()))
                    {
                        if (leftMatchCount > 0)
                            leftMatchCount--;
                        else
                            pos2 = pos4;
                    }

                    pos4++;
                }

                // If neither side finds an unmatched bracket, both positions stay at index and
                // null is returned. If only one side finds one, the text between it and index is
                // returned.
                if (pos2 - pos1 < 1)
                    return null;

                return str.Substring(pos1 + 1, pos2 - pos1 - 1);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 通过位置(指针)从给定的字符串解析出要监视的字符串
        /// </summary>
        /// <param name="cursorVarStr"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static string GetMonitorVarName(string cursorVarStr, int pos)
        {
            // Returns the expression the cursor at pos sits in: a plain or dotted name, an indexed
            // name, or the whole text for an "n:m" numeric pair. Each stage narrows the text, and
            // when it finds a tighter candidate the method calls itself on that substring with a
            // rebased cursor.
            if (string.IsNullOrWhiteSpace(cursorVarStr))
                return null;

            // iLen is the last valid index here, not the length. A cursor at or past the end
            // returns the whole text unchanged.
            int iLen = cursorVarStr.Length - 1;
            if (pos > iLen)
                pos = iLen;

            if (pos == iLen)
                return cursorVarStr;

            //定义正则
            string primaryReg = @"[a-zA-Z0-9_:\.\[\]]";
            string primaryLastReg = @"[a-zA-Z0-9_:]";

            // The first pass extends left over name characters, ':', '.', '[' and ']', but right
            // only over name characters and ':'. For "a.b[1]" with the cursor on b (pos 2), this
            // gives "a.b".
            string str = GetSubStrByRegexAndIndex(cursorVarStr, primaryReg, primaryLastReg, pos);

            //验证是否在属性中
            int iPosOfLeftBracket = 0;
            int iPosOfRightBracket = 0;
            if (!string.IsNullOrEmpty(str))
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i] == '[')
                        iPosOfLeftBracket++;
                    if (str[i] == ']')
                        iPosOfRightBracket++;
                }
            }

            // Balanced bracket counts, including none, mean the span is complete. Unequal counts
            // mean the cursor is inside an index, as in "a[b.c]" with the cursor on c, where the
            // span is "a[b.c".
            if (iPosOfLeftBracket == iPosOfRightBracket)
            {
                return str;
            }

            //验证是否在属性中，但属性无法获取完整的字符串
            string cursorVarStrWithoutAttr = GetNameWithOutAttrs(cursorVarStr);
            if (iPosOfLeftBracket == iPosOfRightBracket && str == cursorVarStrWithoutAttr)
            {
                return cursorVarStrWithoutAttr;
            }

            //双"[]"包含的情况
            str = GetSubStrInBrackets(cursorVarStr, pos);
            if (!string.IsNullOrWhiteSpace(str))
            {
                if (str.Contains("[") && str.Contains("]"))
                {
                    int iNewCursorPos = pos - cursorVarStr.IndexOf(str);
                    return GetMonitorVarName(str, iNewCursorPos);
                }
            }

            //判断是否为类似"jnt_pos:123"类型
            int iCntDot = 0;
            int iPosDot = 0;
            if (!string.IsNullOrEmpty(str))
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i] == ':')
                    {
                        iCntDot++;
                        iPosDot = i;
                    }
                }
            }

            // Exactly one ':' with a decimal number on each side, such as "12:3.5", returns the
            // whole original text rather than the bracket contents.
            if (iCntDot == 1)
            {
                var str1 = str.Substring(0, iPosDot);
                var str2 = str.Substring(iPosDot + 1, str.Length - 1 - iPosDot);
                if (Regex.IsMatch(str1, @"^\d+(\.\d+)?$") && Regex.IsMatch(str2, @"^\d+(\.\d+)?$"))
                {
                    return cursorVarStr;
                }
            }

            //定义正则
            primaryReg = @"[a-zA-Z0-9_\.]";
            // The second pass excludes ':' and both brackets, so the span is the bare dotted name
            // or number right at the cursor.
            primaryLastReg = @"[a-zA-Z0-9_]";

            //检查是否在中括号之中且中括号里面为数字需进行特殊处理
            str = GetSubStrByRegexAndIndex(cursorVarStr, primaryReg, primaryLastReg, pos);
            // A non-numeric span is handed back to this method with a rebased cursor. For "a[b.c]"
            // with the cursor on c (pos 4), the span is "b.c", and the call with pos 2 returns
            // "b.c".
            if (!Regex.IsMatch(str, @"^\d+(\.\d+)?$"))
            {
                if (!string.IsNullOrEmpty(str))
                {
                    int iNewCursorPos = pos - cursorVarStr.IndexOf(str);
                    return GetMonitorVarName(str, iNewCursorPos);
                }
            }
            // A numeric span means the cursor is on a literal index, such as the 2 in "m[2]". In
            // that case "name[index]" is rebuilt from the brackets around it.
            if (Regex.IsMatch(str, @"^\d+(\.\d+)?$"))
            {
                //"["位置
                int iPosOfLeftMiddleBracket = cursorVarStr.LastIndexOf('[', pos);
                //"]"位置
                int iPosOfRightMiddleBracket = cursorVarStr.IndexOf(']', pos);

                //向前移动的位置
                int preLen = 1;
                //是否从中括号开始
                bool isInBracket = false;
                // Walks left from the "[" before the cursor. A "]" opens an earlier group, which
                // is skipped through its "[". The walk stops at the first name character or "["
                // outside a group, so for "m[1][2]" with the cursor on 2 it passes "[1]" and stops
                // at "m".
                while (iPosOfLeftMiddleBracket - preLen >= 0)
                {
                    char preChar = cursorVarStr[iPosOfLeftMiddleBracket - preLen];

                    if (preChar == ']')
                    {
                        isInBracket = true;
                        preLen += 1;
                        continue;
                    }
                    if ((isInBracket) && ((Regex.IsMatch(preChar.ToString(), primaryReg)) || (preChar == '[')))
                    {
                        preLen += 1;
                        isInBracket = (preChar == '[') ? false : isInBracket;
                        continue;
                    }
                    if (Regex.IsMatch(preChar.ToString(), primaryReg) || preChar == '[')
                    {
                        break;
                    }

                    preLen += 1;
                }

                // preLen now counts the characters between the name and the cursor's "[". That
                // makes iPosOfLeftMiddleBracket - preLen the first "[" of the chain: 4 - 3 = 1 for
                // "m[1][2]".
                preLen -= 1;

                //向后移动的位置
                int afterLen = 1;
                //是否从中括号开始
                isInBracket = false;
                // Same walk to the right from the "]" after the cursor, over later groups such as
                // "[3]" in "m[2][3]". It stops at a name character, "]" or "." outside a group, so
                // a following ".x" member is left out.
                while (iPosOfRightMiddleBracket + afterLen <= iLen)
                {
                    char afterChar = cursorVarStr[iPosOfRightMiddleBracket + afterLen];

                    if (afterChar == '[')
                    {
                        isInBracket = true;
                        afterLen += 1;
                        continue;
                    }
                    if ((isInBracket) && ((Regex.IsMatch(afterChar.ToString(), primaryLastReg)) || (afterChar == ']')))
                    {
                        afterLen += 1;
                        isInBracket = (afterChar == ']') ? false : isInBracket;
                        continue;
                    }
                    if (Regex.IsMatch(afterChar.ToString(), primaryLastReg) || afterChar == ']' || afterChar == '.')
                    {
                        break;
                    }

                    afterLen += 1;
                }

                // afterLen then counts the characters up to the last "]" of the chain. The text
                // between the chain's first "[" and last "]" is taken next: "1][2" for "m[1][2]".
                afterLen -= 1;

                //中括号内的容
                string inMiddleBracketStr = cursorVarStr.Substring(iPosOfLeftMiddleBracket - preLen + 1, iPosOfRightMiddleBracket + afterLen - (iPosOfLeftMiddleBracket - preLen) - 1);

                //中括号前的名称
                string preNameStr = GetSubStrByRegexAndIndex(cursorVarStr, @"[a-zA-Z0-9_\.\[\]]", @"[a-zA-Z0-9_]", iPosOfLeftMiddleBracket - preLen - 1);

                // The name search starts just before the chain and also reaches back over dotted
                // prefixes, so "a.m[2]" gives "a.m". Wrapping the chain text in one pair of
                // brackets restores "m[1][2]".
                return string.Format("{0}[{1}]", preNameStr, inMiddleBracketStr);

            }
            else if (Regex.IsMatch(str, NameMask))
            {
                return str;
            }

            return null;

        }


        /// <summary>
        /// 获得指定字符串的值
        /// </summary>
        /// <param name="keyName">要获取的键</param>
        /// <param name="lines">键值对行字符串列表</param>
        /// <returns>键的值</returns>
        public static string GetValueStr(string keyName, IList<string> lines)
        {
            string rec = "";

            string tempStr = "";
            foreach (var item in lines)
            {
                // All spaces are stripped before matching, including spaces inside quoted values.
                // The key is matched with its "=", so "ab=1" does not match key "a".
                tempStr = item.Replace(" ", "");

                if (tempStr.StartsWith(keyName + "="))
                {
                    // Replace removes every "key=" in the line, not only the leading one, and the
                    // first matching line wins.
                    rec = tempStr.Replace(keyName + "=", "");

                    break;
                }
            }

            if (string.IsNullOrWhiteSpace(rec))
                return rec;

            // A quoted value returns the text between its first two quotes and drops anything
            // after the closing quote: name="x";y gives x.
            if (rec.StartsWith("\""))
                return StringHelper.GetStringFromChars(rec);
            else
                return rec;
        }

        public static bool IsFloat(string str)
        {
            // Needs digits on both sides of a single dot, with no sign or exponent: "1.5" passes,
            // while "-1.5", ".5" and "1e3" do not.
            Regex reg = new Regex(@"^\d+\.\d+$", RegexOptions.None);
            return reg.IsMatch(str);
        }

        public static bool IsInteger(string str)
        {
            // Digits only, with no sign, so "-3" fails. ParserMsgServerCmd therefore passes
            // negative numbers back as raw text.
            Regex reg = new Regex(@"^\d+$", RegexOptions.None);
            return reg.IsMatch(str);
        }

        /// <summary>
        /// 解析消息服务通知指令内容
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static Tuple<string, object> ParserMsgServerCmd(string content)
        {
            // Accepts a frame of at least three lines: "Start", the variable name, optional value
            // lines and "End". "Start\nspeed\n12\nEnd" gives ("speed", 12) with an int value.
            if (string.IsNullOrWhiteSpace(content))
                return null;

            // Trimming NUL, CR and LF from both ends first keeps a trailing newline or zero
            // padding from adding an extra empty line before "End".
            string Content = content.Trim(TrimChars);

            string[] strArry = Content.Split('\n');

            int iLen = strArry.Length;

            if (iLen < 3)
                return null;

            if (strArry[0].Trim(TrimChars) != "Start")
                return null;

            if (strArry[iLen - 1].Trim(TrimChars) != "End")
                return null;

            string varName = strArry[1].Trim(TrimChars);

            if (string.IsNullOrWhiteSpace(varName))
                return null;

            // Exactly three lines means there is no value line, and the value is reported as null.
            if (iLen == 3)//变量值为null
                return new Tuple<string, object>(varName, null);

            // Value lines are trimmed and rejoined with AppendLine, so a multi-line value keeps
            // its line breaks. The raw-text fallback returns this joined text before the final
            // trim, trailing line break included.
            StringBuilder bulder = new StringBuilder();
            for (int i = 2; i < iLen - 1; i++)
            {
                bulder.AppendLine(strArry[i].Trim(TrimChars));
            }

            string values = bulder.ToString();

            object value = new object();
            string temp = values.Trim(TrimChars);
            // The type is picked from the trimmed text in this order: true/false as bool, IsFloat
            // as double, IsInteger as int, and quoted as a string with JSON escapes decoded.
            // Anything else, such as an object, an array or a negative number, returns the raw
            // text.
            if (temp == "true" || temp == "false")
                value = JsonConvert.DeserializeObject<bool>(temp);
            else if (IsFloat(temp))
                value = JsonConvert.DeserializeObject<double>(temp);
            else if (IsInteger(temp))
                value = JsonConvert.DeserializeObject<int>(temp);
            else if (temp.StartsWith("\"") && temp.EndsWith("\""))
                value = JsonConvert.DeserializeObject<string>(temp);
            else//无法解析的情况直接将字符串提交出去解析
            {
                return new Tuple<string, object>(varName, values);
            }

            return new Tuple<string, object>(varName, value);
        }


        /// <summary>
        /// 编码消息服务响应
        /// </summary>
        /// <param name="varName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string EncoderMsgServerResp(string varName, object value)
        {
            // Builds "SStart", the name, the value and "SEnd", each ended by AppendLine. The value
            // is indented JSON, so objects and arrays span several lines, and null is written as
            // the literal null.
            string values = string.Empty;

            if (value == null)
                values = "null";
            else
                values = JsonConvert.SerializeObject(value, Formatting.Indented);

            StringBuilder bulder = new StringBuilder();

            bulder.AppendLine("SStart");
            bulder.AppendLine(varName);
            bulder.AppendLine(values);
            bulder.AppendLine("SEnd");

            return bulder.ToString();
        }


        /// <summary>
        ///  去除不识别的字符
        /// </summary>
        /// <param name="sourceStr">原字符串</param>
        /// <param name="chars">要移除的字符</param>
        /// <returns></returns>
        public static string RemoveChars(string sourceStr, char[] chars)
        {
            string result = sourceStr;
            // The given chars are removed, and then outer whitespace is trimmed.
            foreach (char invalidChar in chars)
            {
                result = result.Replace(invalidChar.ToString(), string.Empty);
            }
            return result.Trim();
        }


        /// <summary>
        /// 从开始位置到第一个字符
        /// </summary>
        /// <param name="str">源字符串</param>
        /// <param name="cA">字符</param>
        /// <returns></returns>
        public static string GetSubFirst(string str, char cA)
        {
            // Returns the text before the first cA: "key:val" with ':' gives "key". If cA is
            // missing, IndexOf returns -1, Substring throws and the result is "".
            try
            {
                int a = str.IndexOf(cA);

                return str.Substring(0, a);
            }
            catch (Exception ex)
            {
                return "";
            }

        }
        /// <summary>
        /// 获取最后一个字符到结尾
        /// </summary>
        /// <param name="str"></param>
        /// <param name="cA"></param>
        /// <returns></returns>
        public static string GetSubLast(string str, char cA)
        {
            // Returns the text after the last cA: "a/b/c" with '/' gives "c". If cA is missing,
            // pos is -1 and the whole string is returned.
            try
            {
                int pos = str.LastIndexOf(cA);
                return str.Substring(pos + 1, str.Length - (pos + 1));
            }
            catch (Exception ex)
            {
                return "";
            }

        }


        /// <summary>
        /// 从Ini文件中获得指定key的值
        /// </summary>
        /// <param name="content">Ini文件内容</param>
        /// <param name="key">key</param>
        /// <returns>key为空时反回空字符串；key不存在时返回空字符串；反之返回key对应的值</returns>
        public static string GetIniFileValue(this string content, string key)
        {
            // Matches "key: value;" lines after removing every space. The first line starting with
            // key followed by ":" wins, and one trailing ";" is dropped: " port : 80 ;" gives
            // "80".
            if (string.IsNullOrWhiteSpace(key))
                return "";
            var result = "";
            // The split is on each character of Environment.NewLine, so a "\r\n" break produces an
            // extra empty entry, which then fails the StartsWith test.
            var str = content.Split(Environment.NewLine.ToCharArray());

            foreach (string line in str)
            {
                var temLine = line.Replace(" ", "");//去除空格
                if (!temLine.StartsWith(key + ":"))
                    continue;
                temLine = temLine.Substring(key.Length + 1);
                if (temLine.EndsWith(";"))
                {
                    temLine = temLine.Remove(temLine.Length - 1);
                }
                return temLine.Trim();
            }
            return result;
        }

        /// <summary>
        /// 比较版本是否匹配（主版本号和副版本号一致）
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool IsVersionMatch(string v1, string v2)
        {
            // Collects every digit run from each string and compares only the first two numbers.
            // "V1.2.3" and "1.2.9" match, while "1.2" and "1.3" do not, and fewer than two numbers
            // on either side gives false. The two-second timeout bounds each match.
            Regex r = new Regex(@"[0-9]+", RegexOptions.IgnoreCase | RegexOptions.Singleline, TimeSpan.FromSeconds(2));
            var t1 = r.Matches(v1);
            var nums1 = new List<int>();
            foreach (Match match in t1)
            {
                var val = match.Groups[0].Value;
                nums1.Add(int.Parse(val));
            }

            var t2 = r.Matches(v2);
            var nums2 = new List<int>();
            foreach (Match match in t2)
            {
                var val = match.Groups[0].Value;
                nums2.Add(int.Parse(val));
            }

            if (nums1.Count >= 2 && nums2.Count >= 2 && nums1[0] == nums2[0] && nums1[1] == nums2[1])
                return true;
            else
                return false;
        }

        /// <summary>
        /// 判断不带BOM的UTF-8（UTF-8(No BOM)）是否乱码
        /// </summary>
        /// <param name="inputStream"></param>
        /// <returns></returns>
        public static bool IsTextUTF8(Byte[] inputStream)
        {
            // Walks the bytes the way a UTF-8 decoder would, with encodingBytesCount holding the
            // continuation bytes still expected. It returns true only for a well-formed sequence
            // that has at least one non-ASCII byte, so pure ASCII gives false.
            int encodingBytesCount = 0;
            bool allTextsAreAscii = true;
            for (int i = 0; i < inputStream.Length; i++)
            {
                var current = inputStream[i];

                if ((current & 0x80) == 0x80)
                {
                    allTextsAreAscii = false;
                }

                // First byte
                if (encodingBytesCount == 0)
                {
                    if ((current & 0x80) == 0)
                    {
                        continue; // ASCII
                    }

                    // For an 11xxxxxx lead byte, the shift by 2 skips the two known 1 bits, and
                    // each further 1 bit adds one continuation byte. 0xE4 (1110 0100) becomes 1001
                    // 0000 after the shift and ends with a count of 2.
                    if ((current & 0xC0) == 0xC0)
                    {
                        encodingBytesCount = 1;
                        current <<= 2;

                        while ((current & 0x80) == 0x80)
                        {
                            current <<= 1;
                            encodingBytesCount++;
                        }
                    }
                    else
                    {
                        // First byte must be 11xxxxxx.
                        return false;
                    }
                }
                else
                {
                    // Following bytes must be 10xxxxxx.
                    if ((current & 0xC0) == 0x80)
                    {
                        encodingBytesCount--;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // A sequence cut off mid-character leaves the count above zero: a lone 0xC3 at the end
            // returns false.
            if (encodingBytesCount != 0)
            {
                // Wrong byte sequence.
                return false;
            }

            if (allTextsAreAscii)
            {
                // Not utf8, because we dont have any utf8-specific character.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Characters trimmed from both ends of the whole frame and of each line in
        /// ParserMsgServerCmd: NUL, carriage return and line feed.
        /// </summary>
        public static readonly char[] TrimChars = new char[] { '\0', '\r', '\n', '\n' };

    }
}
