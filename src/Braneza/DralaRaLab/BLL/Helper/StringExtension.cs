/*
 * Converts hexadecimal text between a "0x" prefix and a "16#" prefix, and adds either prefix where
 * it is missing. Every method returns an empty string for null or empty input, and returns the
 * input unchanged when its check finds nothing to do.
 */
using System;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.Helper
{
    public static class StringExtension
    {
        /// <summary>
        /// 将sr原始字符串的“0x”替换为“16#”
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static string To16SharpFromHex0x(this String hexString)
        {
            // Every occurrence of "0x" is replaced, not only a leading one, so "0x1,0x2" becomes
            // "16#1,16#2".
            if (string.IsNullOrEmpty(hexString)) return string.Empty;
            else if (hexString.Contains("0x")) return hexString.Replace("0x", "16#");
            return hexString;
        }


        /// <summary>
        /// 将“16#”替换为“0x（sr原始字符串）”
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static string ToHex0xFrom16Sharp(this String hexString)
        {
            // Every "16#" is replaced, so "16#A+16#B" becomes "0xA+0xB".
            if (string.IsNullOrEmpty(hexString)) return string.Empty;
            else if (hexString.Contains("16#")) return hexString.Replace("16#", "0x");
            return hexString;
        }


        /// <summary>
        /// 为Trans库添加“16#”前缀
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static string Add16Sharp(this String hexString)
        {
            // A "16#" anywhere in the text suppresses the prefix, not only at the start: "FF"
            // becomes "16#FF", while "A16#B" stays as it is.
            if (string.IsNullOrEmpty(hexString)) return string.Empty;
            else if (!hexString.Contains("16#")) return "16#" + hexString;
            return hexString;
        }


        /// <summary>
        /// 为十六进制字符串添加“0x”
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static string AddHexPrefix(this String hexString)
        {
            // Same rule with "0x": "1F" becomes "0x1F", and a "0x" anywhere leaves the text
            // unchanged.
            if (string.IsNullOrEmpty(hexString)) return string.Empty;
            else if (!hexString.Contains("0x")) return "0x" + hexString;
            return hexString;
        }
    }
}
