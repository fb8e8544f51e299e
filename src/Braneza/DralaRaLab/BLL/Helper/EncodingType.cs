/*
 * Guesses the text encoding of some bytes. A byte-order mark selects big-endian UTF-16,
 * little-endian UTF-16 or UTF-8; otherwise the whole content is checked for well-formed UTF-8,
 * with Encoding.Default as the fallback. The file-path overload opens the file and passes the
 * stream to the stream overload, which rereads the full content after the BOM check. The
 * byte-array overload does the same checks in memory. IsUtf8Bytes and FromBytesArr are two
 * separate UTF-8 checks, and only IsUtf8Bytes is used by the GetType overloads.
 */
using System;
using System.IO;
using System.Text;

namespace Braneza.DralaRaLab.BLL.Helper
{
    /// <summary>
    /// 用于检测流的编码格式
    /// </summary>
    public class EncodingType
    {
        /// <summary>
        /// 给定文件的路径，读取文件的二进制数据，判断文件的编码类型
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <returns>文件的编码类型</returns>
        public static Encoding GetType(string fileName)
        {
            // FileShare.ReadWrite lets the file be opened even while other handles are writing to
            // it.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            Encoding r = GetType(fs);
            fs.Close();
            return r;
        }
        /// <summary>
        /// 通过给定的文件流，判断文件的编码类型
        /// </summary>
        /// <param name="fs">文件流</param>
        /// <returns>文件的编码类型</returns>
        public static Encoding GetType(FileStream fs)
        {
            // Closing r also closes fs, so the passed stream cannot be used after this call. Every
            // return path closes r.
            BinaryReader r = new BinaryReader(fs, Encoding.Default);
            byte[] ss = r.ReadBytes(3);

            // Content shorter than two bytes cannot carry a BOM, so it falls back to
            // Encoding.Default.
            if (ss.Length < 2)
            {
                r.Close();
                return Encoding.Default;
            }

            // FE FF and FF FE are the UTF-16 byte-order marks. They are checked first because they
            // need only two bytes.
            if (ss[0] == 0xFE && ss[1] == 0xFF)
            {
                r.Close();
                return Encoding.BigEndianUnicode;

            }

            if (ss[0] == 0xFF && ss[1] == 0xFE)
            {
                r.Close();
                return Encoding.Unicode;
            }

            if (ss.Length == 3)
            {
                if (ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF)
                {
                    r.Close();
                    return Encoding.UTF8;
                }
            }

            int i;
            // i is the stream length as an int. A length outside the int range fails the parse and
            // leaves i at 0.
            int.TryParse(fs.Length.ToString(), out i);
            // Seeking back by the number of bytes just read returns the reader to where it
            // started, so the UTF-8 check sees the content from that point on.
            fs.Seek(-ss.Length, SeekOrigin.Current);
            ss = r.ReadBytes(i);

            if (IsUtf8Bytes(ss))
            {
                r.Close();
                return Encoding.UTF8;

            }

            r.Close();

            return Encoding.Default;
        }

        /// <summary>
        /// 判断是否是不带 BOM 的 UTF8 格式
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Encoding GetType(byte[] data)
        {
            if (data.Length < 2)
                return Encoding.Default;
            if (data[0] == 0xFE && data[1] == 0xFF)
                return Encoding.BigEndianUnicode;
            if (data[0] == 0xFF && data[1] == 0xFE)
                return Encoding.Unicode;
            if (data.Length >= 3)
            {
                if (data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF)
                    return Encoding.UTF8;
            }

            int num = data.Length;
            byte[] new_data = new byte[num];
            Buffer.BlockCopy(data, 0, new_data, 0, num);
            if (IsUtf8Bytes(new_data))
                return Encoding.UTF8;

            return Encoding.Default;
        }

        // This is not 100% right (just good enough for most text files)
        /// <summary>
        /// 简单判断是否utf8格式
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool IsUtf8Bytes(byte[] data)
        {
            // charByteCounter is the number of bytes still expected in the current character,
            // counting the lead byte. A value of 1 means the next byte must start a new character.
            int charByteCounter = 1;

            foreach (byte curByte in data)
            {
                byte curbyte = curByte;
                if (charByteCounter == 1)
                {
                    if (curbyte < 0x80)
                    {
                        continue;
                    }

                    // Count the number of 1 from left to right in the first byte until 0
                    while (((curbyte <<= 1) & 0x80) != 0)
                    {
                        charByteCounter++;
                    }

                    // The lead byte's leading 1 bits set the character length. For 0xE4 (1110
                    // 0100) the count reaches 3, so two continuation bytes must follow. A lone
                    // 10xxxxxx byte leaves the count at 1 and is rejected, as is any count above
                    // 6.
                    if (charByteCounter == 1 || charByteCounter > 6)
                    {
                        return false;
                    }
                }
                else
                {
                    // Continuation bytes must have the form 10xxxxxx. Each one lowers the counter,
                    // which is back at 1 after the last.
                    if ((curbyte & 0xC0) != 0x80)
                    {
                        return false;
                    }

                    charByteCounter--;
                }
            }

            // A character cut off at the end of the data fails the check; empty data or pure ASCII
            // data passes.
            if (charByteCounter > 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 判断是否不带 BOM 的 UTF8 格式
        /// </summary>
        /// <param name="bs"></param>
        /// <returns></returns>
        public static Encoding FromBytesArr(byte[] bs)
        {
            // null gives Encoding.Default, and an empty array gives UTF8.
            if (null == bs)
                return Encoding.Default;
            int length = bs.Length;

            if (length >= 3 && bs[0] == 0xEF && bs[1] == 0xBB && bs[2] == 0xBF)
                return Encoding.UTF8;

            int len;
            // ls pairs a shift count in its first six entries with the expected top bits in its
            // last six, and the pairs are tried in order. For 0xC3, j=0 gives 0xC3>>7 = 1, which
            // is not 0; j=1 gives 0xC3>>5 = 6 = ls[7]. So v = 1, and one continuation byte must
            // follow.
            int[] ls = new int[] { 7, 5, 4, 3, 2, 1, 0, 6, 14, 30, 62, 126 };

            for (int i = 0; i < length; i++)
            {
                int v = -1;
                for (int j = 0; j < 6; j++)
                {
                    if ((bs[i] >> ls[j]) == ls[j + 6])
                    {
                        v = j;
                        break;
                    }
                }
                if (v == -1)
                    return Encoding.Default;
                len = v;
                while (len-- > 0)
                {
                    i++;
                    // Each of the next v bytes must have 10 as its top bits (value >> 6 == 2).
                    // Running out of data in the middle of a character returns Encoding.Default.
                    if (i == length || (bs[i] >> 6) != 2)
                        return Encoding.Default;
                }
            }
            return Encoding.UTF8;
        }
    }
}
