/*
 * Provides string extensions that check for and strip a "0x" prefix and check for a leading digit,
 * plus a formatter that writes a size times eight as hex.
 */
using System;
using System.Text.RegularExpressions;

namespace SyvaTia.Business
{
    public static class CommonProc
    {
        /// <summary>
        /// True only for strings longer than two characters that start with "0x" or "0X"; "0x"
        /// alone is false.
        /// </summary>
        public static bool IsHexNumber(this string str)
        {
            if (str != null && str.Length > 2)
            {
                if (str.Substring(0, 2).ToLower() == "0x")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Strips that prefix, so "0x1F" gives "1F", which is still hex. Any other input, null
        /// included, is returned unchanged.
        /// </summary>
        public static string HexToDecimalString(this string str)
        {
            if (str != null && str.Length > 2)
            {
                if (str.Substring(0, 2).ToLower() == "0x")
                {
                    return str.Substring(2);
                }else
	            {
		            return str;
	            }
            }else
	        {
		          return str;
	        }
        }

        public static bool IsStartByNum(this string key)
        {
            // A null key makes Regex.IsMatch throw ArgumentNullException.
            Regex rx = new Regex(@"^[0-9]");
            if (rx.IsMatch(key))
            {
                return true;
            }
            return false;
        }

        public static string GetDataLength(int dataSize)
        {
            // Multiplies by 8 and formats as uppercase hex of at least two digits: 4 becomes 32,
            // giving "20"; 1 gives "08".
            return (dataSize * 8).ToString("X2");
        }
    }
}
