/*
 * Converts between strings, byte and sbyte arrays and the byte form of a subscription item. The
 * string/byte pair goes through Encoding.Default. The sbyte pair instead casts each char or value
 * directly, so the two pairs give different results for non-ASCII text. SubscibeItemToByteArr and
 * ByteArrToSubscibeItem form a round trip: two header fields in machine byte order, then the
 * encoded string with no terminator. No method keeps state.
 */
using System.Linq;
using System.Text;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// 类型转化辅助类
    /// </summary>
    public static class ConvertHelper
    {
        /// <summary>
        /// 转换字符串为byte数组
        /// </summary>
        /// <param name="str">待转换的字符串</param>
        /// <param name="len">数组长度，超出部分截断，不足部分补0</param>
        /// <returns>byte数组</returns>
        public static byte[] StrToByteArr(string str, int len = 0)
        {
            // The result always has exactly len bytes, so with the default len of 0 it is empty
            // whatever str holds. Example: "ABCDE" with len 3 gives the first three encoded bytes,
            // and "AB" with len 4 gives A, B, 0, 0.
            var byteArr = new byte[len];
            var tmpByteArr = Encoding.Default.GetBytes(str);
            for (var i = 0; i < len; i++)
            {
                // The loop stops at the end of the encoded bytes, and the remaining slots keep
                // their zeros from allocation. When len is smaller than the encoded length, a
                // multi-byte character can be cut in the middle.
                if (tmpByteArr.Length > i)
                {
                    byteArr[i] = tmpByteArr[i];
                }
                else
                {
                    break;
                }
            }

            return byteArr;
        }

        /// <summary>
        /// 转换byte数组为字符串
        /// </summary>
        /// <param name="arr">待转换的byte数组</param>
        /// <returns>字符串</returns>
        public static string ByteArrToStr(byte[] arr)
        {
            return Encoding.Default.GetString(arr);
        }

        /// <summary>
        /// 转换sbyte数组为字符串
        /// </summary>
        /// <param name="data">要转换的数据</param>
        /// <returns>转换后的字符串（未修剪前后空格）</returns>
        public static string SbyteArrToString(sbyte[] data)
        {
            // Only '\0' is trimmed, and only at both ends, so zeros in the middle stay. Example:
            // {65, 0, 0} gives "A", while {0, 0} or {32, 32} gives "0" because the trimmed text is
            // empty or white space.
            var str = "";
            for (var i = 0; i < data.Length; i++)
            {
                // Each value is cast straight to a char, so only 0 to 127 match ASCII. A negative
                // value such as -1 becomes U+FFFF, not a code-page character.
                str += ((char) data[i]).ToString();
            }

            // 去除首尾空值
            str = str.Trim(new char[] {'\0'});
            // 如果值为空，则赋值"0"
            return string.IsNullOrWhiteSpace(str) ? "0" : str;
        }

        /// <summary>
        /// 转化为sbyte数组
        /// </summary>
        /// <param name="data">被转化的字符串</param>
        /// <param name="len">数组总长度，如果没有赋值，则为字符串长度</param>
        /// <returns>转化后的Sbyte数组</returns>
        public static sbyte[] StringToSbyteArr(string data, int len = 0)
        {
            // A len of 0 means the string length is used. A smaller len cuts the string off and a
            // larger one pads with zeros. Example: "AB" with len 4 gives {65, 66, 0, 0}.
            if (len == 0) len = data.Length;

            sbyte[] sData = new sbyte[len];
            for (int i = 0; i < len; i++)
            {
                // The cast keeps only the low 8 bits of the UTF-16 char. So 'é' (233) becomes -23,
                // and characters above U+00FF lose their high byte.
                if (i < data.Length) sData[i] = (sbyte) data[i];
                else sData[i] = 0;
            }

            return sData;
        }

        /// <summary>
        /// sbyte数组转byte数组
        /// </summary>
        /// <param name="sbyteData">sbyte数组数据</param>
        /// <returns>byte数组数据</returns>
        public static byte[] SbyteToByte(sbyte[] sbyteData)
        {
            var len = sbyteData.Length;
            var byteData = new byte[len];
            for (int i = 0; i < len; i++)
            {
                // The bit pattern is reinterpreted: -1 becomes 255 and -128 becomes 128, while
                // non-negative values are unchanged.
                byteData[i] = (byte) sbyteData[i];
            }

            return byteData;
        }

        /// <summary>
        /// 将订阅项的数据转换为字节数组
        /// </summary>
        /// <param name="item">订阅项</param>
        /// <returns></returns>
        public static byte[] SubscibeItemToByteArr(DataSubscribe.Item item)
        {
            var byteArray = new System.Collections.Generic.List<byte>();
            // BitConverter writes in the machine's byte order, at the width of each field's
            // declared type. ByteArrToSubscibeItem reads two bytes for each field.
            byteArray.AddRange(System.BitConverter.GetBytes(item.Type));
            byteArray.AddRange(System.BitConverter.GetBytes(item.Len));
            // Len is written as stored and is not derived from ObjStr, so the two can disagree.
            byteArray.AddRange(System.Text.Encoding.Default.GetBytes(item.ObjStr));

            return byteArray.ToArray();
        }

        /// <summary>
        /// 将byte数组转换为订阅项
        /// </summary>
        /// <param name="byteArr">byte数组</param>
        /// <returns>订阅项</returns>
        public static DataSubscribe.Item ByteArrToSubscibeItem(byte[] byteArr)
        {
            var item = new DataSubscribe.Item();
            // The array needs at least four bytes, or BitConverter throws. Example on a
            // little-endian machine: {1, 0, 3, 0, 97, 98, 99} gives Type 1, Len 3 and ObjStr
            // "abc".
            item.Type = System.BitConverter.ToUInt16(byteArr, 0);
            item.Len = System.BitConverter.ToUInt16(byteArr, 2);
            var byteList = byteArr.ToList();
            byteList.RemoveRange(0, 4);
            // Every byte after the four-byte header becomes ObjStr; Len does not limit it.
            item.ObjStr = Encoding.Default.GetString(byteList.ToArray());
            return item;
        }
    }
}
