using System;

namespace DralaRa.Util
{
    /// <summary>
    /// 字符串工具
    /// </summary>
    public static class Text
    {
        /// <summary>
        /// Trimmed text; null becomes an empty string.
        /// </summary>
        public static string TrimNull(this string text)
        {
            return text == null ? string.Empty : text.Trim();
        }

        public static bool EqualsIgnoreCase(this string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The text split at the first sign into the part before it and the rest, e.g.
        /// "P[3] = 1, 2;Name = a" with "=" gives "P[3] " and " 1, 2;Name = a"; the whole text alone
        /// when there is no sign. Null for null text.
        /// </summary>
        public static string[] ExtractWithSign(string text, string sign)
        {
            if (text == null)
            {
                return null;
            }
            int index = text.IndexOf(sign, StringComparison.Ordinal);
            if (index < 0)
            {
                return new[] { text };
            }
            return new[] { text.Substring(0, index), text.Substring(index + sign.Length) };
        }

        /// <summary>
        /// The text between the first '[' and the ']' after it, e.g. "P[3]" gives "3"; empty when there is none.
        /// </summary>
        public static string ExtractBetweenBrackets(string text)
        {
            int begin = text == null ? -1 : text.IndexOf('[');
            int end = begin < 0 ? -1 : text.IndexOf(']', begin + 1);
            if (end < 0)
            {
                return string.Empty;
            }
            return text.Substring(begin + 1, end - begin - 1);
        }
    }
}
