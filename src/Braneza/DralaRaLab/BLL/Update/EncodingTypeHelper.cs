/*
 * Guesses a text encoding from raw bytes. A UTF-16 big-endian, UTF-16 little-endian or UTF-8 byte
 * order mark wins; otherwise the whole content goes through IsUtf8Bytes, and Encoding.Default is
 * the fallback. The path overload opens a stream for the stream overload, which reads the first
 * three bytes, then rewinds and rereads everything. The byte-array overload applies the same rules
 * in memory.
 */
using System;
using System.IO;
using System.Text;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class EncodingTypeHelper
    {
        public static Encoding GetType(string fileName)
        {
            // Opened read-only; closing the BinaryReader inside GetType(fs) also closes this
            // stream, so the Close below repeats it.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            Encoding r = GetType(fs);
            fs.Close();
            return r;
        }

        /// 通过给定的文件流，判断文件的编码类型
        public static Encoding GetType(FileStream fs)
        {
            BinaryReader br = new BinaryReader(fs, Encoding.Default);
            Byte[] buffer = br.ReadBytes(3);
            if (buffer.Length < 2)
            {
                br.Close();
                return Encoding.Default;
            }
            else if (buffer[0] == 0xFE && buffer[1] == 0xFF)
            {
                br.Close();
                return Encoding.BigEndianUnicode;
            }
            else if (buffer[0] == 0xFF && buffer[1] == 0xFE)
            {
                br.Close();
                return Encoding.Unicode;
            }
            else
            {
                if (buffer.Length == 3)
                {
                    if (buffer[0] == 0xEF && buffer[1] == 0xBB && buffer[2] == 0xBF)
                    {
                        br.Close();
                        return Encoding.UTF8;
                    }
                }
                Int32 len;
                Int32.TryParse(fs.Length.ToString(), out len);
                // Reads from the start of the stream, so the UTF-8 check sees every byte.
                fs.Seek(0, SeekOrigin.Begin);
                // After the rewind, ReadBytes(len) takes the whole file, so the first bytes are
                // checked again along with the rest.
                buffer = br.ReadBytes(len);
                if (IsUtf8Bytes(buffer))
                {
                    br.Close();
                    return Encoding.UTF8;
                }
                else
                {
                    br.Close();
                    return Encoding.Default;
                }
            }
        }


        // 通过给定的字节数组，判断编码的类型
        public static Encoding GetType(Byte[] data)
        {
            // Same order as the stream overload: fewer than two bytes gives Default, then the FE
            // FF, FF FE and EF BB BF prefixes are tested, then the full UTF-8 scan runs.
            if (data.Length < 2) return Encoding.Default;
            if (data[0] == 0xFE && data[1] == 0xFF) return Encoding.BigEndianUnicode;
            if (data[0] == 0xFF && data[1] == 0xFE) return Encoding.Unicode;
            if (data.Length >= 3)
            {
                if (data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF) return Encoding.UTF8;
            }
            // hack  
            Int32 length = data.Length;
            Byte[] realData = new Byte[length];
            Buffer.BlockCopy(data, 0, realData, 0, length);
            if (IsUtf8Bytes(realData)) return Encoding.UTF8;
            else return Encoding.Default;
        }

       //  判断是否是不带 BOM 的 UTF8 格式  
        public static bool IsUtf8Bytes(byte[] data)
        {
            // Holds how many bytes the current character still needs, counting the one in hand; 1
            // means the next byte must start a new character. Example: lead byte 0xE4 (1110 0100)
            // shifts to 0xC8 and then 0x90, both with the top bit set, so the counter reaches 3
            // and two bytes of the form 10xxxxxx must follow. A lone 0x80 shifts to 0 and fails.
            int charByteCounter = 1;　 //计算当前正分析的字符应还有的字节数  
            byte curByte;　　 //当前分析的字节.  
            foreach (Byte t in data)
            {
                curByte = t;
                if (charByteCounter == 1)
                {
                    if (curByte >= 0x80)
                    {
                        //判断当前  
                        while (((curByte <<= 1) & 0x80) != 0)
                        {
                            charByteCounter++;
                        }
                        //标记位首位若为非0 则至少以2个1开始 如:110XXXXX...........1111110X　  
                        if (charByteCounter == 1 || charByteCounter > 6)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    //若是UTF-8 此时第一位必须为1  
                    if ((curByte & 0xC0) != 0x80)
                    {
                        return false;
                    }
                    charByteCounter--;
                }
            }
            // Data that ends partway through a multi-byte character, such as a lone 0xE4, fails;
            // empty data passes.
            if (charByteCounter > 1)
            {
                return false;
            }
            return true;
        }
    }
}
